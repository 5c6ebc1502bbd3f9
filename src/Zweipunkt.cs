/*
 * Measures the straight distance between the first and the last point. PixelLength gives it in
 * image pixels and valueText converts it with formatLength. draw marks each end with a cross,
 * joins them with a dashed line and puts the label beside the midpoint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using menu;

namespace mli_files
{
    /// <summary>
    /// Zweipunktmessung: the distance between two single points, each shown as a cross, joined
    /// by a dashed line.
    /// </summary>
    [Serializable]
    public class Zweipunkt : moveableObject
    {
        internal Zweipunkt(PointF start) : base(start) { }

        internal override int RequiredPoints { get { return 2; } }

        internal override string Kind { get { return L("Zweipunktmessung", "Two-point distance"); } }

        internal double PixelLength { get { return dist(Points[0], Points[Points.Count - 1]); } }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return formatLength(PixelLength, umPerPixel, unit);
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF a = toScreen(Points[0], zoom), b = toScreen(Points[Points.Count - 1], zoom);
            // Cross arms grow with the line width: LineWidth 2 gives arms of 7 pixels to each
            // side.
            float c = 5 + LineWidth;
            using (Pen pen = makePen())
            {
                foreach (PointF p in new[] { a, b })
                {
                    g.DrawLine(pen, p.X - c, p.Y, p.X + c, p.Y);
                    g.DrawLine(pen, p.X, p.Y - c, p.X, p.Y + c);
                }
                // The dashed line is half the marker width, at least 1 pixel.
                using (Pen dash = new Pen(LineColor, Math.Max(1, LineWidth / 2)))
                {
                    dash.DashStyle = DashStyle.Dash;
                    g.DrawLine(dash, a, b);
                }
            }
            if (selected) drawHandles(g, zoom);
            // The label sits 4 pixels right of and below the midpoint.
            if (showValue)
                drawLabel(g, valueText(umPerPixel, unit), new PointF((a.X + b.X) / 2 + 4, (a.Y + b.Y) / 2 + 4));
        }
    }
}
