using System;
using System.Drawing;
using mli_files;

namespace menu
{
    /// <summary>
    /// Stored style of the date/time and run-time stamps (Form1.prfsDateTime, prfsRuntime),
    /// used instead of the general settings when usePrefsForDateTime / usePrefsForRuntime is set.
    /// </summary>
    [Serializable]
    internal class objectValues
    {
        internal Font font = new Font("Arial", 12f, FontStyle.Bold);
        internal Color fontColor = Color.White;
        internal Color fontBgColor = Color.Black;
        internal bool useFontBgColor = true;
        internal Color lineColor = Color.Red;
        internal int lineWidth = 2;
        internal PointF location = new PointF(5, 5);

        /// <summary> keeps the style and position of d </summary>
        internal void store(Distance d)
        {
            font = d.TextFont;
            fontColor = d.FontColor;
            fontBgColor = d.FontBgColor;
            useFontBgColor = d.UseFontBgColor;
            lineColor = d.LineColor;
            lineWidth = d.LineWidth;
            if (d.Points.Count > 0) location = d.Points[0];
        }

        /// <summary> gives d the stored style (not the position) </summary>
        internal void applyTo(Distance d)
        {
            d.setStyle(lineColor, lineWidth, font, fontColor, fontBgColor, useFontBgColor);
        }
    }
}
