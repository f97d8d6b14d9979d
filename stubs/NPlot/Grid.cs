// Stand-in for the NPlot charting library (not served by any package registry).
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// Grid lines across the plot area at the major ticks of the axes: vertical lines at the X
    /// ticks, horizontal lines at the Y ticks.
    /// </summary>
    public class Grid : Drawable
    {
        public enum GridType
        {
            None,
            Coarse
        }

        public Grid()
        {
            VerticalGridType = GridType.Coarse;
            HorizontalGridType = GridType.Coarse;
            MajorGridPen = new Pen(Color.LightGray, 1f);
        }

        public GridType VerticalGridType { get; set; }

        public GridType HorizontalGridType { get; set; }

        public Pen MajorGridPen { get; set; }

        internal override void Draw(Graphics g, AxisMap x, AxisMap y)
        {
            if (MajorGridPen == null)
            {
                return;
            }
            if (VerticalGridType == GridType.Coarse)
            {
                foreach (double t in x.Ticks)
                {
                    float px = x.ToPixel(t);
                    g.DrawLine(MajorGridPen, px, y.Start, px, y.End);
                }
            }
            if (HorizontalGridType == GridType.Coarse)
            {
                foreach (double t in y.Ticks)
                {
                    float py = y.ToPixel(t);
                    g.DrawLine(MajorGridPen, x.Start, py, x.End, py);
                }
            }
        }
    }
}
