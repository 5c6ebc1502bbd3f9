using System;
using System.Drawing;
using mli_files;

namespace menu
{
    /// <summary>
    /// Zählung: marks set with single clicks, shown as crosses or circles of a diameter in image
    /// pixels; the label shows the (optional) name and the number of marks next to the first mark.
    /// </summary>
    [Serializable]
    public class CountPoints : Distance
    {
        internal bool Circles;            // Kreise statt Kreuze
        internal string Name;             // Name der Zählung, "" ohne Namen
        internal float MarkDiameter = 10; // Durchmesser der Markierungen in Bildpixeln
        internal Color MarkColor = Color.Red;

        internal CountPoints(bool circles, string name)
        {
            Circles = circles;
            Name = name ?? "";
            Form1 mainWnd = mainWindow;
            if (mainWnd != null && mainWnd.PMS != null)
            {
                if (mainWnd.PMS.CountingFont != null) TextFont = mainWnd.PMS.CountingFont;
                if (mainWnd.PMS.MarkDiameter > 0) MarkDiameter = mainWnd.PMS.MarkDiameter;
            }
        }

        internal int Count { get { return Points.Count; } }

        internal override string Kind { get { return Name.Length > 0 ? L("Zählung ", "Counting ") + Name : L("Zählung", "Counting"); } }

        internal void addMark(PointF p)
        {
            Points.Add(p);
        }

        /// <summary> removes the mark at p; false if there is none </summary>
        internal bool removeMark(PointF p, float zoom)
        {
            int i = markAt(p, zoom);
            if (i < 0) return false;
            Points.RemoveAt(i);
            return true;
        }

        /// <summary> index of the mark at p, -1 if none </summary>
        internal int markAt(PointF p, float zoom)
        {
            double tol = Math.Max(MarkDiameter / 2, HitTolerance / zoom);
            for (int i = Points.Count - 1; i >= 0; i--)
                if (dist(p, Points[i]) <= tol) return i;
            return -1;
        }

        internal override bool hitTest(PointF p, float zoom)
        {
            return markAt(p, zoom) >= 0;
        }

        /// <summary> the label: "name: n" or "n" </summary>
        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return Name.Length > 0 ? Name + ": " + Count : Count.ToString();
        }

        /// <summary>
        /// Called after the counting font was changed (oldFont is the font before): a counting
        /// that used the old font takes the new counting font of the settings. The label is drawn
        /// with it at the next draw().
        /// </summary>
        internal void drawNumberOfCountingmarks(bool fontChanged, Font oldFont)
        {
            if (!fontChanged) return;
            Form1 mainWnd = mainWindow;
            if (mainWnd == null || mainWnd.PMS == null || mainWnd.PMS.CountingFont == null) return;
            if (oldFont == null || TextFont == null || TextFont.Equals(oldFont))
                TextFont = mainWnd.PMS.CountingFont;
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            if (Points.Count == 0) return;
            float r = Math.Max(2f, MarkDiameter * zoom / 2);
            using (Pen pen = new Pen(MarkColor, Math.Max(1, LineWidth)))
                foreach (PointF sp in screenPoints(zoom))
                {
                    if (Circles)
                        g.DrawEllipse(pen, sp.X - r, sp.Y - r, 2 * r, 2 * r);
                    else
                    {
                        g.DrawLine(pen, sp.X - r, sp.Y - r, sp.X + r, sp.Y + r);
                        g.DrawLine(pen, sp.X - r, sp.Y + r, sp.X + r, sp.Y - r);
                    }
                }
            PointF first = toScreen(Points[0], zoom);
            if (showValue || selected)
                drawLabel(g, valueText(umPerPixel, unit), new PointF(first.X + r + 2, first.Y - r - TextFont.GetHeight()));
        }
    }
}
