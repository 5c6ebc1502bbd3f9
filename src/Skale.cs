using System;
using System.Drawing;
using mli_files;

namespace menu
{
    /// <summary>
    /// Maßstab: a scale bar of a fixed length in µm (Form1.BlineLength), drawn with the main
    /// window's bar thickness and colour, optionally with its value and end marks. Its one point
    /// is the left end of the bar (image coordinates). Without a calibration it is not drawn.
    /// </summary>
    [Serializable]
    public class Skale : Distance
    {
        internal double LengthUm = 100;
        internal float Thickness = 5f;
        internal Color BarColor = Color.Black;
        internal bool ShowValue = true;
        internal bool ShowLimits = true;

        [NonSerialized]
        float lastPixelLength;   // Länge in Bildpixeln beim letzten Zeichnen (für hitTest)

        internal Skale(PointF leftEnd)
        {
            Points.Add(leftEnd);
            getGraphics();
        }

        internal override string Kind { get { return L("Maßstab", "Scale bar"); } }

        /// <summary> takes the bar settings (length, thickness, colour, value, end marks) from the main window again </summary>
        internal void getGraphics()
        {
            Form1 mainWnd = mainWindow;
            if (mainWnd == null) return;
            if (mainWnd.BlineLength > 0) LengthUm = mainWnd.BlineLength;
            if (mainWnd.BlineThickness > 0) Thickness = mainWnd.BlineThickness;
            BarColor = mainWnd.BlineColor;
            ShowValue = mainWnd.showScaleValue;
            ShowLimits = mainWnd.showScaleLimits;
        }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            if (unit == Form1.unit_of_length.mm) return (LengthUm / 1000.0).ToString("0.###") + " mm";
            return LengthUm.ToString("0.##") + " µm";
        }

        /// <summary> bar length in image pixels for the calibration; 0 without one </summary>
        internal float pixelLength(double umPerPixel)
        {
            return umPerPixel > 0 ? (float)(LengthUm / umPerPixel) : 0;
        }

        internal override bool hitTest(PointF p, float zoom)
        {
            float tol = HitTolerance / zoom;
            float h = (Thickness + TextFont.GetHeight() + 4) / zoom;
            RectangleF r = new RectangleF(Points[0].X - tol, Points[0].Y - h - tol, lastPixelLength + 2 * tol, h + Thickness / zoom + 2 * tol);
            return lastPixelLength > 0 && r.Contains(p);
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            lastPixelLength = pixelLength(umPerPixel);
            if (lastPixelLength <= 0) return;
            PointF a = toScreen(Points[0], zoom);
            float len = lastPixelLength * zoom;
            using (SolidBrush br = new SolidBrush(BarColor))
                g.FillRectangle(br, a.X, a.Y - Thickness / 2, len, Thickness);
            if (ShowLimits)
                using (Pen pen = new Pen(BarColor, Math.Max(1f, Thickness / 2)))
                {
                    g.DrawLine(pen, a.X, a.Y - 2 * Thickness, a.X, a.Y + 2 * Thickness);
                    g.DrawLine(pen, a.X + len, a.Y - 2 * Thickness, a.X + len, a.Y + 2 * Thickness);
                }
            if (ShowValue && showValue)
            {
                string t = valueText(umPerPixel, unit);
                SizeF sz = g.MeasureString(t, TextFont);
                drawLabel(g, t, new PointF(a.X + (len - sz.Width) / 2, a.Y - 2 * Thickness - sz.Height));
            }
            if (selected)
                using (Pen p = new Pen(LineColor, 1))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(p, a.X - 3, a.Y - 2 * Thickness - TextFont.GetHeight() - 3, len + 6, TextFont.GetHeight() + 4 * Thickness + 6);
                }
        }
    }
}
