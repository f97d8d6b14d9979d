// Stand-in for the NPlot charting library (not served by any package registry).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NPlot
{
    /// <summary>
    /// One axis of a plot surface: its world range, label and fonts. A surface makes its axes on
    /// the first Add, ranged to the data; until WorldMin or WorldMax is set, later Adds widen
    /// the range to their data. A DateTime axis holds DateTime ticks and shows dates.
    /// </summary>
    public class Axis
    {
        public enum LocalCheckMode
        {
            GlobalPlusLocal
        }

        private double worldMin;
        private double worldMax = 1;
        private bool autoRange;
        private bool dataSeen;
        private double dataMin;
        private double dataMax;

        public Axis()
        {
            Label = "";
            LabelFont = new Font("Arial", 10f);
            TickTextFont = new Font("Arial", 9f);
        }

        public string Label { get; set; }

        public Font LabelFont { get; set; }

        public Font TickTextFont { get; set; }

        public LocalCheckMode LocalCheck { get; set; }

        public double WorldMin
        {
            get { return worldMin; }
            set { worldMin = value; autoRange = false; }
        }

        public double WorldMax
        {
            get { return worldMax; }
            set { worldMax = value; autoRange = false; }
        }

        internal bool IsDateTime { get; private set; }

        /// <summary>
        /// An axis made by the surface, which follows the data until its range is set.
        /// </summary>
        internal static Axis MakeAuto()
        {
            Axis a = new Axis();
            a.autoRange = true;
            return a;
        }

        /// <summary>
        /// Widens an automatic range to [min, max]. A single value gets a margin of 1 either
        /// side; a DateTime range gets half a day either side, so the end bars show whole.
        /// </summary>
        internal void Fit(bool hasData, double min, double max, bool dateTime)
        {
            if (!autoRange)
            {
                return;
            }
            IsDateTime |= dateTime;
            if (hasData)
            {
                dataMin = dataSeen ? Math.Min(dataMin, min) : min;
                dataMax = dataSeen ? Math.Max(dataMax, max) : max;
                dataSeen = true;
            }
            double lo = dataSeen ? dataMin : 0;
            double hi = dataSeen ? dataMax : 0;
            if (IsDateTime)
            {
                if (!dataSeen)
                {
                    lo = hi = DateTime.Today.Ticks;
                }
                lo -= TimeSpan.TicksPerDay / 2;
                hi += TimeSpan.TicksPerDay / 2;
            }
            else if (lo == hi)
            {
                lo -= 1;
                hi += 1;
            }
            worldMin = lo;
            worldMax = hi;
        }

        /// <summary>
        /// Major ticks and their texts for an axis of the given length in pixels.
        /// </summary>
        internal void MakeTicks(Graphics g, float length, bool vertical, List<double> ticks, List<string> texts)
        {
            double min = worldMin;
            double max = worldMax;
            if (!(max > min) || double.IsInfinity(max - min))
            {
                return;
            }
            float room;
            if (vertical)
            {
                room = TickTextFont.GetHeight(g) * 2.5f;
            }
            else
            {
                string sample = IsDateTime ? "0000/00/00" :
                    (Math.Abs(min) > Math.Abs(max) ? min : max).ToString("0.##") + "0";
                room = g.MeasureString(sample, TickTextFont).Width + 20;
            }
            int maxTicks = Math.Max(2, (int)(Math.Abs(length) / room));

            if (IsDateTime)
            {
                min = Math.Max(min, 0);
                max = Math.Min(max, DateTime.MaxValue.Ticks);
                long[] steps =
                {
                    1, 2, 3, 6, 12,
                    24, 48, 120, 240, 480, 1200, 2400, 4800, 12000, 24000, 48000, 120000
                };
                double step = steps[steps.Length - 1] * TimeSpan.TicksPerHour;
                foreach (long hours in steps)
                {
                    if ((max - min) / (hours * TimeSpan.TicksPerHour) <= maxTicks)
                    {
                        step = hours * TimeSpan.TicksPerHour;
                        break;
                    }
                }
                string format = step < TimeSpan.TicksPerDay ? "MM/dd HH:mm" : "yyyy/MM/dd";
                for (double v = Math.Ceiling(min / step) * step; v <= max; v += step)
                {
                    ticks.Add(v);
                    texts.Add(new DateTime((long)v).ToString(format));
                }
            }
            else
            {
                double raw = (max - min) / maxTicks;
                double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double norm = raw / mag;
                double step = (norm <= 1 ? 1 : norm <= 2 ? 2 : norm <= 5 ? 5 : 10) * mag;
                int decimals = Math.Max(0, -(int)Math.Floor(Math.Log10(step) + 1e-9));
                double first = Math.Ceiling(min / step - 1e-9) * step;
                for (int i = 0; i <= 1000; i++)
                {
                    double v = first + i * step;
                    if (v > max + step * 1e-9)
                    {
                        break;
                    }
                    if (Math.Abs(v) < step * 1e-9)
                    {
                        v = 0;
                    }
                    ticks.Add(v);
                    texts.Add(v.ToString("F" + decimals));
                }
            }
        }
    }

    /// <summary>
    /// Where an axis is drawn around the plot area.
    /// </summary>
    internal enum Edge
    {
        Left,
        Right,
        Bottom,
        Top
    }

    /// <summary>
    /// An axis laid out for one paint: world values to pixels, its ticks, and its drawing.
    /// </summary>
    internal sealed class AxisMap
    {
        private const float TickLength = 5;

        internal readonly Axis Axis;
        internal readonly Edge Edge;
        /// <summary>Pixel of WorldMin.</summary>
        internal readonly float Start;
        /// <summary>Pixel of WorldMax.</summary>
        internal readonly float End;
        internal readonly List<double> Ticks = new List<double>();
        internal readonly List<string> Texts = new List<string>();

        internal AxisMap(Graphics g, Axis axis, Edge edge, float start, float end)
        {
            Axis = axis;
            Edge = edge;
            Start = start;
            End = end;
            axis.MakeTicks(g, end - start, Vertical, Ticks, Texts);
        }

        private bool Vertical
        {
            get { return Edge == Edge.Left || Edge == Edge.Right; }
        }

        internal float ToPixel(double v)
        {
            double span = Axis.WorldMax - Axis.WorldMin;
            double p = span == 0 ? Start : Start + (v - Axis.WorldMin) / span * (End - Start);
            return (float)Math.Max(-1e5, Math.Min(1e5, p));
        }

        /// <summary>
        /// Room the axis takes outside the plot area: ticks, tick texts and label.
        /// </summary>
        internal float Depth(Graphics g)
        {
            float depth = TickLength + 3;
            if (Vertical)
            {
                float w = 0;
                foreach (string s in Texts)
                {
                    w = Math.Max(w, g.MeasureString(s, Axis.TickTextFont).Width);
                }
                depth += w;
            }
            else
            {
                depth += Axis.TickTextFont.GetHeight(g);
            }
            if (!string.IsNullOrEmpty(Axis.Label))
            {
                depth += Axis.LabelFont.GetHeight(g) + 4;
            }
            return depth;
        }

        /// <summary>
        /// Pixel where the first tick text of a horizontal axis begins (first) or where the last
        /// one ends; Start or End when there are no ticks.
        /// </summary>
        internal float TextExtent(Graphics g, bool first)
        {
            if (Ticks.Count == 0)
            {
                return first ? Start : End;
            }
            int i = first ? 0 : Ticks.Count - 1;
            float half = g.MeasureString(Texts[i], Axis.TickTextFont).Width / 2;
            return first ? ToPixel(Ticks[i]) - half : ToPixel(Ticks[i]) + half;
        }

        /// <summary>
        /// Static version of the horizontal depth, known before the ticks are laid out.
        /// </summary>
        internal static float HorizontalDepth(Graphics g, Axis axis)
        {
            float depth = TickLength + 3 + axis.TickTextFont.GetHeight(g);
            if (!string.IsNullOrEmpty(axis.Label))
            {
                depth += axis.LabelFont.GetHeight(g) + 4;
            }
            return depth;
        }

        /// <summary>
        /// Draws the axis line at pixel 'at' (x for a vertical axis, y for a horizontal one),
        /// with ticks and texts pointing away from the plot area.
        /// </summary>
        internal void Draw(Graphics g, float at)
        {
            float dir = (Edge == Edge.Left || Edge == Edge.Top) ? -1 : 1;
            float depth = Depth(g);
            using (StringFormat sf = new StringFormat())
            {
                if (Vertical)
                {
                    g.DrawLine(Pens.Black, at, Start, at, End);
                    sf.Alignment = dir < 0 ? StringAlignment.Far : StringAlignment.Near;
                    sf.LineAlignment = StringAlignment.Center;
                    for (int i = 0; i < Ticks.Count; i++)
                    {
                        float p = ToPixel(Ticks[i]);
                        g.DrawLine(Pens.Black, at, p, at + dir * TickLength, p);
                        g.DrawString(Texts[i], Axis.TickTextFont, Brushes.Black, at + dir * (TickLength + 2), p, sf);
                    }
                }
                else
                {
                    g.DrawLine(Pens.Black, Start, at, End, at);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = dir < 0 ? StringAlignment.Far : StringAlignment.Near;
                    for (int i = 0; i < Ticks.Count; i++)
                    {
                        float p = ToPixel(Ticks[i]);
                        g.DrawLine(Pens.Black, p, at, p, at + dir * TickLength);
                        g.DrawString(Texts[i], Axis.TickTextFont, Brushes.Black, p, at + dir * (TickLength + 2), sf);
                    }
                }

                if (string.IsNullOrEmpty(Axis.Label))
                {
                    return;
                }
                float labelHeight = Axis.LabelFont.GetHeight(g);
                float centre = (Start + End) / 2;
                float offset = at + dir * (depth - labelHeight / 2 - 2);
                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                if (Vertical)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(offset, centre);
                    g.RotateTransform(dir < 0 ? -90 : 90);
                    g.DrawString(Axis.Label, Axis.LabelFont, Brushes.Black, 0, 0, sf);
                    g.Restore(state);
                }
                else
                {
                    g.DrawString(Axis.Label, Axis.LabelFont, Brushes.Black, centre, offset, sf);
                }
            }
        }
    }
}
