/*
 * Shows one car measurement as a speed-over-time graph on the NPlot surface and paints two numbers
 * onto the car picture: the last sampled speed and the highest one. Draw is the entry point, and
 * with no samples it falls back to drawDumData, which empties the graph and paints zeros. The menu
 * from GetMenu stores a Y ceiling in graphYKmh, which the next Draw passes to PlotGraph.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MstRecord
{
	public partial class DisplayCarControl : UserControl
	{
		// 描画オフセット
		const int vx = 60;			// vx = v       値の右端
		/// <summary>
		/// These offsets are in the 200x383 layout units that ScaleTransform maps onto the picture
		/// box's real size.
		/// </summary>
		const int vy = 104 + 1;		// vy = v top   値の上端
		const int mx = 60;			// mx = m R     値の右端
		const int my = 211 + 1;		// my = m top   値の上端

		DisplayMain displayMain;
		PcMoniDraw pcMoniDraw = new PcMoniDraw();

		// グラフ用設定
		private Boolean graphXTime = true;
		private double graphXs = 0;			// Graph X Start
		private double graphXm = 60;			// Graph X Maxint
		/// <summary>
		/// 0 means automatic scaling (the Auto menu item); 100, 200 or 400 are the fixed ceilings
		/// chosen from the menu.
		/// </summary>
		private double graphYKmh = 0;			// Graph Kmh Max Value

		public DisplayCarControl(DisplayMain parent)
		{
			InitializeComponent();
			BackColor = Color.Transparent;
			displayMain = parent;
		}

		public void Draw(Mst.ResultCar result,Boolean blink)
		{
			// 未検出動作(last値、Grafhクリア)
			if (result.vNum == 0) {
				drawDumData();
				return;
			}

			// Data Graph
			float[] t = new float[result.v.Length + 1];
			// v holds the vNum samples plus one trailing slot left at 0, while t gets one time per
			// entry of result.v plus one; e.g. with a 5-element result.v, vNum 3 and tick 0.1, t
			// runs 0 to 0.5 in six steps and v is four values ending in 0.
			float[] v = new float[result.vNum + 1];
			float tmp = 0;
			// Starting at 0 means the maximum shown is never below 0.
			float v_max = 0;
			int i;
				for (i = 0; i < t.Length; i++) {
					t[i] = tmp;
					tmp += result.DATA_TIME_TICK;
					if (i < v.Length - 1) {
						v[i] = result.v[i];
						v_max = (v_max < v[i]) ? v[i] : v_max;	// Maxを取得
					}
				}
			pcMoniDraw.PlotGraph(plotSurface2D_Car, v, t, graphXTime, graphXs, graphXm,graphYKmh);

			// bmp draw
			if (pictureBoxCar.Image != null) pictureBoxCar.Image.Dispose();
			pictureBoxCar.Image = new Bitmap(pictureBoxCar.Width, pictureBoxCar.Height);
			Graphics g = Graphics.FromImage(pictureBoxCar.Image);
			// Drawing in 200x383 units then fills whatever size the box has now.
			g.ScaleTransform(pictureBoxCar.Width / 200.0f, pictureBoxCar.Height / 383.0f);

			// v[result.vNum-1] is the last measured sample; the vNum == 0 guard above keeps this
			// index in range.
			pcMoniDraw.DrawNum(g, (int)v[result.vNum-1], 3, 0, CharSize.mid, true, vx, vy);
			pcMoniDraw.DrawNum(g, (int)v_max, 3, 0, CharSize.mid, true, mx, my);

			g.Dispose();
		}

		private void drawDumData(){
			// Plots a single point, -1 at time 0, so no real data shows while the current axis
			// settings still apply.
			pcMoniDraw.PlotGraph(plotSurface2D_Car, new float[] {-1}, new float[] {0}, graphXTime, graphXs, graphXm,graphYKmh);

			// bmp draw
			if (pictureBoxCar.Image != null) pictureBoxCar.Image.Dispose();
			pictureBoxCar.Image = new Bitmap(pictureBoxCar.Width, pictureBoxCar.Height);
			Graphics g = Graphics.FromImage(pictureBoxCar.Image);
			g.ScaleTransform(pictureBoxCar.Width / 200.0f, pictureBoxCar.Height / 383.0f);

			// Zeros are drawn with the flag false, where Draw passes true.
			pcMoniDraw.DrawNum(g, 0, 3, 0, CharSize.mid, false, vx, vy);
			pcMoniDraw.DrawNum(g, 0, 3, 0, CharSize.mid, false, mx, my);

			g.Dispose();
		}

		// 右クリックメニュー ***************************************************************************
		public ContextMenuStrip GetMenu()
		{
			// Ticks the item matching the current ceiling; any other value leaves none ticked.
			toolStripMenuItemYkmhAuto.Checked = (graphYKmh == 0);
			toolStripMenuItemYkmh100.Checked = (graphYKmh == 100);
			toolStripMenuItemYkmh200.Checked = (graphYKmh == 200);
			toolStripMenuItemYkmh400.Checked = (graphYKmh == 400);

			return contextMenuStrip1;
		}
		private void toolStripMenuItemYkmhAuto_Click(object sender, EventArgs e)
		{
			graphYKmh = 0;
			// Only stores the choice; it takes effect on the next Draw, which passes graphYKmh to
			// PlotGraph.
			displayMain.ReqDisplayUpdate();
		}
		private void toolStripMenuItemYkmh100_Click(object sender, EventArgs e)
		{
			graphYKmh = 100;
			displayMain.ReqDisplayUpdate();
		}
		private void toolStripMenuItemYkmh200_Click(object sender, EventArgs e)
		{
			graphYKmh = 200;
			displayMain.ReqDisplayUpdate();
		}
		private void toolStripMenuItemYkmh400_Click(object sender, EventArgs e)
		{
			graphYKmh = 400;
			displayMain.ReqDisplayUpdate();
		}
	}
}
