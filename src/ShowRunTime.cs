using System;
using System.Drawing;
using System.Windows.Forms;
using mli_files;

namespace menu
{
    /// <summary>
    /// Run time of an image sequence on the live image: after start() it writes the time since
    /// the start into the camera's overlay bitmap once a second; the saved frames carry it where
    /// the camera library puts the overlay into the grabbed images.
    /// releaseGraphics() wipes it from the overlay, switchOff() stops it.
    /// </summary>
    [Serializable]
    public class ShowRunTime : Distance
    {
        internal bool isVisible;
        internal bool showSeconds;
        internal bool showMinutes;
        internal bool showHours;
        internal DateTime? startTime;

        [NonSerialized] TIS.Imaging.OverlayBitmap ovb;
        [NonSerialized] Control topLayer;
        [NonSerialized] Timer ticker;
        [NonSerialized] RectangleF lastRect;   // zuletzt beschriebener Bereich im Overlay
        bool refreshrunMeasurements;

        internal ShowRunTime(int x, int y, Form1 mainWnd, TIS.Imaging.OverlayBitmap ovb, Control topLayer, bool refreshrunMeasurements, bool showSeconds, bool showMinutes, bool showHours)
        {
            Points.Add(new PointF(x, y));
            this.ovb = ovb;
            this.topLayer = topLayer;
            this.refreshrunMeasurements = refreshrunMeasurements;
            this.showSeconds = showSeconds;
            this.showMinutes = showMinutes;
            this.showHours = showHours;
            isVisible = false;
            // eigener Stil für die Laufzeit, sonst der allgemeine (Distance())
            if (mainWnd != null && mainWnd.usePrefsForRuntime && mainWnd.prfsRuntime != null)
                mainWnd.prfsRuntime.applyTo(this);
        }

        internal override string Kind { get { return L("Laufzeit", "Run time"); } }

        internal TimeSpan Elapsed { get { return startTime.HasValue ? DateTime.Now - startTime.Value : TimeSpan.Zero; } }

        /// <summary> the elapsed time as "hh:mm:ss" with the chosen parts; the first part holds the whole rest </summary>
        internal string Text
        {
            get
            {
                TimeSpan t = Elapsed;
                long s = (long)t.TotalSeconds;
                System.Collections.Generic.List<string> parts = new System.Collections.Generic.List<string>();
                if (showHours) parts.Add((s / 3600).ToString("00"));
                if (showMinutes) parts.Add((showHours ? (s / 60) % 60 : s / 60).ToString("00"));
                if (showSeconds) parts.Add((showHours || showMinutes ? s % 60 : s).ToString("00"));
                return string.Join(":", parts.ToArray());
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
            if (!isVisible) return;
            drawLabel(g, Text, toScreen(Points[0], zoom));
        }

        /// <summary> starts counting from now and writes the time into the overlay every second </summary>
        internal void start()
        {
            startTime = DateTime.Now;
            isVisible = true;
            if (ticker == null)
            {
                ticker = new Timer();
                ticker.Interval = 1000;
                ticker.Tick += (s, e) => drawToOverlay();
            }
            ticker.Enabled = true;
            drawToOverlay();
        }

        /// <summary> writes the current time into the overlay bitmap (image coordinates) </summary>
        void drawToOverlay()
        {
            if (!isVisible || ovb == null) return;
            try
            {
                Graphics g = ovb.GetGraphics();
                try
                {
                    erase(g);
                    SizeF sz = g.MeasureString(Text, TextFont);
                    lastRect = new RectangleF(Points[0], sz);
                    using (SolidBrush bg = new SolidBrush(UseFontBgColor ? FontBgColor : ovb.DropOutColor))
                        g.FillRectangle(bg, lastRect);
                    using (SolidBrush br = new SolidBrush(FontColor))
                        g.DrawString(Text, TextFont, br, Points[0]);
                }
                finally
                {
                    ovb.ReleaseGraphics(g);
                }
                if (refreshrunMeasurements && topLayer != null) topLayer.Invalidate();
            }
            catch (Exception)
            {
                // ohne Overlay (z. B. Kamera weg) wird nichts geschrieben
            }
        }

        void erase(Graphics g)
        {
            if (lastRect.IsEmpty) return;
            using (SolidBrush br = new SolidBrush(ovb.DropOutColor))
                g.FillRectangle(br, RectangleF.Inflate(lastRect, 1, 1));
            lastRect = RectangleF.Empty;
        }

        /// <summary> wipes the run time from the overlay bitmap </summary>
        internal void releaseGraphics()
        {
            if (ovb == null || lastRect.IsEmpty) return;
            try
            {
                Graphics g = ovb.GetGraphics();
                try { erase(g); }
                finally { ovb.ReleaseGraphics(g); }
            }
            catch (Exception) { }
        }

        /// <summary> stops the run time; it is no longer drawn </summary>
        internal void switchOff()
        {
            isVisible = false;
            if (ticker != null)
            {
                ticker.Enabled = false;
                ticker.Dispose();
                ticker = null;
            }
        }
    }
}
