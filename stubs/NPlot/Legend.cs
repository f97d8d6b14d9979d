// Stand-in for the NPlot charting library (not served by any package registry).
using System.Collections.Generic;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A box in the top right corner of the plot area listing the labelled plots that have
    /// ShowInLegend set. A surface draws it when its Legend property is not null.
    /// </summary>
    public class Legend
    {
        internal void Draw(Graphics g, RectangleF plotArea, List<DataPlot> plots, Font font)
        {
            List<DataPlot> shown = new List<DataPlot>();
            float textWidth = 0;
            foreach (DataPlot p in plots)
            {
                if (p.ShowInLegend && p.Label.Length > 0)
                {
                    shown.Add(p);
                    textWidth = System.Math.Max(textWidth, g.MeasureString(p.Label, font).Width);
                }
            }
            if (shown.Count == 0)
            {
                return;
            }
            float line = font.GetHeight(g) + 2;
            RectangleF box = new RectangleF(plotArea.Right - textWidth - 34, plotArea.Top + 6, textWidth + 28, line * shown.Count + 4);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
            for (int i = 0; i < shown.Count; i++)
            {
                float y = box.Top + 2 + line * i;
                shown[i].DrawSample(g, box.Left + 12, y + line / 2);
                g.DrawString(shown[i].Label, font, Brushes.Black, box.Left + 24, y);
            }
        }
    }
}
