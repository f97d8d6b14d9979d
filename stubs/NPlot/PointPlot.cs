// Stand-in for the NPlot charting library (not served by any package registry).
using System;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A Marker at each point (AbscissaData[i], OrdinateData[i]).
    /// </summary>
    public class PointPlot : DataPlot
    {
        public PointPlot()
        {
            Marker = new Marker(Marker.MarkerType.FilledCircle, 5, Color.Black);
        }

        public object OrdinateData { get; set; }

        public Marker Marker { get; set; }

        internal override bool GetRange(out double xMin, out double xMax, out double yMin, out double yMax, out bool xDateTime)
        {
            xMin = yMin = double.MaxValue;
            xMax = yMax = double.MinValue;
            xDateTime = IsDateTime(AbscissaData);
            return Widen(Values(AbscissaData), Values(OrdinateData), ref xMin, ref xMax, ref yMin, ref yMax);
        }

        internal override void Draw(Graphics g, AxisMap x, AxisMap y)
        {
            if (Marker == null)
            {
                return;
            }
            double[] xs = Values(AbscissaData);
            double[] ys = Values(OrdinateData);
            int n = Math.Min(xs.Length, ys.Length);
            for (int i = 0; i < n; i++)
            {
                if (!double.IsNaN(xs[i]) && !double.IsNaN(ys[i]))
                {
                    Marker.Draw(g, x.ToPixel(xs[i]), y.ToPixel(ys[i]));
                }
            }
        }

        internal override void DrawSample(Graphics g, float x, float y)
        {
            if (Marker != null)
            {
                Marker.Draw(g, x, y);
            }
        }
    }
}
