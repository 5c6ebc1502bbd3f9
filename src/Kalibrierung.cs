using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using menu;

namespace mli_files
{
    /// <summary>
    /// Kalibrierung: the line drawn over a known length of a stage micrometer. askFactor() asks
    /// with the Calibrate dialog how many marks ("Striche") of how many µm each the line spans
    /// and gives back the factor in µm per pixel.
    /// </summary>
    [Serializable]
    public class Kalibrierung : moveableObject
    {
        internal Kalibrierung(PointF start) : base(start) { }

        internal override int RequiredPoints { get { return 2; } }

        internal override string Kind { get { return L("Kalibrierung", "Calibration"); } }

        internal double PixelLength { get { return dist(Points[0], Points[Points.Count - 1]); } }

        /// <summary> the calibration line's value is always its length in pixels </summary>
        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return formatLength(PixelLength, 0, unit);
        }

        /// <summary> µm per pixel when the line spans lengthUm; 0 if the line has no length </summary>
        internal double factorFor(double lengthUm)
        {
            double px = PixelLength;
            return px < 1 || lengthUm <= 0 ? 0 : lengthUm / px;
        }

        /// <summary>
        /// Shows the Calibrate dialog (dst: the µm per mark it shows first; on OK it holds the
        /// value entered) and gives back µm per pixel, or 0 if it was cancelled.
        /// </summary>
        internal double askFactor(IWin32Window owner, ref string dst)
        {
            using (Calibrate dlg = new Calibrate(dst))
            {
                if (dlg.ShowDialog(owner) != DialogResult.OK) return 0;
                int striche = Convert.ToInt32(dlg.txtStriche.Text);
                double um = double.Parse(dlg.txtMikrometer.Text, CultureInfo.InvariantCulture);
                dst = dlg.txtMikrometer.Text;
                return factorFor(striche * um);
            }
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            PointF a = toScreen(Points[0], zoom), b = toScreen(Points[Points.Count - 1], zoom);
            using (Pen pen = makePen())
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawLine(pen, a, b);
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                Laengenmessung.drawEndMarks(g, pen, a, b, 8 + LineWidth);
            }
            if (selected) drawHandles(g, zoom);
            if (showValue)
                drawLabel(g, valueText(umPerPixel, unit), new PointF((a.X + b.X) / 2 + 4, (a.Y + b.Y) / 2 + 4));
        }
    }
}
