// Stand-in for the NPlot charting library (not served by any package registry).
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// Anything that can be added to a plot surface.
    /// </summary>
    public abstract class Drawable
    {
        internal Drawable()
        {
        }

        /// <summary>
        /// True for drawables whose data make the surface create or widen its axes.
        /// </summary>
        internal virtual bool UsesAxes
        {
            get { return false; }
        }

        /// <summary>
        /// The data range. Returns false when there are no points; xDateTime tells whether the
        /// abscissas are DateTime values (world values are then DateTime ticks).
        /// </summary>
        internal virtual bool GetRange(out double xMin, out double xMax, out double yMin, out double yMax, out bool xDateTime)
        {
            xMin = xMax = yMin = yMax = 0;
            xDateTime = false;
            return false;
        }

        internal abstract void Draw(Graphics g, AxisMap x, AxisMap y);
    }
}
