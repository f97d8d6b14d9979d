/*
 * Paints one pitching result as three numbers and a data number over the control's background
 * image, drawing into a new bitmap on each call, scaled from a 788x383 layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MstRecord
{
    public partial class DisplayPitchingControl : UserControl
    {
		DisplayMain displayMain;
		PcMoniDraw pcMoniDraw = new PcMoniDraw();

		public DisplayPitchingControl(DisplayMain parent)
		{
			InitializeComponent();

			BackColor = Color.Transparent;
			displayMain = parent;
		}

		/// <summary>
		/// 画面表示
		/// </summary>
		/// <param name="result">検知結果</param>
		/// <param name="blink">データ有効/無効の点滅制御</param>
		public void Draw(Mst.ResultPitching result,Boolean blink)
		{
			// The previous bitmap is disposed before it is replaced, so repeated calls do not pile
			// up undisposed images.
			if (pictureBoxB1.Image != null) pictureBoxB1.Image.Dispose();
			pictureBoxB1.Image = new Bitmap(pictureBoxB1.Width,pictureBoxB1.Height);
			Graphics g = Graphics.FromImage(pictureBoxB1.Image);
			g.ScaleTransform(pictureBoxB1.Width / 788.0f, pictureBoxB1.Height / 383.0f);

			// When blink is false nothing is drawn, so the new blank bitmap hides the numbers
			// until a later call passes true.
			if (blink)
			{
				pcMoniDraw.DrawDataNum(g, result.no);

				// B1
				pcMoniDraw.DrawNum(g,(int)result.v0, 3, 0, CharSize.large, result.vv0, 310, 18);
				// B2
				pcMoniDraw.DrawNum(g, (int)result.v1, 3, 0, CharSize.large, result.vv1, 310, 146);
				// C
				pcMoniDraw.DrawNum(g,(int)result.d, 3, 0, CharSize.large, result.vd, 310, 276);
			}

			g.Dispose();
		}

		// 右クリックメニュー ***************************************************************************
		public ContextMenuStrip GetMenu()
		{
			// A new empty menu is returned on every call, so this view offers no right-click
			// items.
			return new ContextMenuStrip();
		}
    }
}
