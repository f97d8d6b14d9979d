// Stand-in for the NPlot charting library (not served by any package registry).
// NPlot.PlotSurface2D is a namespace here, so that with "using NPlot; using NPlot.Windows;"
// the plain name PlotSurface2D still means the control NPlot.Windows.PlotSurface2D.

namespace NPlot.PlotSurface2D
{
    /// <summary>
    /// Which X axis a drawable is plotted against: Bottom is XAxis1, Top is XAxis2.
    /// </summary>
    public enum XAxisPosition
    {
        Bottom,
        Top
    }

    /// <summary>
    /// Which Y axis a drawable is plotted against: Left is YAxis1, Right is YAxis2.
    /// </summary>
    public enum YAxisPosition
    {
        Left,
        Right
    }
}
