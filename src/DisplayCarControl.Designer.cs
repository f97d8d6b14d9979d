namespace MstRecord
{
	partial class DisplayCarControl
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を false に設定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}


		#region コンポーネント デザイナーで生成されたコード
		
		// 2007.09.20 PLOT部分をクリックしても画面が更新されるように再実装
		private void splitContainer1_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			this.ActiveControl = null;
		}

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplayCarControl));
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.toolStripMenuItemYkmhAuto = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemYkmh100 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemYkmh200 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItemYkmh400 = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1 = new UserControlSplitContainer();
			this.pictureBoxCar = new System.Windows.Forms.PictureBox();
			this.labelCar = new System.Windows.Forms.Label();
			this.plotSurface2D_Car = new NPlot.Windows.PlotSurface2D();
			this.contextMenuStrip1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCar)).BeginInit();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemYkmhAuto,
            this.toolStripMenuItemYkmh100,
            this.toolStripMenuItemYkmh200,
            this.toolStripMenuItemYkmh400});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(130, 92);
			// 
			// toolStripMenuItemYkmhAuto
			// 
			this.toolStripMenuItemYkmhAuto.Name = "toolStripMenuItemYkmhAuto";
			this.toolStripMenuItemYkmhAuto.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItemYkmhAuto.Text = "Auto[km/h]";
			this.toolStripMenuItemYkmhAuto.Click += new System.EventHandler(this.toolStripMenuItemYkmhAuto_Click);
			// 
			// toolStripMenuItemYkmh100
			// 
			this.toolStripMenuItemYkmh100.Name = "toolStripMenuItemYkmh100";
			this.toolStripMenuItemYkmh100.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItemYkmh100.Text = "100km/h";
			this.toolStripMenuItemYkmh100.Click += new System.EventHandler(this.toolStripMenuItemYkmh100_Click);
			// 
			// toolStripMenuItemYkmh200
			// 
			this.toolStripMenuItemYkmh200.Name = "toolStripMenuItemYkmh200";
			this.toolStripMenuItemYkmh200.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItemYkmh200.Text = "200km/h";
			this.toolStripMenuItemYkmh200.Click += new System.EventHandler(this.toolStripMenuItemYkmh200_Click);
			// 
			// toolStripMenuItemYkmh400
			// 
			this.toolStripMenuItemYkmh400.Name = "toolStripMenuItemYkmh400";
			this.toolStripMenuItemYkmh400.Size = new System.Drawing.Size(129, 22);
			this.toolStripMenuItemYkmh400.Text = "400km/h";
			this.toolStripMenuItemYkmh400.Click += new System.EventHandler(this.toolStripMenuItemYkmh400_Click);
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.LightGray;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.pictureBoxCar);
			this.splitContainer1.Panel1MinSize = 200;
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.labelCar);
			this.splitContainer1.Panel2.Controls.Add(this.plotSurface2D_Car);
			this.splitContainer1.Size = new System.Drawing.Size(788, 383);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.TabIndex = 23;
			this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
			// 
			// pictureBoxCar
			// 
			this.pictureBoxCar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxCar.BackgroundImage")));
			this.pictureBoxCar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pictureBoxCar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBoxCar.Location = new System.Drawing.Point(0, 0);
			this.pictureBoxCar.Name = "pictureBoxCar";
			this.pictureBoxCar.Size = new System.Drawing.Size(200, 383);
			this.pictureBoxCar.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxCar.TabIndex = 30;
			this.pictureBoxCar.TabStop = false;
			// 
			// labelCar
			// 
			this.labelCar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelCar.AutoSize = true;
			this.labelCar.Location = new System.Drawing.Point(3, 1);
			this.labelCar.Name = "labelCar";
			this.labelCar.Size = new System.Drawing.Size(35, 12);
			this.labelCar.TabIndex = 22;
			this.labelCar.Text = "label1";
			this.labelCar.Visible = false;
			// 
			// plotSurface2D_Car
			// 
			this.plotSurface2D_Car.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.plotSurface2D_Car.AutoScaleAutoGeneratedAxes = false;
			this.plotSurface2D_Car.AutoScaleTitle = false;
			this.plotSurface2D_Car.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.plotSurface2D_Car.DateTimeToolTip = false;
			this.plotSurface2D_Car.Legend = null;
			this.plotSurface2D_Car.LegendZOrder = -1;
			this.plotSurface2D_Car.Location = new System.Drawing.Point(15, 17);
			this.plotSurface2D_Car.Name = "plotSurface2D_Car";
			this.plotSurface2D_Car.RightMenu = null;
			this.plotSurface2D_Car.ShowCoordinates = true;
			this.plotSurface2D_Car.Size = new System.Drawing.Size(555, 351);
			this.plotSurface2D_Car.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			this.plotSurface2D_Car.TabIndex = 29;
			this.plotSurface2D_Car.Text = "plotSurface2D1";
			this.plotSurface2D_Car.Title = "";
			this.plotSurface2D_Car.TitleFont = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.plotSurface2D_Car.Visible = false;
			this.plotSurface2D_Car.XAxis1 = null;
			this.plotSurface2D_Car.XAxis2 = null;
			this.plotSurface2D_Car.YAxis1 = null;
			this.plotSurface2D_Car.YAxis2 = null;
			// 
			// DisplayCarControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "DisplayCarControl";
			this.Size = new System.Drawing.Size(788, 383);
			this.contextMenuStrip1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCar)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label labelCar;
		private UserControlSplitContainer splitContainer1;
		private NPlot.Windows.PlotSurface2D plotSurface2D_Car;
		private System.Windows.Forms.PictureBox pictureBoxCar;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemYkmhAuto;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemYkmh100;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemYkmh200;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemYkmh400;
	}
}
