/*
 * Measures a closed polygon on the image: PixelArea and PixelPerimeter both close the outline by
 * pairing the last point with the first, valueText formats the two values with the image scale and
 * unit, and draw renders the outline, the handles and a label. hitTest accepts points near the
 * outline or anywhere inside it.
 */
using System;
using System.Drawing;
using menu;

namespace mli_files
{
    /// <summary>
    /// Polygonmessung (Flächenmessung): a closed polygon of any number of points (ended with
    /// finish()); its values are area and perimeter.
    /// </summary>
    [Serializable]
    public class Polygonmessung : moveableObject
    {
        internal Polygonmessung(PointF start) : base(start) { }

        internal override int RequiredPoints { get { return 0; } }

        internal override string Kind { get { return L("Flächenmessung", "Area"); } }

        /// <summary>
        /// Area must be above zero, so three or more collinear points still count as invalid.
        /// </summary>
        internal override bool isValid { get { return Points.Count >= 3 && PixelArea > 0; } }

        /// <summary> area in square pixels (shoelace formula) </summary>
        internal double PixelArea
        {
            get
            {
                double s = 0;
                for (int i = 0; i < Points.Count; i++)
                {
                    // Shoelace terms; for the square (0,0),(2,0),(2,2),(0,2) they are 0, 4, 4, 0,
                    // so s = 8 and the area is 4, whichever way round the points run.
                    PointF a = Points[i], b = Points[(i + 1) % Points.Count];
                    s += (double)a.X * b.Y - (double)b.X * a.Y;
                }
                return Math.Abs(s) / 2;
            }
        }

        /// <summary> perimeter of the closed polygon in pixels </summary>
        internal double PixelPerimeter
        {
            get
            {
                double s = 0;
                if (Points.Count < 2) return 0;
                for (int i = 0; i < Points.Count; i++)
                    s += dist(Points[i], Points[(i + 1) % Points.Count]);
                return s;
            }
        }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return "A = " + formatArea(PixelArea, umPerPixel, unit) + ", U = " + formatLength(PixelPerimeter, umPerPixel, unit);
        }

        internal override bool hitTest(PointF p, float zoom)
        {
            if (base.hitTest(p, zoom)) return true;
            float tol = HitTolerance / zoom;
            // The closing edge from the last point back to the first is checked with the same
            // zoom-scaled tolerance.
            if (Points.Count > 2 && distToSegment(p, Points[Points.Count - 1], Points[0]) <= tol) return true;
            // im Inneren
            bool inside = false;
            for (int i = 0, j = Points.Count - 1; i < Points.Count; j = i++)
            {
                PointF a = Points[i], b = Points[j];
                // Even-odd ray cast to the right of p; the Y-straddle test ensures a.Y differs
                // from b.Y, so the division cannot be by zero.
                if ((a.Y > p.Y) != (b.Y > p.Y) && p.X < (b.X - a.X) * (p.Y - a.Y) / (b.Y - a.Y) + a.X)
                    inside = !inside;
            }
            return inside;
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF[] sp = screenPoints(zoom);
            using (Pen pen = makePen())
            {
                if (sp.Length > 2) g.DrawPolygon(pen, sp);
                else if (sp.Length == 2) g.DrawLines(pen, sp);
            }
            if (selected) drawHandles(g, zoom);
            if (showValue && sp.Length > 2)
            {
                float x = 0, y = 0;
                foreach (PointF p in sp) { x += p.X; y += p.Y; }
                // The label sits at the average of the screen vertices, not at the area centroid.
                drawLabel(g, valueText(umPerPixel, unit), new PointF(x / sp.Length, y / sp.Length));
            }
        }
    }
}
