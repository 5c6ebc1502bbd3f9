/*
 * Measures an angle from three points. Degrees takes the direction of each leg from the vertex
 * with Atan2, and valueText shows it with one decimal whatever the calibration. draw joins the
 * points with a polyline and marks the angle with an arc at the vertex, then adds handles when
 * selected and the label.
 */
using System;
using System.Drawing;
using menu;

namespace mli_files
{
    /// <summary>
    /// Winkelmessung: three points, the angle lies at the middle point (the vertex) between the
    /// legs to the first and the third point.
    /// </summary>
    [Serializable]
    public class Winkelmessung : moveableObject
    {
        internal Winkelmessung(PointF start) : base(start) { }

        internal override int RequiredPoints { get { return 3; } }

        internal override string Kind { get { return L("Winkelmessung", "Angle"); } }

        /// <summary> the angle in degrees (0..180); 0 while the third point is missing </summary>
        internal double Degrees
        {
            get
            {
                if (Points.Count < 3) return 0;
                PointF v = Points[1], a = Points[0], b = Points[2];
                double a1 = Math.Atan2(a.Y - v.Y, a.X - v.X), a2 = Math.Atan2(b.Y - v.Y, b.X - v.X);
                // The difference can reach 360, so it is folded: legs at 170° and -170° give 340,
                // returned as 20.
                double d = Math.Abs(a1 - a2) * 180.0 / Math.PI;
                return d > 180 ? 360 - d : d;
            }
        }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return Degrees.ToString("0.0") + "°";
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF[] sp = screenPoints(zoom);
            using (Pen pen = makePen())
            {
                if (sp.Length >= 2) g.DrawLines(pen, sp);
                if (sp.Length >= 3)
                {
                    // Winkelbogen am Scheitel
                    PointF v = sp[1];
                    // The arc radius is 20 screen pixels at any zoom.
                    float r = 20;
                    float a1 = (float)(Math.Atan2(sp[0].Y - v.Y, sp[0].X - v.X) * 180 / Math.PI);
                    float a2 = (float)(Math.Atan2(sp[2].Y - v.Y, sp[2].X - v.X) * 180 / Math.PI);
                    // Screen angles run clockwise because y grows downward, as DrawArc expects;
                    // the sweep is wrapped into -180..180 so the arc spans the inner angle, and
                    // below half a degree no arc is drawn.
                    float sweep = a2 - a1;
                    while (sweep > 180) sweep -= 360;
                    while (sweep < -180) sweep += 360;
                    if (Math.Abs(sweep) > 0.5)
                        g.DrawArc(pen, v.X - r, v.Y - r, 2 * r, 2 * r, a1, sweep);
                }
            }
            if (selected) drawHandles(g, zoom);
            if (showValue && sp.Length >= 3)
                drawLabel(g, valueText(umPerPixel, unit), new PointF(sp[1].X + 8, sp[1].Y + 8));
        }
    }
}
