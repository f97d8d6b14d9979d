// Stand-in for the NPlot charting library (not served by any package registry).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A line through the points (AbscissaData[i], OrdinateData[i]); a NaN value breaks the line.
    /// </summary>
    public class LinePlot : DataPlot
    {
        public LinePlot()
        {
            Pen = new Pen(Color.Black, 1f);
        }

        public object OrdinateData { get; set; }

        public Pen Pen { get; set; }

        internal override bool GetRange(out double xMin, out double xMax, out double yMin, out double yMax, out bool xDateTime)
        {
            xMin = yMin = double.MaxValue;
            xMax = yMax = double.MinValue;
            xDateTime = IsDateTime(AbscissaData);
            return Widen(Values(AbscissaData), Values(OrdinateData), ref xMin, ref xMax, ref yMin, ref yMax);
        }

        /// <summary>
        /// The pixel points of the line, with a null between runs separated by NaN values.
        /// </summary>
        internal List<PointF[]> Runs(AxisMap x, AxisMap y)
        {
            double[] xs = Values(AbscissaData);
            double[] ys = Values(OrdinateData);
            List<PointF[]> runs = new List<PointF[]>();
            List<PointF> run = new List<PointF>();
            int n = Math.Min(xs.Length, ys.Length);
            for (int i = 0; i <= n; i++)
            {
                if (i == n || double.IsNaN(xs[i]) || double.IsNaN(ys[i]))
                {
                    if (run.Count > 0)
                    {
                        runs.Add(run.ToArray());
                        run.Clear();
                    }
                    continue;
                }
                run.Add(new PointF(x.ToPixel(xs[i]), y.ToPixel(ys[i])));
            }
            return runs;
        }

        internal override void Draw(Graphics g, AxisMap x, AxisMap y)
        {
            if (Pen == null)
            {
                return;
            }
            foreach (PointF[] run in Runs(x, y))
            {
                if (run.Length > 1)
                {
                    g.DrawLines(Pen, run);
                }
            }
        }

        internal override void DrawSample(Graphics g, float x, float y)
        {
            if (Pen != null)
            {
                g.DrawLine(Pen, x - 8, y, x + 8, y);
            }
        }
    }
}
