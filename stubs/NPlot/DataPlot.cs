// Stand-in for the NPlot charting library (not served by any package registry).
using System;
using System.Collections;
using System.Data;
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// A plot of data given either as arrays (float[] and the like) or as column names of
    /// DataSource, a DataTable. DateTime values are plotted as their ticks.
    /// </summary>
    public abstract class DataPlot : Drawable
    {
        private string label = "";

        internal DataPlot()
        {
            ShowInLegend = true;
        }

        public string Label
        {
            get { return label; }
            set { label = value ?? ""; }
        }

        public bool ShowInLegend { get; set; }

        public object DataSource { get; set; }

        public object AbscissaData { get; set; }

        internal override bool UsesAxes
        {
            get { return true; }
        }

        /// <summary>
        /// The values of an array or of a DataSource column; DBNull and unreadable values are NaN.
        /// </summary>
        internal double[] Values(object data)
        {
            DataTable table = DataSource as DataTable;
            string column = data as string;
            if (column != null)
            {
                if (table == null || !table.Columns.Contains(column))
                {
                    return new double[0];
                }
                double[] col = new double[table.Rows.Count];
                for (int i = 0; i < col.Length; i++)
                {
                    col[i] = ToDouble(table.Rows[i][column]);
                }
                return col;
            }
            IList list = data as IList;
            if (list == null)
            {
                return new double[0];
            }
            double[] values = new double[list.Count];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = ToDouble(list[i]);
            }
            return values;
        }

        /// <summary>
        /// True when the data are DateTime values (a DateTime column or a DateTime array).
        /// </summary>
        internal bool IsDateTime(object data)
        {
            DataTable table = DataSource as DataTable;
            string column = data as string;
            if (column != null)
            {
                return table != null && table.Columns.Contains(column) &&
                    table.Columns[column].DataType == typeof(DateTime);
            }
            return data is DateTime[];
        }

        private static double ToDouble(object o)
        {
            if (o == null || o is DBNull)
            {
                return double.NaN;
            }
            if (o is DateTime)
            {
                return ((DateTime)o).Ticks;
            }
            try
            {
                return Convert.ToDouble(o);
            }
            catch (Exception)
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// Widens a range by the finite values of v, paired with x up to the shorter length.
        /// </summary>
        internal static bool Widen(double[] x, double[] v, ref double xMin, ref double xMax, ref double yMin, ref double yMax)
        {
            bool any = false;
            int n = Math.Min(x.Length, v.Length);
            for (int i = 0; i < n; i++)
            {
                if (double.IsNaN(x[i]) || double.IsNaN(v[i]) || double.IsInfinity(x[i]) || double.IsInfinity(v[i]))
                {
                    continue;
                }
                xMin = Math.Min(xMin, x[i]);
                xMax = Math.Max(xMax, x[i]);
                yMin = Math.Min(yMin, v[i]);
                yMax = Math.Max(yMax, v[i]);
                any = true;
            }
            return any;
        }

        /// <summary>
        /// Draws the small sample shown beside the label in the legend, centred on (x, y).
        /// </summary>
        internal abstract void DrawSample(Graphics g, float x, float y);
    }
}
