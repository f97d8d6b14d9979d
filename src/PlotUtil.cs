/*
 * Adds layered NPlot plots to a Windows PlotSurface2D. PointLineAreaPlot draws one series as a
 * faint filled area, a line and point markers. MaxAveMinPlot and MaxAveMinPlot2 bind to a
 * DataTable by column name and draw, for each Date, a bar from max to min plus an average marker.
 * The two differ only in that the second attaches both plots to the right Y axis.
 */
using NPlot;
using System.Data;
using System.Drawing;

namespace MstRecord
{
    public class PlotUtil
    {
        /// <summary>
        /// Same as the labelled overload, with an empty label.
        /// </summary>
        public void PointLineAreaPlot(NPlot.Windows.PlotSurface2D plot2d, object ordinateData, object abscissaData, Color col)
        {
            PointLineAreaPlot(plot2d, ordinateData, abscissaData, col, "");
        }

        public void PointLineAreaPlot(NPlot.Windows.PlotSurface2D plot2d, object ordinateData, object abscissaData, Color col, string label) 
        {
            // Only float arrays are drawn; any other data types add nothing and raise no error.
            if (ordinateData is float[] && abscissaData is float[])
            {
                //f[i]==0を表示したくないので領域を塗りつぶす　(f[i]の下を0で塗りつぶす)
                //
                // Fill in region for a portion of the data. We do this by drawing two lines, one with 0 for the eg. y-axis data, the other with the actual data, and filling in the spaece between the two.

                int size = ((float[])ordinateData).Length;
                float[] zeros = new float[size];
                for (int i = 0; i < size; i++)
                {
                    zeros[i] = 0;
                }


                // This zero line is never added to the surface itself; it only serves as the lower
                // boundary of the fill.
                LinePlot lineZero = new LinePlot();
                lineZero.OrdinateData = zeros;
                lineZero.AbscissaData = abscissaData;
                lineZero.ShowInLegend = false;

                LinePlot lineData = new LinePlot();
                lineData.OrdinateData = ordinateData;
                lineData.AbscissaData = abscissaData;
                // Alpha is 128 for the line and markers but 32 for the fill, so the area is much
                // fainter than the series.
                lineData.Pen = new Pen(Color.FromArgb(128, col), 1f);
                lineData.ShowInLegend = false;

                FilledRegion fillIn = new FilledRegion(lineZero, lineData);
                fillIn.Brush = new SolidBrush(Color.FromArgb(32, col));

                PointPlot pointPlot = new PointPlot();
                // Only the point plot carries the label; the line and fill are hidden from the
                // legend, so each series gets one legend entry.
                pointPlot.Label = label;
                pointPlot.OrdinateData = ordinateData;
                pointPlot.AbscissaData = abscissaData;
                pointPlot.Marker = new Marker(Marker.MarkerType.FilledCircle, 5, Color.FromArgb(128, col));

                plot2d.Add(fillIn);
                plot2d.Add(lineData);
                plot2d.Add(pointPlot);
            }
        }

        public void MaxAveMinPlot(NPlot.Windows.PlotSurface2D plot2d, DataTable dataSource, string name, Color col, int zOrder)
        {
            //横棒グラフ　langの有無判定ができないので複製する Max,Min 
            BarPlot barMaxMin = new BarPlot();
            barMaxMin.DataSource = dataSource;
            // Column names are the prefix plus a lowercase suffix. With name "バット" they become
            // "バットmax" and "バットmin", matching the chartHeaderD keys in DataBatting.
            barMaxMin.OrdinateDataTop = name + "max";
            barMaxMin.OrdinateDataBottom = name + "min";
            barMaxMin.AbscissaData = "Date";
            barMaxMin.BarWidth = 5;
            barMaxMin.BorderPen = new Pen(Color.FromArgb(128, col), 2f);
            // The transparent fill leaves only the border outline to mark the min-to-max range.
            barMaxMin.FillBrush = RectangleBrushes.Solid.Transparent;
            barMaxMin.ShowInLegend = false;
            // zOrder lets the caller stack several series on one surface.
            plot2d.Add(barMaxMin, zOrder);

            //PointPlot Ave
            PointPlot ppAve = new PointPlot();
            ppAve.Label = name;
            ppAve.DataSource = dataSource;
            ppAve.OrdinateData = name + "ave";
            ppAve.AbscissaData = "Date";
            ppAve.Marker = new Marker(Marker.MarkerType.FilledSquare, 5, Color.FromArgb(200, col));
            plot2d.Add(ppAve, zOrder);
        }

        public void MaxAveMinPlot2(NPlot.Windows.PlotSurface2D plot2d, DataTable dataSource, string name, Color col, int zOrder)
        {
            //横棒グラフ　langの有無判定ができないので複製する Max,Min 
            BarPlot barMaxMin = new BarPlot();
            barMaxMin.DataSource = dataSource;
            barMaxMin.OrdinateDataTop = name + "max";
            barMaxMin.OrdinateDataBottom = name + "min";
            barMaxMin.AbscissaData = "Date";
            barMaxMin.BarWidth = 5;
            barMaxMin.BorderPen = new Pen(Color.FromArgb(128, col), 2f);
            barMaxMin.FillBrush = RectangleBrushes.Solid.Transparent;
            barMaxMin.ShowInLegend = false;
            // Bottom X axis and right Y axis, so this series can be drawn against a second scale
            // on the same chart.
            plot2d.Add(barMaxMin, NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Right, zOrder);

            //PointPlot Ave
            PointPlot ppAve = new PointPlot();
            ppAve.Label = name;
            ppAve.DataSource = dataSource;
            ppAve.OrdinateData = name + "ave";
            ppAve.AbscissaData = "Date";
            ppAve.Marker = new Marker(Marker.MarkerType.FilledSquare, 5, Color.FromArgb(200, col));
            plot2d.Add(ppAve, NPlot.PlotSurface2D.XAxisPosition.Bottom, NPlot.PlotSurface2D.YAxisPosition.Right, zOrder);
        }
    }
}
