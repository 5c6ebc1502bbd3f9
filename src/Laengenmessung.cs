/*
 * Measures a straight length between the first and last point. It is drawn as a line with cross
 * marks at both ends and labelled with its length, converted with the µm-per-pixel factor. The
 * calibration line reuses drawEndMarks.
 */
using System;
using System.Drawing;
using menu;

namespace mli_files
{
    /// <summary> Längenmessung: a straight line with end marks; its value is its length. </summary>
    [Serializable]
    public class Laengenmessung : moveableObject
    {
        internal Laengenmessung(PointF start) : base(start) { }

        internal override int RequiredPoints { get { return 2; } }

        internal override string Kind { get { return L("Längenmessung", "Length"); } }

        internal double PixelLength { get { return dist(Points[0], Points[Points.Count - 1]); } }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return formatLength(PixelLength, umPerPixel, unit);
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF a = toScreen(Points[0], zoom), b = toScreen(Points[Points.Count - 1], zoom);
            using (Pen pen = makePen())
            {
                g.DrawLine(pen, a, b);
                // The half-length of the marks grows with the line width, so the marks stay
                // visible on thick lines.
                drawEndMarks(g, pen, a, b, 6 + LineWidth);
            }
            if (selected) drawHandles(g, zoom);
            if (showValue)
                drawLabel(g, valueText(umPerPixel, unit), new PointF((a.X + b.X) / 2 + 4, (a.Y + b.Y) / 2 + 4));
        }

        /// <summary> short marks across the line at both ends </summary>
        internal static void drawEndMarks(Graphics g, Pen pen, PointF a, PointF b, float half)
        {
            double len = dist(a, b);
            // Below one pixel the direction of the line is undefined, so no marks are drawn.
            if (len < 1) return;
            // (nx, ny) is the normal (-dy, dx) / len, scaled to half. For example, a horizontal
            // line with half 8 gives (0, 8), so each mark runs from y - 8 to y + 8.
            float nx = (float)(-(b.Y - a.Y) / len * half), ny = (float)((b.X - a.X) / len * half);
            g.DrawLine(pen, a.X - nx, a.Y - ny, a.X + nx, a.Y + ny);
            g.DrawLine(pen, b.X - nx, b.Y - ny, b.X + nx, b.Y + ny);
        }
    }
}
