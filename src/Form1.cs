/*
 * Keeps paired X/Y values in a two-column grid, which is the only store of the data, and lets rows
 * be inserted or deleted, saved to and loaded from Shift-JIS text, printed as a listing, or
 * analysed. The save and load handlers share one line-based format: X label, Y label, row count,
 * then X and Y on alternate lines for each row. Printing first builds the listing into textBoxLst,
 * then calls Print repeatedly while printDocument1_PrintPage draws lines from the shared index
 * ppos and advances it. The calculate handler reads the grid into arrays and writes means,
 * variances, a paired t statistic and a 95% confidence interval for the mean difference to a text
 * file.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ttest_rel_CI
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private double sqr(double x)
        {
            return x * x;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            //
            // GRID初期化
            //
            dataGridView1.AllowUserToAddRows = false;

            // Row headers take a quarter of the grid width and each data column 3/8 of it less 15,
            // e.g. width 339 gives headers 84 and columns 1017/8-15 = 112 in integer arithmetic.
            dataGridView1.ColumnCount = 2;
            dataGridView1.RowHeadersWidth = dataGridView1.Width / 4;
            dataGridView1.Columns[0].Width = dataGridView1.Width * 3 / 8 - 15;
            dataGridView1.Columns[1].Width = dataGridView1.Columns[0].Width;

            // The grid starts with one empty row, and its header uses the same "k 番目" pattern that
            // the add, delete and load handlers rebuild.
            dataGridView1.RowCount = 1;
            dataGridView1.Rows[0].HeaderCell.Value = "1 番目";
            dataGridView1.Columns[0].HeaderText = "   X =";
            dataGridView1.Columns[1].HeaderText = "   Y =";

            textBoxXLabel.Text = "X変数";
            textBoxYLabel.Text = "Y変数";

            // This text box is not added to the form's controls; it only buffers the print listing
            // so that its Lines property splits the text for page-by-page drawing.
            textBoxLst = new TextBox(); //印刷用

        }

        private void buttonDel_Click(object sender, EventArgs e)
        {
            int n, i, j;

            // A delete is ignored when only one row is left, so the grid never drops below one row
            // here.
            if (dataGridView1.RowCount > 1)
            {
                n = dataGridView1.CurrentCell.RowIndex;

                // Rows below the current one are copied up by one, overwriting it, and the
                // duplicated last row is then cut off by shrinking RowCount, e.g. A,B,C with row 0
                // current becomes B,C,C and then B,C.
                if (n < (dataGridView1.RowCount - 1))
                {
                    for (i = n; i < (dataGridView1.RowCount - 1); i++)
                    {
                        for (j = 0; j < 2; j++)
                        {
                            dataGridView1.Rows[i].Cells[j].Value = dataGridView1.Rows[i + 1].Cells[j].Value;
                        }
                    }
                }

                n = dataGridView1.RowCount;
                dataGridView1.RowCount = --n;

                // Every header is renumbered because all rows after the deleted one have moved up.
                for (i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
                }
            }
        }

        private void buttonLoad_Click(object sender, EventArgs e)
        {
            int i;
            string InFile = null;
            System.IO.StreamReader sr = null;
            try
            {
                openFileDialog1.Title = "入力データファイル名 ?";
                if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                InFile = openFileDialog1.FileName;
                // The file is read in the order that buttonSave_Click writes it, so any change to
                // one must be made to the other.
                sr = new System.IO.StreamReader(InFile, Encoding.GetEncoding("shift-jis"));
                textBoxXLabel.Text = sr.ReadLine();
                textBoxYLabel.Text = sr.ReadLine();
                // The third line sets the row count, and each row then consumes two lines, X then
                // Y; a missing line or a non-numeric one throws into the catch, keeping whatever
                // rows were filled before the failure.
                dataGridView1.RowCount = int.Parse(sr.ReadLine());
                for (i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
                    dataGridView1.Rows[i].Cells[0].Value = double.Parse(sr.ReadLine());
                    dataGridView1.Rows[i].Cells[1].Value = double.Parse(sr.ReadLine());
                }
                sr.Close();
            }
            catch (Exception ex)
            {
                if (sr != null)
                {
                    sr.Close();
                }
                MessageBox.Show(ex.ToString());
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            int i, j;

            textBoxLst.Clear();
            // The listing has the two variable labels followed by one line per row in the form "k:
            // X   Y", with the cell values converted by string concatenation.
            textBoxLst.Text = "\r\n第１変数 = " + textBoxXLabel.Text +
                "\r\n第２変数 = " + textBoxYLabel.Text + "\r\n" +
                "\r\nData =\r\n";

            for (i = 0; i < dataGridView1.RowCount; i++)
            {
                j = i + 1;
                textBoxLst.Text = textBoxLst.Text + "\r\n" + j.ToString() + ":   " + dataGridView1.Rows[i].Cells[0].Value +
                    "   " + dataGridView1.Rows[i].Cells[1].Value;
            }

            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.PrinterSettings.PrinterName = printDialog1.PrinterSettings.PrinterName;
                // Each Print call raises PrintPage once, and that handler advances ppos by the
                // number of lines it drew, so the loop runs one print job per page until every
                // listing line has been drawn.
                ppos = 0;
                while (ppos < textBoxLst.Lines.Length)
                {
                    printDocument1.Print();
                }
            }
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int nTopY, nLeftX, n;
            Font font = null;

            font = new Font("ＭＳ ゴシック", 10);

            nLeftX = e.MarginBounds.Left;
            nTopY = e.MarginBounds.Top;

            // Lines are 20 units apart, and a line is drawn only while the position two lines
            // further down still lies above the bottom margin, e.g. top 100 and bottom 1000 allow
            // n = 0..42, which is 43 lines.
            for (n = 0; ((nTopY + ((n + 2) * 20)) < e.MarginBounds.Bottom) && (ppos + n) < textBoxLst.Lines.Length; n++)
            {
                e.Graphics.DrawString(textBoxLst.Lines[ppos + n], font, System.Drawing.Brushes.Black, nLeftX, nTopY + n * 20);
            }
            font.Dispose();

            // Moving ppos on by the lines drawn lets the next Print call continue from the first
            // undrawn line.
            ppos += n;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            int n, m, i,j;

            // The new empty row is inserted at the current row's position, and the rows from there
            // down move one place lower.
            n =dataGridView1.CurrentCell.RowIndex;
            m = dataGridView1.RowCount;
            dataGridView1.RowCount = ++m;

            // Headers are renumbered from the insertion point to the end, since only those rows
            // change position.
            for (i = n; i < dataGridView1.RowCount; i++)
            {
                dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString() + " 番目";
            }
            // Copying starts at the bottom so that each value is moved before it is overwritten,
            // e.g. A,B with row 0 current grows to A,B,_, then becomes A,A,B, and row 0 is cleared
            // afterwards.
            for (j = dataGridView1.RowCount - 1; j > n; j--)
            {
                for (i = 0; i < 2; i++)
                {
                    dataGridView1.Rows[j].Cells[i].Value = dataGridView1.Rows[j - 1].Cells[i].Value;
                }
            }
            for (i = 0; i < 2; i++)
            {
                dataGridView1.Rows[n].Cells[i].Value = "";
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            int i;
            string OutFile = null;
            System.IO.StreamWriter sw = null;

            try
            {
                saveFileDialog1.Title = "出力データファイル名 ?";
                if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                OutFile = saveFileDialog1.FileName;
                // An existing file is overwritten; the values go out in the order that
                // buttonLoad_Click reads them back.
                sw = new System.IO.StreamWriter(OutFile, false, Encoding.GetEncoding("shift-jis"));
                sw.WriteLine(textBoxXLabel.Text);
                sw.WriteLine(textBoxYLabel.Text);
                sw.WriteLine(dataGridView1.RowCount);
                for (i = 0; i < dataGridView1.RowCount; i++)
                {
                    sw.WriteLine(dataGridView1.Rows[i].Cells[0].Value);
                    sw.WriteLine(dataGridView1.Rows[i].Cells[1].Value);
                }
                sw.Close();
                MessageBox.Show(saveFileDialog1.FileName + " was saved.");
            }
            catch (Exception ex)
            {
                if (sw != null)
                {
                    // Closing after a failed write raises the same error again; it is shown below.
                    try
                    {
                        sw.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                MessageBox.Show(ex.ToString());
            }
        }

        private void buttonCalc_Click(object sender, EventArgs e)
        {
            System.IO.StreamWriter sw = null;
            double sxsum, sysum;
            int n, i;
            double[] xx, yy;
            double sddx, sddy, sdx, sdy, t;
            double c, sym, ss, St;
            string OutFile = null;

            n = dataGridView1.RowCount;
            xx = new double[n];
            yy = new double[n];
            for (i = 0; i < n; i++)
            {
                try
                {
                    // Grid column 0 ("X =") goes into xx and column 1 ("Y =") into yy; the X
                    // statistics below use xx, and the difference is always column 0 minus column
                    // 1.
                    xx[i] = double.Parse(dataGridView1.Rows[i].Cells[0].Value.ToString());
                    yy[i] = double.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString());
                }
                catch (Exception ex)
                {
                    // The first cell that cannot be parsed stops the calculation before any file
                    // is chosen, and the message shows that row's 1-based number.
                    MessageBox.Show("入力データエラー...data[" + (i + 1).ToString() + "]: " + ex.ToString());
                    return;
                }
            }
            saveFileDialog1.Title = "出力データファイル名 ?";
            // FileName is cleared here, so the dialog does not suggest the name last used by
            // buttonSave_Click, which shares this dialog.
            saveFileDialog1.Filter = "*.txt|*.txt";
            saveFileDialog1.FileName = "";
            if (saveFileDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            OutFile = saveFileDialog1.FileName;
            try
            {
                sw = new System.IO.StreamWriter(OutFile, false, System.Text.Encoding.GetEncoding("shift-jis"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return;
            }
            sw.WriteLine();
            sw.WriteLine("第１変数 ==> " + textBoxXLabel.Text);
            sw.WriteLine("第２変数 ==> " + textBoxYLabel.Text);
            sw.WriteLine();
            sw.WriteLine("データ =");
            for (i = 0; i < n; i++)
            {
                sw.WriteLine("     x[" + (i + 1).ToString() + "] = " + xx[i].ToString("F3") + "   y[" + (i + 1).ToString() + "] = " + yy[i].ToString("F3"));
            }	// END OF for (i = 0; i < n; i++)
            // 平均値
            sxsum = 0.0;
            sysum = 0.0;
            for (i = 0; i < n; i++)
            {
                sxsum += xx[i];
                sysum += yy[i];
            }	// END OF for (i = 0; i < n; i++)
            sxsum /= n;
            sysum /= n;
            // 分散，標準偏差
            sddx = 0.0;
            sddy = 0.0;
            for (i = 0; i < n; i++)
            {
                sddx += sqr(xx[i] - sxsum);
                sddy += sqr(yy[i] - sysum);
            }	// END OF for (i = 0; i < n; i++)
            // These standard deviations divide by n, while the unbiased variances written below
            // divide by n-1.
            sdx = Math.Sqrt(sddx / n);
            sdy = Math.Sqrt(sddy / n);
            sw.WriteLine();
            sw.WriteLine("Xの平均     = " + sxsum.ToString("F5"));
            sw.WriteLine("Xの分散     = " + (sddx / n).ToString("F5"));
            sw.WriteLine("Xの標準偏差 = " + sdx.ToString("F5"));
            sw.WriteLine("Xの不偏分散 = " + (sddx / (n - 1)).ToString("F5"));
            sw.WriteLine("Xの不偏分散の平方根 = " + Math.Sqrt(sddx / (n - 1.0)).ToString("F5"));
            sw.WriteLine("Yの平均     = " + sysum.ToString("F5"));
            sw.WriteLine("Yの分散     = " + (sddy / n).ToString("F5"));
            sw.WriteLine("Yの標準偏差 = " + sdy.ToString("F5"));
            sw.WriteLine("Yの不偏分散 = " + (sddy / (n - 1)).ToString("F5"));
            sw.WriteLine("Yの不偏分散の平方根 = " + Math.Sqrt(sddy / (n - 1.0)).ToString("F5"));
            // 差
            sxsum = 0.0;
            for (i = 0; i < n; i++)
            {
                sxsum = sxsum + (xx[i] - yy[i]);
            }	// END OF for (i = 0; i < n; i++)
            sym = sxsum / n;
            sw.WriteLine();
            sw.WriteLine("差の平均    = " + sym.ToString("F5"));
            // sxsum is reused once more, now as the sum of squared deviations of the differences
            // from their mean.
            sxsum = 0.0;
            for (i = 0; i < n; i++)
            {
                sxsum = sxsum + sqr(xx[i] - yy[i] - sym);
            }	// END OF for (i = 0; i < n; i++)
            ss = Math.Sqrt(sxsum / n);
            // Paired t: mean difference over its standard error. ss divides by n, so ss/sqrt(n-1)
            // equals the sample standard deviation over sqrt(n). E.g. differences 1,2,3: sym=2,
            // ss=sqrt(2/3)≈0.8165, t=2/(0.8165/1.4142)≈3.464. Zero spread gives division by zero;
            // n=1 gives 0/0.
            t = sym / (ss / Math.Sqrt(n - 1.0));
            sw.WriteLine();
            sw.WriteLine("t = " + t.ToString("F5") + "     自由度 = " + (n - 1).ToString());
            // The degrees of freedom must be set before InverseCdf is called, because the critical
            // value is taken for the current setting; the 0.975 quantile gives the two-sided 95%
            // value, e.g. about 4.303 for 2 degrees of freedom.
            TDistribution.DegreesOfFreedom = n - 1;
            c = TDistribution.InverseCdf(0.975);
            // The half-width is the critical value times the standard error, e.g. for differences
            // 1,2,3 this gives 4.303 × 0.5774 ≈ 2.484 and an interval of about [-0.484, 4.484].
            St = c * ss / Math.Sqrt(n - 1.0);
            sw.WriteLine();
            sw.WriteLine("95% 信頼区間 = [" + (sym - St).ToString("F5") + ", " + (sym + St)
                .ToString("F5") + "]");
            sw.Close();
            MessageBox.Show("計算結果をファイル＜" + saveFileDialog1.FileName + "＞に出力しました。");
            buttonClose.Focus();
        }
    }
}
