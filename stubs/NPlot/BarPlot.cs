// Stand-in for the NPlot charting library (not served by any package registry).
using System;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A bar BarWidth pixels wide from OrdinateDataBottom[i] to OrdinateDataTop[i] at each
    /// AbscissaData[i], filled with FillBrush and outlined with BorderPen.
    /// </summary>
    public class BarPlot : DataPlot
    {
        public BarPlot()
        {
            BarWidth = 5;
            BorderPen = new Pen(Color.Black, 1f);
        }

        public object OrdinateDataTop { get; set; }

        public object OrdinateDataBottom { get; set; }

        public int BarWidth { get; set; }

        public Pen BorderPen { get; set; }

        public Brush FillBrush { get; set; }

        internal override bool GetRange(out double xMin, out double xMax, out double yMin, out double yMax, out bool xDateTime)
        {
            xMin = yMin = double.MaxValue;
            xMax = yMax = double.MinValue;
            xDateTime = IsDateTime(AbscissaData);
            double[] xs = Values(AbscissaData);
            bool top = Widen(xs, Values(OrdinateDataTop), ref xMin, ref xMax, ref yMin, ref yMax);
            bool bottom = Widen(xs, Values(OrdinateDataBottom), ref xMin, ref xMax, ref yMin, ref yMax);
            return top || bottom;
        }

        internal override void Draw(Graphics g, AxisMap x, AxisMap y)
        {
            double[] xs = Values(AbscissaData);
            double[] tops = Values(OrdinateDataTop);
            double[] bottoms = Values(OrdinateDataBottom);
            int n = Math.Min(xs.Length, Math.Min(tops.Length, bottoms.Length));
            for (int i = 0; i < n; i++)
            {
                if (double.IsNaN(xs[i]) || double.IsNaN(tops[i]) || double.IsNaN(bottoms[i]))
                {
                    continue;
                }
                float px = x.ToPixel(xs[i]);
                float py1 = y.ToPixel(tops[i]);
                float py2 = y.ToPixel(bottoms[i]);
                RectangleF r = new RectangleF(px - BarWidth / 2f, Math.Min(py1, py2), BarWidth, Math.Abs(py2 - py1));
                if (FillBrush != null)
                {
                    g.FillRectangle(FillBrush, r);
                }
                if (BorderPen != null)
                {
                    g.DrawRectangle(BorderPen, r.X, r.Y, r.Width, r.Height);
                }
            }
        }

        internal override void DrawSample(Graphics g, float x, float y)
        {
            if (FillBrush != null)
            {
                g.FillRectangle(FillBrush, x - 4, y - 6, 8, 12);
            }
            if (BorderPen != null)
            {
                g.DrawRectangle(BorderPen, x - 4, y - 6, 8, 12);
            }
        }
    }
}
