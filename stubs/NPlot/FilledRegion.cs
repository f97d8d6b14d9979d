// Stand-in for the NPlot charting library (not served by any package registry).
using System;
using System.Collections.Generic;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// The area between two line plots, filled with Brush.
    /// </summary>
    public class FilledRegion : Drawable
    {
        private readonly LinePlot line1;
        private readonly LinePlot line2;

        public FilledRegion(LinePlot lp1, LinePlot lp2)
        {
            line1 = lp1;
            line2 = lp2;
            Brush = new SolidBrush(Color.LightGray);
        }

        public Brush Brush { get; set; }

        internal override bool UsesAxes
        {
            get { return true; }
        }

        internal override bool GetRange(out double xMin, out double xMax, out double yMin, out double yMax, out bool xDateTime)
        {
            double ax0, ax1, ay0, ay1, bx0, bx1, by0, by1;
            bool aDate, bDate;
            bool a = line1.GetRange(out ax0, out ax1, out ay0, out ay1, out aDate);
            bool b = line2.GetRange(out bx0, out bx1, out by0, out by1, out bDate);
            xMin = Math.Min(ax0, bx0);
            xMax = Math.Max(ax1, bx1);
            yMin = Math.Min(ay0, by0);
            yMax = Math.Max(ay1, by1);
            xDateTime = aDate || bDate;
            return a || b;
        }

        internal override void Draw(Graphics g, AxisMap x, AxisMap y)
        {
            if (Brush == null)
            {
                return;
            }
            // The outline runs along the first line and back along the second.
            List<PointF> outline = new List<PointF>();
            foreach (PointF[] run in line1.Runs(x, y))
            {
                outline.AddRange(run);
            }
            List<PointF> back = new List<PointF>();
            foreach (PointF[] run in line2.Runs(x, y))
            {
                back.AddRange(run);
            }
            back.Reverse();
            outline.AddRange(back);
            if (outline.Count > 2)
            {
                g.FillPolygon(Brush, outline.ToArray());
            }
        }
    }
}
