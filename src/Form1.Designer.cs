namespace ttest_rel_CI
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxXLabel;
        private System.Windows.Forms.TextBox textBoxYLabel;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;

		private System.Windows.Forms.DataGridView dataGridView1;
		private System.Windows.Forms.Button buttonClose;
		private System.Windows.Forms.Button buttonDel;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Button buttonCalc;
		private System.Windows.Forms.Button buttonPrint;
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.TextBox textBoxLst;
		private int ppos;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
	        if (disposing)
	        {
		        try
		        {
			        ReleaseComponents();
		        }
		        finally
		        {
			        base.Dispose(true);
		        }
	        }
	        else
	        {
		        base.Dispose(false);
	        }
		}

		private void ReleaseComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}

		}



		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			label2 = new System.Windows.Forms.Label();
			textBoxXLabel = new System.Windows.Forms.TextBox();
			textBoxYLabel = new System.Windows.Forms.TextBox();
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			printDialog1 = new System.Windows.Forms.PrintDialog();
			printDocument1 = new System.Drawing.Printing.PrintDocument();
			dataGridView1 = new System.Windows.Forms.DataGridView();
			buttonClose = new System.Windows.Forms.Button();
			buttonDel = new System.Windows.Forms.Button();
			buttonAdd = new System.Windows.Forms.Button();
			buttonSave = new System.Windows.Forms.Button();
			buttonLoad = new System.Windows.Forms.Button();
			buttonCalc = new System.Windows.Forms.Button();
			buttonPrint = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
			System.Drawing.Point tempLoc = new System.Drawing.Point(52, 19);
			label1.Location = tempLoc;
			label1.Name = "label1";
			System.Drawing.Size tempSize = new System.Drawing.Size(68, 16);
			label1.Size = tempSize;
			label1.TabIndex = 0;
			label1.Text = "Xのラベル";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
			System.Drawing.Point tempLoc2 = new System.Drawing.Point(53, 56);
			label2.Location = tempLoc2;
			label2.Name = "label2";
			System.Drawing.Size tempSize2 = new System.Drawing.Size(67, 16);
			label2.Size = tempSize2;
			label2.TabIndex = 1;
			label2.Text = "Yのラベル";
			// 
			// textBoxXLabel
			// 
			textBoxXLabel.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
			System.Drawing.Point tempLoc3 = new System.Drawing.Point(126, 17);
			textBoxXLabel.Location = tempLoc3;
			textBoxXLabel.Name = "textBoxXLabel";
			System.Drawing.Size tempSize3 = new System.Drawing.Size(100, 23);
			textBoxXLabel.Size = tempSize3;
			textBoxXLabel.TabIndex = 2;
			// 
			// textBoxYLabel
			// 
			textBoxYLabel.Font = new System.Drawing.Font("MS UI Gothic", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)128));
			System.Drawing.Point tempLoc4 = new System.Drawing.Point(125, 56);
			textBoxYLabel.Location = tempLoc4;
			textBoxYLabel.Name = "textBoxYLabel";
			System.Drawing.Size tempSize4 = new System.Drawing.Size(100, 23);
			textBoxYLabel.Size = tempSize4;
			textBoxYLabel.TabIndex = 3;
			// 
			// openFileDialog1
			// 
			openFileDialog1.FileName = "openFileDialog1";
			// 
			// printDialog1
			// 
			printDialog1.UseEXDialog = true;
			// 
			// printDocument1
			// 
			printDocument1.PrintPage += printDocument1_PrintPage;
			// 
			// dataGridView1
			// 
			dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			System.Drawing.Point tempLoc5 = new System.Drawing.Point(28, 105);
			dataGridView1.Location = tempLoc5;
			dataGridView1.Name = "dataGridView1";
			dataGridView1.RowTemplate.Height = 21;
			dataGridView1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			System.Drawing.Size tempSize5 = new System.Drawing.Size(339, 312);
			dataGridView1.Size = tempSize5;
			dataGridView1.TabIndex = 4;
			// 
			// buttonClose
			// 
			System.Drawing.Point tempLoc6 = new System.Drawing.Point(408, 19);
			buttonClose.Location = tempLoc6;
			buttonClose.Name = "buttonClose";
			System.Drawing.Size tempSize6 = new System.Drawing.Size(75, 23);
			buttonClose.Size = tempSize6;
			buttonClose.TabIndex = 5;
			buttonClose.Text = "終了";
			buttonClose.UseVisualStyleBackColor = true;
			buttonClose.Click += new System.EventHandler(buttonClose_Click);
			// 
			// buttonDel
			// 
			System.Drawing.Point tempLoc7 = new System.Drawing.Point(408, 73);
			buttonDel.Location = tempLoc7;
			buttonDel.Name = "buttonDel";
			System.Drawing.Size tempSize7 = new System.Drawing.Size(75, 23);
			buttonDel.Size = tempSize7;
			buttonDel.TabIndex = 6;
			buttonDel.Text = "削除";
			buttonDel.UseVisualStyleBackColor = true;
			buttonDel.Click += new System.EventHandler(buttonDel_Click);
			// 
			// buttonAdd
			// 
			System.Drawing.Point tempLoc8 = new System.Drawing.Point(408, 132);
			buttonAdd.Location = tempLoc8;
			buttonAdd.Name = "buttonAdd";
			System.Drawing.Size tempSize8 = new System.Drawing.Size(75, 23);
			buttonAdd.Size = tempSize8;
			buttonAdd.TabIndex = 7;
			buttonAdd.Text = "追加";
			buttonAdd.UseVisualStyleBackColor = true;
			buttonAdd.Click += new System.EventHandler(buttonAdd_Click);
			// 
			// buttonSave
			// 
			System.Drawing.Point tempLoc9 = new System.Drawing.Point(408, 198);
			buttonSave.Location = tempLoc9;
			buttonSave.Name = "buttonSave";
			System.Drawing.Size tempSize9 = new System.Drawing.Size(75, 23);
			buttonSave.Size = tempSize9;
			buttonSave.TabIndex = 8;
			buttonSave.Text = "保存";
			buttonSave.UseVisualStyleBackColor = true;
			buttonSave.Click += new System.EventHandler(buttonSave_Click);
			// 
			// buttonLoad
			// 
			System.Drawing.Point tempLoc10 = new System.Drawing.Point(408, 269);
			buttonLoad.Location = tempLoc10;
			buttonLoad.Name = "buttonLoad";
			System.Drawing.Size tempSize10 = new System.Drawing.Size(75, 23);
			buttonLoad.Size = tempSize10;
			buttonLoad.TabIndex = 9;
			buttonLoad.Text = "読出";
			buttonLoad.UseVisualStyleBackColor = true;
			buttonLoad.Click += new System.EventHandler(buttonLoad_Click);
			// 
			// buttonCalc
			// 
			System.Drawing.Point tempLoc11 = new System.Drawing.Point(408, 332);
			buttonCalc.Location = tempLoc11;
			buttonCalc.Name = "buttonCalc";
			System.Drawing.Size tempSize11 = new System.Drawing.Size(75, 23);
			buttonCalc.Size = tempSize11;
			buttonCalc.TabIndex = 10;
			buttonCalc.Text = "計算";
			buttonCalc.UseVisualStyleBackColor = true;
			buttonCalc.Click += new System.EventHandler(buttonCalc_Click);
			// 
			// buttonPrint
			// 
			System.Drawing.Point tempLoc12 = new System.Drawing.Point(408, 394);
			buttonPrint.Location = tempLoc12;
			buttonPrint.Name = "buttonPrint";
			System.Drawing.Size tempSize12 = new System.Drawing.Size(75, 23);
			buttonPrint.Size = tempSize12;
			buttonPrint.TabIndex = 11;
			buttonPrint.Text = "印刷";
			buttonPrint.UseVisualStyleBackColor = true;
			buttonPrint.Click += new System.EventHandler(buttonPrint_Click);
			// 
			// Form1
			// 
			System.Drawing.SizeF tempAutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleDimensions = tempAutoScaleDimensions;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			System.Drawing.Size tempClientSize = new System.Drawing.Size(538, 453);
			this.ClientSize = tempClientSize;
			this.Controls.Add(buttonPrint);
			this.Controls.Add(buttonCalc);
			this.Controls.Add(buttonLoad);
			this.Controls.Add(buttonSave);
			this.Controls.Add(buttonAdd);
			this.Controls.Add(buttonDel);
			this.Controls.Add(buttonClose);
			this.Controls.Add(dataGridView1);
			this.Controls.Add(textBoxYLabel);
			this.Controls.Add(textBoxXLabel);
			this.Controls.Add(label2);
			this.Controls.Add(label1);
			this.Name = "Form1";
			this.Text = "Form1";
			this.Load += new System.EventHandler(this.Form1_Load);
			((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
