/*
 * Exercises Form1 end to end through reflection. Private controls are fetched by field name, the
 * grid is filled with string cells, and buttons are clicked while a timer answers any modal
 * dialog. Files are written to fresh temporary paths and read back in Shift JIS, so Japanese
 * labels compare exactly. Error cases are checked through the text a dialog showed, which must
 * contain the exception type name.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ttest_rel_CI
{
    // Every test drives a shown Form1 through its buttons, as Program.Main runs it. They stay in
    // one class so that xunit runs them one after another on one display.
    public class Form1Tests
    {
        /// <summary>
        /// Every file the tests write or read uses this encoding, so the expected Japanese labels
        /// match only when the form's files use the same one.
        /// </summary>
        static readonly Encoding ShiftJis = Encoding.GetEncoding("shift-jis");

        /// <summary>
        /// Show creates the window handle, so grid edits and button clicks behave as in the running
        /// program; callers dispose the form.
        /// </summary>
        static Form1 Open()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name; a misspelled name makes GetField return
        /// null, so the call throws NullReferenceException instead of failing an assertion.
        /// </summary>
        static T Get<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Setting RowCount first makes every row exist before its cells are set. Cells get
        /// strings, as typed input would. x and y must have the same length.
        /// </summary>
        static DataGridView Fill(Form1 form, string[] x, string[] y)
        {
            var grid = Get<DataGridView>(form, "dataGridView1");
            grid.RowCount = x.Length;
            for (int i = 0; i < x.Length; i++)
            {
                grid.Rows[i].Cells[0].Value = x[i];
                grid.Rows[i].Cells[1].Value = y[i];
            }
            return grid;
        }

        static string TempFile()
        {
            // GetTempFileName creates an empty file; deleting it leaves a unique path with nothing
            // at it, so any file found there later was written by the form.
            var path = Path.GetTempFileName();
            File.Delete(path);
            return path;
        }

        // Clicks the button and answers each dialog that it opens: a file dialog gets the path,
        // and every dialog its AcceptButton. Returns what each dialog showed: a message box its
        // text, any other dialog its title.
        static List<string> Click(Form1 form, string button, string path = null)
        {
            var seen = new List<string>();
            // A Forms timer ticks only while messages are pumped, so its ticks run inside the
            // modal loop that PerformClick enters when the button opens a dialog.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                // ToList takes a snapshot because accepting a dialog closes it and changes
                // OpenForms during the loop.
                foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                {
                    var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(text != null ? (string)text.GetValue(dialog) : dialog.Text);
                    // A file dialog's filename box is its focused ComboBox; other dialogs skip
                    // this and are only accepted.
                    if (dialog.ActiveControl is ComboBox)
                    {
                        dialog.ActiveControl.Text = path;
                    }
                    dialog.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            Get<Button>(form, button).PerformClick();
            // Every modal dialog has closed once PerformClick returns, so stopping here keeps the
            // timer out of later tests.
            timer.Stop();
            return seen;
        }

        [Fact]
        public void StartLeavesOneNumberedRowAndTheDefaultLabels()
        {
            using (var form = Open())
            {
                var grid = Get<DataGridView>(form, "dataGridView1");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("1 番目", grid.Rows[0].HeaderCell.Value);
                Assert.Equal("   X =", grid.Columns[0].HeaderText);
                Assert.Equal("   Y =", grid.Columns[1].HeaderText);
                Assert.Equal("X変数", Get<TextBox>(form, "textBoxXLabel").Text);
                Assert.Equal("Y変数", Get<TextBox>(form, "textBoxYLabel").Text);
            }
        }

        [Fact]
        public void InsertPutsABlankRowAtTheCurrentRowAndMovesTheRestDown()
        {
            using (var form = Open())
            {
                var grid = Fill(form, new[] { "1", "2" }, new[] { "3", "4" });
                // With row 1 current, the blank row goes in at index 1, so X values 1, 2 become 1,
                // blank, 2 and the headers are renumbered 1 to 3.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Click(form, "buttonAdd");
                Assert.Equal(new object[] { "1", "", "2" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(new object[] { "3", "", "4" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new object[] { "1 番目", "2 番目", "3 番目" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));
            }
        }

        [Fact]
        public void DeleteRemovesTheCurrentRowAndKeepsTheLastOne()
        {
            using (var form = Open())
            {
                var grid = Fill(form, new[] { "1", "2", "3" }, new[] { "4", "5", "6" });
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Click(form, "buttonDel");
                Assert.Equal(new object[] { "1", "3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(new object[] { "4", "6" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new object[] { "1 番目", "2 番目" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));

                // Two more deletes from two rows leave one row, not zero.
                Click(form, "buttonDel");
                Click(form, "buttonDel");
                Assert.Equal(1, grid.RowCount);
            }
        }

        [Fact]
        public void SaveWritesLabelsCountAndValuesInShiftJis()
        {
            using (var form = Open())
            {
                Get<TextBox>(form, "textBoxXLabel").Text = "身長";
                Get<TextBox>(form, "textBoxYLabel").Text = "体重";
                Fill(form, new[] { "170.5", "165" }, new[] { "60", "55.5" });
                var path = TempFile();
                var seen = Click(form, "buttonSave", path);
                // The expected layout is X label, Y label, row count, then each row's X and Y
                // values on alternate lines.
                Assert.Equal(new[] { "身長", "体重", "2", "170.5", "60", "165", "55.5" }, File.ReadAllLines(path, ShiftJis));
                Assert.Contains(path + " was saved.", seen);

                // A path under a missing directory makes the save fail, and the message shown
                // names the exception type.
                seen = Click(form, "buttonSave", "/nonexistent/data.txt");
                Assert.Contains(seen, s => s.Contains("DirectoryNotFoundException"));
            }
        }

        [Fact]
        public void LoadReadsLabelsAndRowsFromAShiftJisFile()
        {
            using (var form = Open())
            {
                var path = TempFile();
                File.WriteAllLines(path, new[] { "身長", "体重", "2", "170.5", "60", "165", "55.5" }, ShiftJis);
                Click(form, "buttonLoad", path);
                var grid = Get<DataGridView>(form, "dataGridView1");
                Assert.Equal("身長", Get<TextBox>(form, "textBoxXLabel").Text);
                Assert.Equal("体重", Get<TextBox>(form, "textBoxYLabel").Text);
                // Loaded cells hold doubles, not the strings Fill writes, so 165 comes back as
                // 165.0.
                Assert.Equal(new object[] { 170.5, 165.0 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
                Assert.Equal(new object[] { 60.0, 55.5 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
                Assert.Equal(new object[] { "1 番目", "2 番目" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.HeaderCell.Value));
            }
        }

        [Fact]
        public void LoadOfANonNumericFileEndsInAMessage()
        {
            using (var form = Open())
            {
                var path = TempFile();
                File.WriteAllLines(path, new[] { "X", "Y", "1", "abc", "1" }, ShiftJis);
                var seen = Click(form, "buttonLoad", path);
                Assert.Contains(seen, s => s.Contains("FormatException"));
            }
        }

        [Fact]
        public void CalculateWritesTheTValueAndTheConfidenceInterval()
        {
            using (var form = Open())
            {
                // The differences are 4, 3 and 2, with mean 3 and standard deviation 1, so t = 3 /
                // (1/√3) ≈ 5.19615 with 2 degrees of freedom. The two-sided 95% t value for 2
                // degrees is about 4.30265, so the interval is 3 ± 2.48414.
                Fill(form, new[] { "15", "12", "10" }, new[] { "11", "9", "8" });
                var path = TempFile();
                var seen = Click(form, "buttonCalc", path);
                var lines = File.ReadAllLines(path, ShiftJis);
                Assert.Contains("t = 5.19615     自由度 = 2", lines);
                Assert.Contains("95% 信頼区間 = [0.51586, 5.48414]", lines);
                Assert.Contains(seen, s => s.Contains(path));

                seen = Click(form, "buttonCalc", "/nonexistent/result.txt");
                Assert.Contains(seen, s => s.Contains("DirectoryNotFoundException"));
            }
        }

        [Fact]
        public void CalculateWithABlankCellShowsTheInputErrorAndNoSaveDialog()
        {
            using (var form = Open())
            {
                Fill(form, new[] { "15", "" }, new[] { "11", "9" });
                var seen = Click(form, "buttonCalc");
                // The blank second X cell stops the calculation before any save dialog opens, so
                // only the error message appears.
                Assert.Single(seen);
                Assert.StartsWith("入力データエラー...data[2]", seen[0]);
            }
        }

        [Fact]
        public void PrintSendsEveryLineOfTheListToThePrinter()
        {
            using (var form = Open())
            {
                var rows = Enumerable.Range(1, 80).Select(i => i.ToString()).ToArray();
                Fill(form, rows, rows);
                Click(form, "buttonPrint");
                var lines = Get<TextBox>(form, "textBoxLst").Lines;
                // 80 data rows yield 86 list lines, the last one row 80 with its number and both
                // values. ppos ending at the line count shows printing went past every line.
                Assert.Equal(86, lines.Length);
                Assert.Equal("80:   80   80", lines[85]);
                Assert.Equal(lines.Length, Get<int>(form, "ppos"));
            }
        }

        [Fact]
        public void CloseClosesTheWindow()
        {
            // There is no using block because closing the window already disposes it, and the
            // assertion checks exactly that.
            var form = Open();
            Click(form, "buttonClose");
            Assert.True(form.IsDisposed);
        }
    }
}
