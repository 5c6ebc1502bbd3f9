using System;
using System.Drawing;
using menu;

namespace mli_files
{
    /// <summary>
    /// Date and/or time stamp on the image; its one point is the top left corner of the text.
    /// Without a fixed time (fixedTime, set e.g. when the image is frozen) the current time is
    /// shown at each draw.
    /// </summary>
    [Serializable]
    public class ShowDateTime : Distance
    {
        internal bool showDate;
        internal bool showTime;
        internal DateTime? fixedTime;

        internal ShowDateTime(PointF topLeft, bool showDate, bool showTime)
        {
            Points.Add(topLeft);
            this.showDate = showDate;
            this.showTime = showTime;
            // eigener Stil für Datum und Uhrzeit, sonst der allgemeine (Distance())
            Form1 mainWnd = mainWindow;
            if (mainWnd != null && mainWnd.usePrefsForDateTime && mainWnd.prfsDateTime != null)
                mainWnd.prfsDateTime.applyTo(this);
        }

        internal override string Kind { get { return L("Datum/Uhrzeit", "Date/time"); } }

        internal string Text
        {
            get
            {
                DateTime t = fixedTime ?? DateTime.Now;
                string s = showDate ? t.ToShortDateString() : "";
                if (showTime) s += (s.Length > 0 ? " " : "") + t.ToLongTimeString();
                return s;
            }
        }

        internal override string valueText(double umPerPixel, Form1.unit_of_length unit)
        {
            return Text;
        }

        internal override bool hitTest(PointF p, float zoom)
        {
            SizeF sz = measureText(Text, TextFont);
            return new RectangleF(Points[0].X, Points[0].Y, sz.Width / zoom, sz.Height / zoom).Contains(p);
        }

        internal override void draw(Graphics g, float zoom, double umPerPixel, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            if (!showDate && !showTime) return;
            PointF a = toScreen(Points[0], zoom);
            drawLabel(g, Text, a);
            if (selected)
            {
                SizeF sz = g.MeasureString(Text, TextFont);
                using (Pen p = new Pen(LineColor, 1))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    g.DrawRectangle(p, a.X - 1, a.Y - 1, sz.Width + 2, sz.Height + 2);
                }
            }
        }
    }
}
