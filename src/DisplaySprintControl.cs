/*
 * A WinForms control that shows one sprint measurement in two parts. The left picture box shows
 * numeric readouts, redrawn onto a fresh bitmap on every call. The right NPlot surface shows a
 * graph of speed against time or distance, optionally overlaid with a second run. Draw reads the
 * first two entries of the result array, computes indicators through the shared DataSprint helper,
 * then hands digits and curves to PcMoniDraw. The context menu's handlers only change the graph
 * fields and ask the parent to redraw, so a new setting takes effect on the next Draw. GetMenu
 * syncs the check marks with those fields first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace MstRecord
{
    /// <summary>
    /// ムチ加速コントール
    /// </summary>
    public class DisplaySprintControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label labelSprt;
        private UserControlSplitContainer splitContainer1;
        private NPlot.Windows.PlotSurface2D plotSurface2D_Sprint;
        private PictureBox pictureBoxSprt;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItemXs10;
        private ToolStripMenuItem toolStripMenuItemXsAuto;
        private ToolStripMenuItem toolStripMenuItemXs20;
        private ToolStripMenuItem toolStripMenuItemXs40;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem toolStripMenuItemXmAuto;
        private ToolStripMenuItem toolStripMenuItemXm50;
        private ToolStripMenuItem toolStripMenuItemXm100;
        private ToolStripMenuItem toolStripMenuItemXm200;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolStripMenuItemYkmhAuto;
        private ToolStripMenuItem toolStripMenuItemYkmh10;
        private ToolStripMenuItem toolStripMenuItemYkmh20;
        private ToolStripMenuItem toolStripMenuItemYkmh40;
        private ToolStripMenuItem toolStripMenuItemYkmh30;
        private ToolStripMenuItem toolStripMenuItemGhost;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Used for the measurement object (formMain.mst) and for ReqDisplayUpdate, so it must be
        /// non-null before Draw or any menu click runs.
        /// </summary>
        private DisplayMain displayMain;    // メインコントロール

        private PcMoniDraw pcMoniDraw = new PcMoniDraw();
        /// <summary>
        /// A value of 0 is passed through as 0 even after the 1.09 scaling in Draw, which keeps the
        /// automatic range.
        /// </summary>
        private double graphXs = 0;    // グラフ時間幅 0＝自動
        private double graphXm = 0;    // グラフ距離幅 0＝自動
        private double graphYKmh = 0;  // グラフ高さ（自動は０）
        private bool enaGhost = true;    // ゴースト表示状態
        /// <summary>
        /// When true, the X axis is built by GetTList and only the Xs menu group can show a check;
        /// when false, GetDList and the Xm group are used.
        /// </summary>
        private bool graphXTime = true;    // グラフが時間か距離か

        public DisplaySprintControl(DisplayMain parent)
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
            this.displayMain = parent;
        }

        /// <summary>
        /// The context menu was created with this.components as its container, so disposing
        /// components also releases the menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picture box is laid out at 200x383, which is the design space that drawChar's scale
        /// transform and digit coordinates assume.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DisplaySprintControl));
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItemGhost = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripMenuItemXsAuto = new ToolStripMenuItem();
            this.toolStripMenuItemXs10 = new ToolStripMenuItem();
            this.toolStripMenuItemXs20 = new ToolStripMenuItem();
            this.toolStripMenuItemXs40 = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripMenuItemXmAuto = new ToolStripMenuItem();
            this.toolStripMenuItemXm50 = new ToolStripMenuItem();
            this.toolStripMenuItemXm100 = new ToolStripMenuItem();
            this.toolStripMenuItemXm200 = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolStripMenuItemYkmhAuto = new ToolStripMenuItem();
            this.toolStripMenuItemYkmh10 = new ToolStripMenuItem();
            this.toolStripMenuItemYkmh20 = new ToolStripMenuItem();
            this.toolStripMenuItemYkmh30 = new ToolStripMenuItem();
            this.toolStripMenuItemYkmh40 = new ToolStripMenuItem();
            this.splitContainer1 = new UserControlSplitContainer();
            this.pictureBoxSprt = new PictureBox();
            this.plotSurface2D_Sprint = new NPlot.Windows.PlotSurface2D();
            this.labelSprt = new Label();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSprt)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemGhost,
                this.toolStripSeparator1,
                this.toolStripMenuItemXsAuto,
                this.toolStripMenuItemXs10,
                this.toolStripMenuItemXs20,
                this.toolStripMenuItemXs40,
                this.toolStripSeparator2,
                this.toolStripMenuItemXmAuto,
                this.toolStripMenuItemXm50,
                this.toolStripMenuItemXm100,
                this.toolStripMenuItemXm200,
                this.toolStripSeparator3,
                this.toolStripMenuItemYkmhAuto,
                this.toolStripMenuItemYkmh10,
                this.toolStripMenuItemYkmh20,
                this.toolStripMenuItemYkmh30,
                this.toolStripMenuItemYkmh40});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(147, 330);
            // 
            // toolStripMenuItemGhost
            // 
            this.toolStripMenuItemGhost.Name = "toolStripMenuItemGhost";
            this.toolStripMenuItemGhost.Size = new Size(146, 22);
            this.toolStripMenuItemGhost.Text = "前走表示";
            this.toolStripMenuItemGhost.Click += new EventHandler(this.toolStripMenuItemGhost_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(143, 6);
            // 
            // toolStripMenuItemXsAuto
            // 
            this.toolStripMenuItemXsAuto.Name = "toolStripMenuItemXsAuto";
            this.toolStripMenuItemXsAuto.Size = new Size(146, 22);
            this.toolStripMenuItemXsAuto.Text = "X : Auto[s]";
            this.toolStripMenuItemXsAuto.Click += new EventHandler(this.toolStripMenuItemXsAuto_Click);
            // 
            // toolStripMenuItemXs10
            // 
            this.toolStripMenuItemXs10.Name = "toolStripMenuItemXs10";
            this.toolStripMenuItemXs10.Size = new Size(146, 22);
            this.toolStripMenuItemXs10.Text = "X : 10s";
            this.toolStripMenuItemXs10.Click += new EventHandler(this.toolStripMenuItemXs10_Click);
            // 
            // toolStripMenuItemXs20
            // 
            this.toolStripMenuItemXs20.Name = "toolStripMenuItemXs20";
            this.toolStripMenuItemXs20.Size = new Size(146, 22);
            this.toolStripMenuItemXs20.Text = "X : 20s";
            this.toolStripMenuItemXs20.Click += new EventHandler(this.toolStripMenuItemXs20_Click);
            // 
            // toolStripMenuItemXs40
            // 
            this.toolStripMenuItemXs40.Name = "toolStripMenuItemXs40";
            this.toolStripMenuItemXs40.Size = new Size(146, 22);
            this.toolStripMenuItemXs40.Text = "X : 40s";
            this.toolStripMenuItemXs40.Click += new EventHandler(this.toolStripMenuItemXs40_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(143, 6);
            // 
            // toolStripMenuItemXmAuto
            // 
            this.toolStripMenuItemXmAuto.Name = "toolStripMenuItemXmAuto";
            this.toolStripMenuItemXmAuto.Size = new Size(146, 22);
            this.toolStripMenuItemXmAuto.Text = "X : Auto[m]";
            this.toolStripMenuItemXmAuto.Click += new EventHandler(this.toolStripMenuItemXmAuto_Click);
            // 
            // toolStripMenuItemXm50
            // 
            this.toolStripMenuItemXm50.Name = "toolStripMenuItemXm50";
            this.toolStripMenuItemXm50.Size = new Size(146, 22);
            this.toolStripMenuItemXm50.Text = "X : 50m";
            this.toolStripMenuItemXm50.Click += new EventHandler(this.toolStripMenuItemXm50_Click);
            // 
            // toolStripMenuItemXm100
            // 
            this.toolStripMenuItemXm100.Name = "toolStripMenuItemXm100";
            this.toolStripMenuItemXm100.Size = new Size(146, 22);
            this.toolStripMenuItemXm100.Text = "X : 100m";
            this.toolStripMenuItemXm100.Click += new EventHandler(this.toolStripMenuItemXm100_Click);
            // 
            // toolStripMenuItemXm200
            // 
            this.toolStripMenuItemXm200.Name = "toolStripMenuItemXm200";
            this.toolStripMenuItemXm200.Size = new Size(146, 22);
            this.toolStripMenuItemXm200.Text = "X : 200m";
            this.toolStripMenuItemXm200.Click += new EventHandler(this.toolStripMenuItemXm200_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(143, 6);
            // 
            // toolStripMenuItemYkmhAuto
            // 
            this.toolStripMenuItemYkmhAuto.Name = "toolStripMenuItemYkmhAuto";
            this.toolStripMenuItemYkmhAuto.Size = new Size(146, 22);
            this.toolStripMenuItemYkmhAuto.Text = "Y : Auto[km/h]";
            this.toolStripMenuItemYkmhAuto.Click += new EventHandler(this.toolStripMenuItemYkmhAuto_Click);
            // 
            // toolStripMenuItemYkmh10
            // 
            this.toolStripMenuItemYkmh10.Name = "toolStripMenuItemYkmh10";
            this.toolStripMenuItemYkmh10.Size = new Size(146, 22);
            this.toolStripMenuItemYkmh10.Text = "Y : 10km/h";
            this.toolStripMenuItemYkmh10.Click += new EventHandler(this.toolStripMenuItemYkmh10_Click);
            // 
            // toolStripMenuItemYkmh20
            // 
            this.toolStripMenuItemYkmh20.Name = "toolStripMenuItemYkmh20";
            this.toolStripMenuItemYkmh20.Size = new Size(146, 22);
            this.toolStripMenuItemYkmh20.Text = "Y : 20km/h";
            this.toolStripMenuItemYkmh20.Click += new EventHandler(this.toolStripMenuItemYkmh20_Click);
            // 
            // toolStripMenuItemYkmh30
            // 
            this.toolStripMenuItemYkmh30.Name = "toolStripMenuItemYkmh30";
            this.toolStripMenuItemYkmh30.Size = new Size(146, 22);
            this.toolStripMenuItemYkmh30.Text = "Y : 30km/h";
            this.toolStripMenuItemYkmh30.Click += new EventHandler(this.toolStripMenuItemYkmh30_Click);
            // 
            // toolStripMenuItemYkmh40
            // 
            this.toolStripMenuItemYkmh40.Name = "toolStripMenuItemYkmh40";
            this.toolStripMenuItemYkmh40.Size = new Size(146, 22);
            this.toolStripMenuItemYkmh40.Text = "Y : 40km/h";
            this.toolStripMenuItemYkmh40.Click += new EventHandler(this.toolStripMenuItemYkmh40_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = Color.LightGray;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.pictureBoxSprt);
            this.splitContainer1.Panel1MinSize = 200;
            this.splitContainer1.Panel2.Controls.Add(this.labelSprt);
            this.splitContainer1.Panel2.Controls.Add(this.plotSurface2D_Sprint);
            this.splitContainer1.Size = new Size(788, 383);
            this.splitContainer1.SplitterDistance = 200;
            this.splitContainer1.TabIndex = 22;
            this.splitContainer1.SplitterMoved += new SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // pictureBoxSprt
            // 
            this.pictureBoxSprt.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.pictureBoxSprt.BackgroundImage = ((Image)(resources.GetObject("pictureBoxSprt.BackgroundImage")));
            this.pictureBoxSprt.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBoxSprt.Location = new Point(0, 0);
            this.pictureBoxSprt.Name = "pictureBoxSprt";
            this.pictureBoxSprt.Size = new Size(200, 383);
            this.pictureBoxSprt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBoxSprt.TabIndex = 28;
            this.pictureBoxSprt.TabStop = false;
            // 
            // plotSurface2D_Sprint
            // 
            this.plotSurface2D_Sprint.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.plotSurface2D_Sprint.AutoScaleAutoGeneratedAxes = false;
            this.plotSurface2D_Sprint.AutoScaleTitle = false;
            this.plotSurface2D_Sprint.BackColor = SystemColors.ControlLightLight;
            this.plotSurface2D_Sprint.DateTimeToolTip = false;
            this.plotSurface2D_Sprint.Legend = null;
            this.plotSurface2D_Sprint.LegendZOrder = -1;
            this.plotSurface2D_Sprint.Location = new Point(15, 17);
            this.plotSurface2D_Sprint.Name = "plotSurface2D_Sprint";
            this.plotSurface2D_Sprint.RightMenu = null;
            this.plotSurface2D_Sprint.ShowCoordinates = true;
            this.plotSurface2D_Sprint.Size = new Size(555, 351);
            this.plotSurface2D_Sprint.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            this.plotSurface2D_Sprint.TabIndex = 27;
            this.plotSurface2D_Sprint.Text = "plotSurface2D2";
            this.plotSurface2D_Sprint.Title = "";
            this.plotSurface2D_Sprint.TitleFont = new Font("Arial", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.plotSurface2D_Sprint.Visible = false;
            this.plotSurface2D_Sprint.XAxis1 = null;
            this.plotSurface2D_Sprint.XAxis2 = null;
            this.plotSurface2D_Sprint.YAxis1 = null;
            this.plotSurface2D_Sprint.YAxis2 = null;
            // 
            // labelSprt
            // 
            this.labelSprt.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelSprt.AutoSize = true;
            this.labelSprt.Location = new Point(3, 0);
            this.labelSprt.Name = "labelSprt";
            this.labelSprt.Size = new Size(35, 12);
            this.labelSprt.TabIndex = 21;
            this.labelSprt.Text = "label1";
            this.labelSprt.Visible = false;
            // 
            // DisplaySprintControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "DisplaySprintControl";
            this.Size = new Size(788, 383);
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSprt)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shared across calls; Draw resets its keepCond from the current setting before each
        /// calculation.
        /// </summary>
        private DataSprint utilSprint = new DataSprint();
        // ムチ加速描画
        public void Draw(Mst.MeasResult[] results, bool blink)
        {
            // Draw needs at least two results: index 0 is the current run and index 1 is the
            // overlay run.
            Mst.ResultSprint main = results[0].resSprint;
            Mst.ResultSprint sub = results[1].resSprint;
            // With no speed samples, a placeholder readout and an empty graph are shown instead of
            // indicators.
            if (main.vNum == 0)
            {
                drawDumData();
                return;
            }

            Mst mst = displayMain.formMain.mst;

            float maxSpd = 0f;
            float maxSpdTime = 0f, maxSpdDist = 0f, maxSpdHoldTime = 0f, maxSpdHoldDist = 0f;
            float[] dList = new float[main.vNum];

            // This must be set before CalcSprintIndicators, which receives it through the helper
            // rather than as an argument.
            utilSprint.keepCond = mst.setting.GetSprintMaxSpeedCnd();
            utilSprint.CalcSprintIndicators(
                out maxSpd,
                out maxSpdTime, out maxSpdDist, out maxSpdHoldTime, out maxSpdHoldDist, dList,
                0.1f, main.v, main.vNum);

            // Times become integer tenths, rounded: 3.46 s gives 34.6, which becomes 35. Distances
            // are truncated instead: 12.9 m gives 12.
            int drawmaxSpdTime = (int)Math.Round(maxSpdTime * 10.0);
            int drawmaxSpdDist = (int)maxSpdDist;
            int drawmaxSpdHoldTime = (int)Math.Round(maxSpdHoldTime * 10.0);
            int drawmaxSpdHoldDist = (int)maxSpdHoldDist;

            // char
            drawChar(
                true, mst.status.sprintMeasuring, maxSpd,
                drawmaxSpdTime, drawmaxSpdDist, drawmaxSpdHoldTime, drawmaxSpdHoldDist, blink);

            // plot
            float[] graphXMain = graphXTime ? GetTList(main.vNum, main.DATA_TIME_TICK) : GetDList(main.vNum, main.v, main.DATA_TIME_TICK);
            float[] graphYMain = GetVList(main.vNum, main.v);
            // The overlay's time axis is built with the main run's tick, not the overlay's own.
            float[] graphXSub = graphXTime ? GetTList(sub.vNum, main.DATA_TIME_TICK) : GetDList(sub.vNum, sub.v, main.DATA_TIME_TICK);
            float[] graphYSub = GetVList(sub.vNum, sub.v);
            // The overlay is drawn only when enabled and when it has samples. Fixed widths get 9%
            // headroom, so a 20 s setting gives a 21.8 s axis.
            pcMoniDraw.PlotGraph(plotSurface2D_Sprint,
                graphYMain, graphXMain,
                enaGhost && sub.vNum > 0, graphYSub, graphXSub,
                maxSpdTime, maxSpdDist, maxSpdHoldTime, maxSpdHoldDist,
                graphXTime, graphXs * 1.09, graphXm * 1.09, graphYKmh);
        }

        /// <summary>
        /// Returns num+1 sample times starting at 0, built by repeated float addition. For example,
        /// num=3 and tick=0.1 give 0, 0.1, 0.2, 0.3. The extra leading point pairs with the 0 that
        /// GetVList prepends, so each curve starts at the origin.
        /// </summary>
        float[] GetTList(int num, float tick)
        {
            float[] List = new float[num + 1];
            try
            {
                float oldTime = 0;
                List[0] = oldTime;
                for (int i = 1; i < List.Length; i++)
                {
                    oldTime += tick;
                    List[i] = oldTime;
                }
            }
            catch
            {
            }
            return List;
        }

        /// <summary>
        /// アルゴ用にノイズを除去したdistanceListをつくる
        /// </summary>
        float[] GetDList(int num, float[] v, float tick)
        {
            float[] dList = new float[num];
            utilSprint.makeDstList(dList, v, num);

            float[] List = new float[num + 1];
            try
            {
                List[0] = 0;
                for (int i = 1; i < List.Length; i++)
                {
                    List[i] = dList[i - 1];
                }
            }
            catch
            {
            }
            return List;
        }

        float[] GetVList(int num, float[] v)
        {
            // If v holds fewer than num values, the index error is caught and the remaining
            // entries stay 0.
            float[] vList = new float[num + 1];
            try
            {
                vList[0] = 0;
                for (int i = 1; i < vList.Length; i++)
                {
                    vList[i] = v[i - 1];
                }
            }
            catch
            {
            }
            return vList;
        }

        /// <summary>
        /// A single point at x=0, y=-1 with the shorter PlotGraph overload gives an empty-looking
        /// graph. The readout is drawn as invalid, with the measuring indicator off.
        /// </summary>
        private void drawDumData()
        {
            float[] xList, yList;
            xList = new float[] { 0 };
            yList = new float[] { -1 };
            this.drawChar(false, false, 0, 0, 0, 0, 0, true);
            this.pcMoniDraw.PlotGraph(this.plotSurface2D_Sprint,
                yList, xList,
                this.graphXTime, this.graphXs * 1.09, this.graphXm * 1.09, this.graphYKmh);
        }

        private void drawChar(bool valid, bool meas_on, float maxSpd, int maxSpdTime, int maxSpdDist, int maxSpdHoldTime, int maxSpdHoldDist, bool blink)
        {
            // Each call draws onto a new bitmap, so readouts from the last frame never remain.
            // The last frame's bitmap is let go first.
            if (pictureBoxSprt.Image != null) pictureBoxSprt.Image.Dispose();
            pictureBoxSprt.Image = new Bitmap(pictureBoxSprt.Width, pictureBoxSprt.Height);
            Graphics g = Graphics.FromImage(pictureBoxSprt.Image);
            // Scales the 200x383 design coordinates to the current box size. For example, a
            // 400x383 box gives factors 2 and 1, so a digit drawn at x=95 lands at pixel 190.
            g.ScaleTransform((float)((double)pictureBoxSprt.Width / 200), (float)((double)pictureBoxSprt.Height / 383));
            pcMoniDraw.DrawMeas(g, meas_on);
            // When blink is false, only the measuring indicator is drawn, so the numbers flash if
            // the caller alternates blink between frames.
            if (blink)
            {
                // Speed is passed as hundredths, truncated: 23.456 gives 2345.
                pcMoniDraw.DrawNum(g, (int)(maxSpd * 100), 2, 2, CharSize.mid, valid, 32, 100);
                pcMoniDraw.DrawNum(g, maxSpdTime, 2, 1, CharSize.small, valid, 95, 203);
                pcMoniDraw.DrawNum(g, maxSpdDist, 3, 0, CharSize.small, valid, 95, 233);
                pcMoniDraw.DrawNum(g, maxSpdHoldTime, 2, 1, CharSize.small, valid, 95, 309);
                pcMoniDraw.DrawNum(g, maxSpdHoldDist, 3, 0, CharSize.small, valid, 95, 340);
            }
            // The Graphics is released here; the bitmap stays owned by the picture box until the
            // next call disposes it.
            g.Dispose();
        }

        /// <summary>
        /// 右クリックメニューを返す
        /// </summary>
        public ContextMenuStrip GetMenu()
        {
            // Fields are only ever set to these literal values, so exact floating-point comparison
            // is enough. Only the X group matching graphXTime can show a check.
            this.toolStripMenuItemGhost.Checked = enaGhost;
            this.toolStripMenuItemXsAuto.Checked = (graphXTime && graphXs == 0.0);
            this.toolStripMenuItemXs10.Checked = (graphXTime && graphXs == 10.0);
            this.toolStripMenuItemXs20.Checked = (graphXTime && graphXs == 20.0);
            this.toolStripMenuItemXs40.Checked = (graphXTime && graphXs == 40.0);
            this.toolStripMenuItemXmAuto.Checked = (!graphXTime && graphXm == 0.0);
            this.toolStripMenuItemXm50.Checked = (!graphXTime && graphXm == 50.0);
            this.toolStripMenuItemXm100.Checked = (!graphXTime && graphXm == 100.0);
            this.toolStripMenuItemXm200.Checked = (!graphXTime && graphXm == 200.0);
            this.toolStripMenuItemYkmhAuto.Checked = (graphYKmh == 0.0);
            this.toolStripMenuItemYkmh10.Checked = (graphYKmh == 10.0);
            this.toolStripMenuItemYkmh20.Checked = (graphYKmh == 20.0);
            this.toolStripMenuItemYkmh30.Checked = (graphYKmh == 30.0);
            this.toolStripMenuItemYkmh40.Checked = (graphYKmh == 40.0);
            return contextMenuStrip1;	// 右クリックメニュー
        }
        private void toolStripMenuItemGhost_Click(object sender, EventArgs e)
        {
            // Toggling does nothing visible until the redraw that ReqDisplayUpdate asks for.
            this.enaGhost = !this.enaGhost;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXsAuto_Click(object sender, EventArgs e)
        {
            // Choosing any time width switches the axis to time but leaves graphXm alone, so
            // switching back to distance restores the last distance width.
            this.graphXs = 0.0;
            this.graphXTime = true;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXs10_Click(object sender, EventArgs e)
        {
            this.graphXs = 10.0;
            this.graphXTime = true;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXs20_Click(object sender, EventArgs e)
        {
            this.graphXs = 20.0;
            this.graphXTime = true;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXs40_Click(object sender, EventArgs e)
        {
            this.graphXs = 40.0;
            this.graphXTime = true;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXmAuto_Click(object sender, EventArgs e)
        {
            // Choosing a distance width switches the X axis to distance, while graphXs keeps its
            // value for a later return to time.
            this.graphXm = 0.0;
            this.graphXTime = false;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXm50_Click(object sender, EventArgs e)
        {
            this.graphXm = 50.0;
            this.graphXTime = false;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXm100_Click(object sender, EventArgs e)
        {
            this.graphXm = 100.0;
            this.graphXTime = false;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemXm200_Click(object sender, EventArgs e)
        {
            this.graphXm = 200.0;
            this.graphXTime = false;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemYkmhAuto_Click(object sender, EventArgs e)
        {
            // The Y height is independent of the X mode and applies to both time and distance
            // graphs.
            this.graphYKmh = 0.0;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemYkmh10_Click(object sender, EventArgs e)
        {
            this.graphYKmh = 10.0;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemYkmh20_Click(object sender, EventArgs e)
        {
            this.graphYKmh = 20.0;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemYkmh30_Click(object sender, EventArgs e)
        {
            this.graphYKmh = 30.0;
            this.displayMain.ReqDisplayUpdate();
        }
        private void toolStripMenuItemYkmh40_Click(object sender, EventArgs e)
        {
            this.graphYKmh = 40.0;
            this.displayMain.ReqDisplayUpdate();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Clearing the active control takes focus off the splitter after it is dragged.
            this.ActiveControl = null;
        }

    }
}
