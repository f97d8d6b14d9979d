namespace MstRecord
{
    partial class DataRead
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.buttonExec = new System.Windows.Forms.Button();
            this.checkBoxDel = new System.Windows.Forms.CheckBox();
            this.labelDateTitle = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelSdPathTitle = new System.Windows.Forms.Label();
            this.labelSdPath = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // buttonExec
            // 
            this.buttonExec.Location = new System.Drawing.Point(265, 32);
            this.buttonExec.Name = "buttonExec";
            this.buttonExec.Size = new System.Drawing.Size(95, 80);
            this.buttonExec.TabIndex = 3;
            this.buttonExec.Text = "実行";
            this.buttonExec.UseVisualStyleBackColor = true;
            this.buttonExec.Click += new System.EventHandler(this.buttonExec_Click);
            // 
            // checkBoxDel
            // 
            this.checkBoxDel.AutoSize = true;
            this.checkBoxDel.Checked = global::MstRecord.Properties.Settings.Default.DataReadSrcDel;
            this.checkBoxDel.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::MstRecord.Properties.Settings.Default, "DataReadSrcDel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.checkBoxDel.Location = new System.Drawing.Point(14, 75);
            this.checkBoxDel.Name = "checkBoxDel";
            this.checkBoxDel.Size = new System.Drawing.Size(151, 16);
            this.checkBoxDel.TabIndex = 2;
            this.checkBoxDel.Text = "読込み元データを削除する";
            this.checkBoxDel.UseVisualStyleBackColor = true;
            // 
            // labelDateTitle
            // 
            this.labelDateTitle.AutoSize = true;
            this.labelDateTitle.Location = new System.Drawing.Point(12, 38);
            this.labelDateTitle.Name = "labelDateTitle";
            this.labelDateTitle.Size = new System.Drawing.Size(63, 12);
            this.labelDateTitle.TabIndex = 8;
            this.labelDateTitle.Text = "日付の設定";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(92, 38);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(96, 19);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // labelSdPathTitle
            // 
            this.labelSdPathTitle.AutoSize = true;
            this.labelSdPathTitle.Location = new System.Drawing.Point(12, 12);
            this.labelSdPathTitle.Name = "labelSdPathTitle";
            this.labelSdPathTitle.Size = new System.Drawing.Size(52, 12);
            this.labelSdPathTitle.TabIndex = 9;
            this.labelSdPathTitle.Text = "読込み元";
            // 
            // labelSdPath
            // 
            this.labelSdPath.AutoSize = true;
            this.labelSdPath.Location = new System.Drawing.Point(90, 12);
            this.labelSdPath.Name = "labelSdPath";
            this.labelSdPath.Size = new System.Drawing.Size(0, 12);
            this.labelSdPath.TabIndex = 10;
            // 
            // DataRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 130);
            this.Controls.Add(this.labelSdPath);
            this.Controls.Add(this.labelSdPathTitle);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.labelDateTitle);
            this.Controls.Add(this.checkBoxDel);
            this.Controls.Add(this.buttonExec);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataRead";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "データ読込";
            this.Load += new System.EventHandler(this.DataRead_Load);
            this.Shown += new System.EventHandler(this.DataRead_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonExec;
        private System.Windows.Forms.CheckBox checkBoxDel;
        private System.Windows.Forms.Label labelDateTitle;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label labelSdPathTitle;
        private System.Windows.Forms.Label labelSdPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
