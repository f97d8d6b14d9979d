namespace MstRecord
{
    partial class FormMain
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemDataRead = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemPcMoni = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemConsole = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTop = new System.Windows.Forms.Panel();
            this.comboBoxSprintAxis = new System.Windows.Forms.ComboBox();
            this.comboBoxGolfItem = new System.Windows.Forms.ComboBox();
            this.dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.labelTo = new System.Windows.Forms.Label();
            this.dateTimePickerStart = new System.Windows.Forms.DateTimePicker();
            this.labelPeriod = new System.Windows.Forms.Label();
            this.comboBoxCategory = new System.Windows.Forms.ComboBox();
            this.labelCategory = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageRecord = new System.Windows.Forms.TabPage();
            this.dataGridViewRecord = new MstRecord.UserControlDataGridView();
            this.tabPageDaily = new System.Windows.Forms.TabPage();
            this.splitContainerDaily = new MstRecord.UserControlSplitContainer();
            this.dataGridViewDaily = new MstRecord.UserControlDataGridView();
            this.plotSurfaceDaily = new NPlot.Windows.PlotSurface2D();
            this.tabPageCurve = new System.Windows.Forms.TabPage();
            this.splitContainerCurve = new MstRecord.UserControlSplitContainer();
            this.dataGridViewCurve = new MstRecord.UserControlDataGridView();
            this.plotSurfaceCurve = new NPlot.Windows.PlotSurface2D();
            this.menuStrip1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageRecord.SuspendLayout();
            this.tabPageDaily.SuspendLayout();
            this.splitContainerDaily.Panel1.SuspendLayout();
            this.splitContainerDaily.Panel2.SuspendLayout();
            this.splitContainerDaily.SuspendLayout();
            this.tabPageCurve.SuspendLayout();
            this.splitContainerCurve.Panel1.SuspendLayout();
            this.splitContainerCurve.Panel2.SuspendLayout();
            this.splitContainerCurve.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDataRead,
            this.toolStripMenuItemSetting,
            this.toolStripMenuItemPcMoni,
            this.toolStripMenuItemConsole,
            this.toolStripMenuItemExit});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // toolStripMenuItemDataRead
            // 
            this.toolStripMenuItemDataRead.Name = "toolStripMenuItemDataRead";
            this.toolStripMenuItemDataRead.Text = "データ読込";
            this.toolStripMenuItemDataRead.Click += new System.EventHandler(this.toolStripMenuItemDataRead_Click);
            // 
            // toolStripMenuItemSetting
            // 
            this.toolStripMenuItemSetting.Name = "toolStripMenuItemSetting";
            this.toolStripMenuItemSetting.Text = "設定";
            this.toolStripMenuItemSetting.Click += new System.EventHandler(this.toolStripMenuItemSetting_Click);
            // 
            // toolStripMenuItemPcMoni
            // 
            this.toolStripMenuItemPcMoni.Name = "toolStripMenuItemPcMoni";
            this.toolStripMenuItemPcMoni.Text = "PCモニタ";
            this.toolStripMenuItemPcMoni.Click += new System.EventHandler(this.toolStripMenuItemPcMoni_Click);
            // 
            // toolStripMenuItemConsole
            // 
            this.toolStripMenuItemConsole.Name = "toolStripMenuItemConsole";
            this.toolStripMenuItemConsole.Text = "MSTコンソール";
            this.toolStripMenuItemConsole.Click += new System.EventHandler(this.toolStripMenuItemConsole_Click);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Text = "終了";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.comboBoxSprintAxis);
            this.panelTop.Controls.Add(this.comboBoxGolfItem);
            this.panelTop.Controls.Add(this.dateTimePickerEnd);
            this.panelTop.Controls.Add(this.labelTo);
            this.panelTop.Controls.Add(this.dateTimePickerStart);
            this.panelTop.Controls.Add(this.labelPeriod);
            this.panelTop.Controls.Add(this.comboBoxCategory);
            this.panelTop.Controls.Add(this.labelCategory);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 24);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(984, 36);
            this.panelTop.TabIndex = 1;
            // 
            // labelCategory
            // 
            this.labelCategory.AutoSize = true;
            this.labelCategory.Location = new System.Drawing.Point(12, 11);
            this.labelCategory.Name = "labelCategory";
            this.labelCategory.Text = "種目";
            // 
            // comboBoxCategory
            // 
            this.comboBoxCategory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCategory.Items.AddRange(new object[] {
            "投球",
            "打撃",
            "ゴルフ",
            "スプリント",
            "車"});
            this.comboBoxCategory.Location = new System.Drawing.Point(50, 8);
            this.comboBoxCategory.Name = "comboBoxCategory";
            this.comboBoxCategory.Size = new System.Drawing.Size(100, 20);
            this.comboBoxCategory.TabIndex = 2;
            this.comboBoxCategory.SelectedIndexChanged += new System.EventHandler(this.comboBoxCategory_SelectedIndexChanged);
            // 
            // labelPeriod
            // 
            this.labelPeriod.AutoSize = true;
            this.labelPeriod.Location = new System.Drawing.Point(170, 11);
            this.labelPeriod.Name = "labelPeriod";
            this.labelPeriod.Text = "期間";
            // 
            // dateTimePickerStart
            // 
            this.dateTimePickerStart.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerStart.Location = new System.Drawing.Point(208, 8);
            this.dateTimePickerStart.Name = "dateTimePickerStart";
            this.dateTimePickerStart.Size = new System.Drawing.Size(130, 19);
            this.dateTimePickerStart.TabIndex = 3;
            this.dateTimePickerStart.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(344, 11);
            this.labelTo.Name = "labelTo";
            this.labelTo.Text = "～";
            // 
            // dateTimePickerEnd
            // 
            this.dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerEnd.Location = new System.Drawing.Point(368, 8);
            this.dateTimePickerEnd.Name = "dateTimePickerEnd";
            this.dateTimePickerEnd.Size = new System.Drawing.Size(130, 19);
            this.dateTimePickerEnd.TabIndex = 4;
            this.dateTimePickerEnd.ValueChanged += new System.EventHandler(this.dateTimePicker_ValueChanged);
            // 
            // comboBoxGolfItem
            // 
            this.comboBoxGolfItem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGolfItem.Location = new System.Drawing.Point(520, 8);
            this.comboBoxGolfItem.Name = "comboBoxGolfItem";
            this.comboBoxGolfItem.Size = new System.Drawing.Size(130, 20);
            this.comboBoxGolfItem.TabIndex = 5;
            this.comboBoxGolfItem.SelectedIndexChanged += new System.EventHandler(this.comboBoxView_SelectedIndexChanged);
            // 
            // comboBoxSprintAxis
            // 
            this.comboBoxSprintAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSprintAxis.Items.AddRange(new object[] {
            "時間",
            "距離"});
            this.comboBoxSprintAxis.Location = new System.Drawing.Point(520, 8);
            this.comboBoxSprintAxis.Name = "comboBoxSprintAxis";
            this.comboBoxSprintAxis.Size = new System.Drawing.Size(80, 20);
            this.comboBoxSprintAxis.TabIndex = 6;
            this.comboBoxSprintAxis.SelectedIndexChanged += new System.EventHandler(this.comboBoxView_SelectedIndexChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageRecord);
            this.tabControl1.Controls.Add(this.tabPageDaily);
            this.tabControl1.Controls.Add(this.tabPageCurve);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 60);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 501);
            this.tabControl1.TabIndex = 7;
            // 
            // tabPageRecord
            // 
            this.tabPageRecord.Controls.Add(this.dataGridViewRecord);
            this.tabPageRecord.Name = "tabPageRecord";
            this.tabPageRecord.Text = "記録";
            // 
            // dataGridViewRecord
            // 
            this.dataGridViewRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewRecord.Name = "dataGridViewRecord";
            // 
            // tabPageDaily
            // 
            this.tabPageDaily.Controls.Add(this.splitContainerDaily);
            this.tabPageDaily.Name = "tabPageDaily";
            this.tabPageDaily.Text = "日別";
            // 
            // splitContainerDaily
            // 
            this.splitContainerDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerDaily.Name = "splitContainerDaily";
            this.splitContainerDaily.Panel1.Controls.Add(this.dataGridViewDaily);
            this.splitContainerDaily.Panel2.Controls.Add(this.plotSurfaceDaily);
            this.splitContainerDaily.Size = new System.Drawing.Size(976, 475);
            this.splitContainerDaily.SplitterDistance = 420;
            // 
            // dataGridViewDaily
            // 
            this.dataGridViewDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDaily.Name = "dataGridViewDaily";
            // 
            // plotSurfaceDaily
            // 
            this.plotSurfaceDaily.BackColor = System.Drawing.Color.White;
            this.plotSurfaceDaily.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSurfaceDaily.Name = "plotSurfaceDaily";
            // 
            // tabPageCurve
            // 
            this.tabPageCurve.Controls.Add(this.splitContainerCurve);
            this.tabPageCurve.Name = "tabPageCurve";
            this.tabPageCurve.Text = "速度曲線";
            // 
            // splitContainerCurve
            // 
            this.splitContainerCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerCurve.Name = "splitContainerCurve";
            this.splitContainerCurve.Panel1.Controls.Add(this.dataGridViewCurve);
            this.splitContainerCurve.Panel2.Controls.Add(this.plotSurfaceCurve);
            this.splitContainerCurve.Size = new System.Drawing.Size(976, 475);
            this.splitContainerCurve.SplitterDistance = 420;
            // 
            // dataGridViewCurve
            // 
            this.dataGridViewCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCurve.Name = "dataGridViewCurve";
            this.dataGridViewCurve.SelectionChanged += new System.EventHandler(this.dataGridViewCurve_SelectionChanged);
            // 
            // plotSurfaceCurve
            // 
            this.plotSurfaceCurve.BackColor = System.Drawing.Color.White;
            this.plotSurfaceCurve.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plotSurfaceCurve.Name = "plotSurfaceCurve";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.menuStrip1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::MstRecord.Properties.Settings.Default, "FormMainLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::MstRecord.Properties.Settings.Default.FormMainLocation;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MstRecord";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageRecord.ResumeLayout(false);
            this.tabPageDaily.ResumeLayout(false);
            this.splitContainerDaily.Panel1.ResumeLayout(false);
            this.splitContainerDaily.Panel2.ResumeLayout(false);
            this.splitContainerDaily.ResumeLayout(false);
            this.tabPageCurve.ResumeLayout(false);
            this.splitContainerCurve.Panel1.ResumeLayout(false);
            this.splitContainerCurve.Panel2.ResumeLayout(false);
            this.splitContainerCurve.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDataRead;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemPcMoni;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemConsole;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label labelCategory;
        private System.Windows.Forms.ComboBox comboBoxCategory;
        private System.Windows.Forms.Label labelPeriod;
        private System.Windows.Forms.DateTimePicker dateTimePickerStart;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerEnd;
        private System.Windows.Forms.ComboBox comboBoxGolfItem;
        private System.Windows.Forms.ComboBox comboBoxSprintAxis;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageRecord;
        private MstRecord.UserControlDataGridView dataGridViewRecord;
        private System.Windows.Forms.TabPage tabPageDaily;
        private MstRecord.UserControlSplitContainer splitContainerDaily;
        private MstRecord.UserControlDataGridView dataGridViewDaily;
        private NPlot.Windows.PlotSurface2D plotSurfaceDaily;
        private System.Windows.Forms.TabPage tabPageCurve;
        private MstRecord.UserControlSplitContainer splitContainerCurve;
        private MstRecord.UserControlDataGridView dataGridViewCurve;
        private NPlot.Windows.PlotSurface2D plotSurfaceCurve;
    }
}
