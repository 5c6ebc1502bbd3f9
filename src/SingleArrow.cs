/*
 * Draws a straight arrow between the first and last point, with the head at the last one.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using mli_files;

namespace menu
{
    /// <summary> Markierungspfeil: an arrow from the first point to the second, the head at the second. </summary>
    [Serializable]
    public class SingleArrow : moveableObject
    {
        internal SingleArrow(PointF start) : base(start) { }

        internal override int RequiredPoints { get { return 2; } }

        internal override string Kind { get { return L("Pfeil", "Arrow"); } }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF a = toScreen(Points[0], zoom), b = toScreen(Points[Points.Count - 1], zoom);
            using (Pen pen = makePen())
            {
                // No head when the ends are under one screen pixel apart.
                if (dist(a, b) >= 1)
                {
                    // The cap scales with pen width, so the factor shrinks for thick lines: width
                    // 2 gives 5, and width 6 or more gives 3.
                    float w = Math.Max(3f, 6f - LineWidth / 2f);
                    pen.CustomEndCap = new AdjustableArrowCap(w, w, true);
                }
                g.DrawLine(pen, a, b);
            }
            if (selected) drawHandles(g, zoom);
        }
    }
}
