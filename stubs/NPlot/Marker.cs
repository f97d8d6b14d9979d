// Stand-in for the NPlot charting library (not served by any package registry).
using System.Drawing;

namespace NPlot
{
    /// <summary>
    /// The symbol a PointPlot draws at each point: Size pixels across, filled with Color.
    /// </summary>
    public class Marker
    {
        public enum MarkerType
        {
            FilledCircle,
            FilledSquare
        }

        private readonly MarkerType type;
        private readonly int size;
        private readonly Color color;

        public Marker(MarkerType type, int size, Color color)
        {
            this.type = type;
            this.size = size;
            this.color = color;
        }

        internal void Draw(Graphics g, float x, float y)
        {
            float half = size / 2f;
            using (SolidBrush brush = new SolidBrush(color))
            {
                if (type == MarkerType.FilledCircle)
                {
                    g.FillEllipse(brush, x - half, y - half, size, size);
                }
                else
                {
                    g.FillRectangle(brush, x - half, y - half, size, size);
                }
            }
        }
    }
}
