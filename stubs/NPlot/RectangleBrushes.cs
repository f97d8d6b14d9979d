// Stand-in for the NPlot charting library (not served by any package registry).
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// Brushes for filling the bars of a BarPlot.
    /// </summary>
    public static class RectangleBrushes
    {
        public static class Solid
        {
            public static Brush Transparent
            {
                get { return new SolidBrush(Color.Transparent); }
            }
        }
    }
}
