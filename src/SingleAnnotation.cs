using System;
using System.Drawing;
using menu;

namespace mli_files
{
    /// <summary>
    /// Text on the image; its one point is the top left corner of the text. The text keeps its
    /// size on the screen while the image is zoomed.
    /// </summary>
    [Serializable]
    public class SingleAnnotation : Distance
    {
        internal string Text;

        internal SingleAnnotation(PointF topLeft, string text)
        {
            Points.Add(topLeft);
            Text = text ?? "";
        }

        internal override string Kind { get { return L("Text", "Text"); } }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return Text;
        }

        /// <summary> the text's rectangle in image coordinates </summary>
        internal RectangleF bounds(float zoom)
        {
            SizeF sz = measureText(Text, TextFont);
            return new RectangleF(Points[0].X, Points[0].Y, sz.Width / zoom, sz.Height / zoom);
        }

        internal override bool hitTest(PointF p, float zoom)
        {
            return bounds(zoom).Contains(p);
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF a = toScreen(Points[0], zoom);
            drawLabel(g, Text, a);
            if (selected)
            {
                SizeF sz = g.MeasureString(string.IsNullOrEmpty(Text) ? " " : Text, TextFont);
                using (Pen p = new Pen(LineColor, 1))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(p, a.X - 1, a.Y - 1, sz.Width + 2, sz.Height + 2);
                }
            }
        }
    }
}
