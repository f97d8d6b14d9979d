namespace MstRecord
{
    partial class Mst
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Mst));
			this.textBoxLog = new System.Windows.Forms.TextBox();
			this.serialPort = new System.IO.Ports.SerialPort(this.components);
			this.timerCom = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonGetVer = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGetStatus = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonModeChange = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonStartStopMeas = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGetResult = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonGoLocal = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonUnlockClear = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonNoCount = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGetHistNum = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonGetHist = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClearHist = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClearAllHist = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEnaComData = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemEnaComReport = new System.Windows.Forms.ToolStripMenuItem();
			this.timerCmd = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// textBoxLog
			// 
			this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBoxLog.Location = new System.Drawing.Point(0, 24);
			this.textBoxLog.Multiline = true;
			this.textBoxLog.Name = "textBoxLog";
			this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxLog.Size = new System.Drawing.Size(812, 160);
			this.textBoxLog.TabIndex = 0;
			// 
			// serialPort
			// 
			this.serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort_DataReceived);
			// 
			// timerCom
			// 
			this.timerCom.Enabled = true;
			this.timerCom.Tick += new System.EventHandler(this.timerCom_Tick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonGetVer,
            this.toolStripButtonGetStatus,
            this.toolStripButtonModeChange,
            this.toolStripButtonStartStopMeas,
            this.toolStripButtonGetResult,
            this.toolStripSeparator1,
            this.toolStripButtonGoLocal,
            this.toolStripSeparator2,
            this.toolStripButtonUnlockClear,
            this.toolStripButtonNoCount,
            this.toolStripButtonGetHistNum,
            this.toolStripButtonGetHist,
            this.toolStripButtonClearHist,
            this.toolStripButtonClearAllHist});
			this.toolStrip1.Location = new System.Drawing.Point(0, 184);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(812, 35);
			this.toolStrip1.TabIndex = 1;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonGetVer
			// 
			this.toolStripButtonGetVer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetVer.Image")));
			this.toolStripButtonGetVer.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGetVer.Name = "toolStripButtonGetVer";
			this.toolStripButtonGetVer.Size = new System.Drawing.Size(45, 32);
			this.toolStripButtonGetVer.Text = "GetVer";
			this.toolStripButtonGetVer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonGetVer.Click += new System.EventHandler(this.toolStripButtonGetVer_Click);
			// 
			// toolStripButtonGetStatus
			// 
			this.toolStripButtonGetStatus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetStatus.Image")));
			this.toolStripButtonGetStatus.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGetStatus.Name = "toolStripButtonGetStatus";
			this.toolStripButtonGetStatus.Size = new System.Drawing.Size(60, 32);
			this.toolStripButtonGetStatus.Text = "GetStatus";
			this.toolStripButtonGetStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonGetStatus.Click += new System.EventHandler(this.toolStripButtonGetStatus_Click);
			// 
			// toolStripButtonModeChange
			// 
			this.toolStripButtonModeChange.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonModeChange.Image")));
			this.toolStripButtonModeChange.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonModeChange.Name = "toolStripButtonModeChange";
			this.toolStripButtonModeChange.Size = new System.Drawing.Size(74, 32);
			this.toolStripButtonModeChange.Text = "ModeChange";
			this.toolStripButtonModeChange.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonModeChange.Click += new System.EventHandler(this.toolStripButtonMode_Click);
			// 
			// toolStripButtonStartStopMeas
			// 
			this.toolStripButtonStartStopMeas.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonStartStopMeas.Image")));
			this.toolStripButtonStartStopMeas.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonStartStopMeas.Name = "toolStripButtonStartStopMeas";
			this.toolStripButtonStartStopMeas.Size = new System.Drawing.Size(84, 32);
			this.toolStripButtonStartStopMeas.Text = "StartStopMeas";
			this.toolStripButtonStartStopMeas.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonStartStopMeas.Click += new System.EventHandler(this.toolStripButtonStartStopMeas_Click);
			// 
			// toolStripButtonGetResult
			// 
			this.toolStripButtonGetResult.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetResult.Image")));
			this.toolStripButtonGetResult.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGetResult.Name = "toolStripButtonGetResult";
			this.toolStripButtonGetResult.Size = new System.Drawing.Size(60, 32);
			this.toolStripButtonGetResult.Text = "GetResult";
			this.toolStripButtonGetResult.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonGetResult.Click += new System.EventHandler(this.toolStripButtonGetResult_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 35);
			// 
			// toolStripButtonGoLocal
			// 
			this.toolStripButtonGoLocal.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGoLocal.Image")));
			this.toolStripButtonGoLocal.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGoLocal.Name = "toolStripButtonGoLocal";
			this.toolStripButtonGoLocal.Size = new System.Drawing.Size(50, 32);
			this.toolStripButtonGoLocal.Text = "GoLocal";
			this.toolStripButtonGoLocal.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonGoLocal.Click += new System.EventHandler(this.toolStripButtonGoLocal_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 35);
			// 
			// toolStripButtonUnlockClear
			// 
			this.toolStripButtonUnlockClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUnlockClear.Image")));
			this.toolStripButtonUnlockClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonUnlockClear.Name = "toolStripButtonUnlockClear";
			this.toolStripButtonUnlockClear.Size = new System.Drawing.Size(71, 32);
			this.toolStripButtonUnlockClear.Text = "UnlockClear";
			this.toolStripButtonUnlockClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonUnlockClear.Click += new System.EventHandler(this.toolStripButtonUnlockClear_Click);
			// 
			// toolStripButtonNoCount
			// 
			this.toolStripButtonNoCount.Enabled = false;
			this.toolStripButtonNoCount.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNoCount.Image")));
			this.toolStripButtonNoCount.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonNoCount.Name = "toolStripButtonNoCount";
			this.toolStripButtonNoCount.Size = new System.Drawing.Size(53, 32);
			this.toolStripButtonNoCount.Text = "NoCount";
			this.toolStripButtonNoCount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonNoCount.Click += new System.EventHandler(this.toolStripButtonNoCount_Click);
			// 
			// toolStripButtonGetHistNum
			// 
			this.toolStripButtonGetHistNum.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetHistNum.Image")));
			this.toolStripButtonGetHistNum.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGetHistNum.Name = "toolStripButtonGetHistNum";
			this.toolStripButtonGetHistNum.Size = new System.Drawing.Size(71, 32);
			this.toolStripButtonGetHistNum.Text = "GetHistNum";
			this.toolStripButtonGetHistNum.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonGetHistNum.Click += new System.EventHandler(this.toolStripButtonGetHistNum_Click);
			// 
			// toolStripButtonGetHist
			// 
			this.toolStripButtonGetHist.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonGetHist.Image")));
			this.toolStripButtonGetHist.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonGetHist.Name = "toolStripButtonGetHist";
			this.toolStripButtonGetHist.Size = new System.Drawing.Size(48, 32);
			this.toolStripButtonGetHist.Text = "GetHist";
			this.toolStripButtonGetHist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonGetHist.Click += new System.EventHandler(this.toolStripButtonGetHist_Click);
			// 
			// toolStripButtonClearHist
			// 
			this.toolStripButtonClearHist.Enabled = false;
			this.toolStripButtonClearHist.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClearHist.Image")));
			this.toolStripButtonClearHist.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClearHist.Name = "toolStripButtonClearHist";
			this.toolStripButtonClearHist.Size = new System.Drawing.Size(57, 32);
			this.toolStripButtonClearHist.Text = "ClearHist";
			this.toolStripButtonClearHist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonClearHist.Click += new System.EventHandler(this.toolStripButtonClearHist_Click);
			// 
			// toolStripButtonClearAllHist
			// 
			this.toolStripButtonClearAllHist.Enabled = false;
			this.toolStripButtonClearAllHist.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClearAllHist.Image")));
			this.toolStripButtonClearAllHist.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClearAllHist.Name = "toolStripButtonClearAllHist";
			this.toolStripButtonClearAllHist.Size = new System.Drawing.Size(71, 32);
			this.toolStripButtonClearAllHist.Text = "ClearAllHist";
			this.toolStripButtonClearAllHist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolStripButtonClearAllHist.Click += new System.EventHandler(this.toolStripButtonClearAllHist_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Location = new System.Drawing.Point(0, 219);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(812, 22);
			this.statusStrip1.TabIndex = 3;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemOption});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(812, 24);
			this.menuStrip1.TabIndex = 2;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// toolStripMenuItemFile
			// 
			this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExit});
			this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
			this.toolStripMenuItemFile.Size = new System.Drawing.Size(66, 20);
			this.toolStripMenuItemFile.Text = "ファイル(&F)";
			// 
			// toolStripMenuItemExit
			// 
			this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
			this.toolStripMenuItemExit.Size = new System.Drawing.Size(109, 22);
			this.toolStripMenuItemExit.Text = "終了(&X)";
			this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
			// 
			// toolStripMenuItemOption
			// 
			this.toolStripMenuItemOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemEnaComData,
            this.toolStripMenuItemEnaComReport});
			this.toolStripMenuItemOption.Name = "toolStripMenuItemOption";
			this.toolStripMenuItemOption.Size = new System.Drawing.Size(66, 20);
			this.toolStripMenuItemOption.Text = "Option(&O)";
			this.toolStripMenuItemOption.DropDownOpened += new System.EventHandler(this.toolStripMenuItemOption_DropDownOpened);
			// 
			// toolStripMenuItemEnaComData
			// 
			this.toolStripMenuItemEnaComData.Name = "toolStripMenuItemEnaComData";
			this.toolStripMenuItemEnaComData.Size = new System.Drawing.Size(145, 22);
			this.toolStripMenuItemEnaComData.Text = "enaComData";
			this.toolStripMenuItemEnaComData.Click += new System.EventHandler(this.toolStripMenuItemEnaComData_Click);
			// 
			// toolStripMenuItemEnaComReport
			// 
			this.toolStripMenuItemEnaComReport.Name = "toolStripMenuItemEnaComReport";
			this.toolStripMenuItemEnaComReport.Size = new System.Drawing.Size(145, 22);
			this.toolStripMenuItemEnaComReport.Text = "enaComReport";
			this.toolStripMenuItemEnaComReport.Click += new System.EventHandler(this.toolStripMenuItemEnaComReport_Click);
			// 
			// timerCmd
			// 
			this.timerCmd.Enabled = true;
			this.timerCmd.Tick += new System.EventHandler(this.timerCmd_Tick);
			// 
			// Mst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(812, 241);
			this.Controls.Add(this.textBoxLog);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::MstRecord.Properties.Settings.Default, "MstConsoleLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.Location = global::MstRecord.Properties.Settings.Default.MstConsoleLocation;
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Mst";
			this.Text = "MstConsole";
			this.Load += new System.EventHandler(this.Mst_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Mst_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Mst_FormClosing);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxLog;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Timer timerCom;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetVer;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetStatus;
        private System.Windows.Forms.ToolStripButton toolStripButtonModeChange;
        private System.Windows.Forms.ToolStripButton toolStripButtonStartStopMeas;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetResult;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonGoLocal;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetHistNum;
        private System.Windows.Forms.ToolStripButton toolStripButtonGetHist;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearHist;
        private System.Windows.Forms.ToolStripButton toolStripButtonClearAllHist;
        private System.Windows.Forms.ToolStripButton toolStripButtonUnlockClear;
        private System.Windows.Forms.ToolStripButton toolStripButtonNoCount;
        private System.Windows.Forms.Timer timerCmd;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEnaComData;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEnaComReport;
    }
}
