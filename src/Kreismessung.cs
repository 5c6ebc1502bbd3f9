/*
 * Measures a circle given by two points, its centre and a point on its rim. The label shows the
 * diameter and area, converted with the µm-per-pixel factor. A click near the rim also selects it,
 * and dragging the centre handle moves the whole circle. Drawing scales both the centre and the
 * radius by the zoom.
 */
using System;
using System.Drawing;
using menu;

namespace mli_files
{
    /// <summary>
    /// Kreismessung: a circle given by its centre (first point) and a point on its rim (second
    /// point); its values are diameter and area.
    /// </summary>
    [Serializable]
    public class Kreismessung : moveableObject
    {
        internal Kreismessung(PointF center) : base(center) { }

        internal override int RequiredPoints { get { return 2; } }

        internal override string Kind { get { return L("Kreismessung", "Circle"); } }

        /// <summary>
        /// The last point lies on the rim, so its distance from the centre is the radius in image
        /// pixels.
        /// </summary>
        internal double Radius { get { return dist(Points[0], Points[Points.Count - 1]); } }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            double r = Radius;
            return "Ø " + formatLength(2 * r, umPerPixel, unit) + ", A = " + formatArea(Math.PI * r * r, umPerPixel, unit);
        }

        internal override bool hitTest(PointF p, float zoom)
        {
            // auf dem Rand, im Mittelpunkt oder auf dem Radius
            float tol = HitTolerance / zoom;
            // The rim is hit when the click's distance from the centre differs from the radius by
            // at most the tolerance. Dividing by zoom keeps that tolerance constant in screen
            // pixels; otherwise the base test decides.
            return Math.Abs(dist(p, Points[0]) - Radius) <= tol || base.hitTest(p, zoom);
        }

        internal override void moveHandle(int idx, PointF p)
        {
            if (idx == 0)
                move(p.X - Points[0].X, p.Y - Points[0].Y);   // Mittelpunkt verschiebt den Kreis
            else
                base.moveHandle(idx, p);
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF c = toScreen(Points[0], zoom), r = toScreen(Points[Points.Count - 1], zoom);
            float rad = (float)(Radius * zoom);
            using (Pen pen = makePen())
            {
                // A circle with a screen radius under one pixel is skipped, while the cross still
                // marks the centre.
                if (rad >= 1) g.DrawEllipse(pen, c.X - rad, c.Y - rad, 2 * rad, 2 * rad);
                g.DrawLine(pen, c.X - 4, c.Y, c.X + 4, c.Y);
                g.DrawLine(pen, c.X, c.Y - 4, c.X, c.Y + 4);
                if (selected) g.DrawLine(pen, c, r);
            }
            if (selected) drawHandles(g, zoom);
            if (showValue)
                drawLabel(g, valueText(umPerPixel, unit), new PointF(c.X + 6, c.Y + 6));
        }
    }
}
