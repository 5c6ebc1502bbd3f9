using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using TIS.Imaging;
using mli_files;

namespace menu
{
    public partial class Display : System.Windows.Forms.Form
    {

        #region Fenster

        // Start: die Form wurde geladen
        private void Display_Load(object sender, EventArgs e)
        {
            // Zoom-Menü folgt der Zoom-Combobox des Hauptfensters
            MainWnd.cbxzoom.SelectedIndexChanged -= this.syncZoomMenu;
            // The same handler is removed on the line above, so a repeated Load never subscribes
            // twice and each zoom change runs syncZoomMenu once.
            MainWnd.cbxzoom.SelectedIndexChanged += this.syncZoomMenu;
            // Called by hand so the check marks match the combobox before its first change.
            syncZoomMenu(null, EventArgs.Empty);
            hookMeasureMouse();
            this.icImagingControl2.LocationChanged += new System.EventHandler(this.IC_LocationChanged);
            // -1 makes setCheckedValue take the mark size from PMS or the presets.
            setCheckedValue(-1);
            setLineWidthChecks();
            // Panels are laid out before positioning, because positionImagingControl reads the
            // client size of mainPanel that layoutPanels sets.
            layoutPanels();
            positionImagingControl();
        }

        private void Display_Shown(object sender, EventArgs e)
        {
            // Repeated after Shown, since sizes at Load are not yet final; the full-screen buttons
            // take the main window's size.
            layoutPanels();
            positionImagingControl();
            setButtonSize(MainWnd.btnSize);
        }

        private void Display_Resize(object sender, EventArgs e)
        {
            layoutPanels();
            positionImagingControl();
            refreshRulers();
        }

        // Activated: diese Anzeige wird die aktive des Hauptfensters
        private void Display_Enter(object sender, EventArgs e)
        {
            // Enter can arrive while the form or the main window is gone.
            if (MainWnd == null || IsDisposed)
                return;
            if (MainWnd.MeasureDisplay != this)
                MainWnd.MeasureDisplay = this;
            // Only a valid device becomes the main window's imaging control; an invalid one would
            // replace a working control.
            if (MainWnd.icImagingControl1 != icImagingControl2 && icImagingControl2.DeviceValid)
                MainWnd.icImagingControl1 = icImagingControl2;
        }

        // die Markierungen der Lineale gehören nur zum aktiven Fenster
        private void Display_Deactivate(object sender, EventArgs e)
        {
            removeRulerMarks();
        }

        private void Display_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Das Schließen wird nie abgebrochen: Form1_FormClosing schließt alle Kinder in einer Schleife.
            if (delayStart != null) delayStart.Enabled = false;
            // The timers are stopped so none of their Tick handlers runs on a form that is being
            // closed.
            if (jpegLoader != null) jpegLoader.Enabled = false;
            if (switchOffImagingcontrol != null) switchOffImagingcontrol.Enabled = false;
            // The zoom handler is detached, otherwise the combobox keeps calling syncZoomMenu on
            // the closed display.
            if (MainWnd != null)
                MainWnd.cbxzoom.SelectedIndexChanged -= this.syncZoomMenu;

            // Graphics are released before switchOff, and the field is cleared so no later call
            // reaches the switched-off object.
            if (runTimeAnnot != null)
            {
                runTimeAnnot.releaseGraphics();
                runTimeAnnot.switchOff();
                runTimeAnnot = null;
            }

            if (icImagingControl2.LiveVideoRunning)
                icImagingControl2.ICLiveStop();
        }

        private void Display_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MainWnd == null)
                return;
            // The device is no longer listed as used once its display is closed.
            if (DeviceIdentifier != null && MainWnd.UsedDevices != null && MainWnd.UsedDevices.Contains(icImagingControl2.Device))
                MainWnd.UsedDevices.Remove(icImagingControl2.Device);
            // Eine andere noch offene Anzeige wird die Messanzeige des Hauptfensters
            if (MainWnd.MeasureDisplay == this)
            {
                // The first other open display takes over as measure display; with none left
                // MeasureDisplay still refers to this form.
                foreach (Form child in MainWnd.MdiChildren)
                {
                    if (child != this && child is Display && !child.IsDisposed)
                    {
                        MainWnd.MeasureDisplay = (Display)child;
                        MainWnd.icImagingControl1 = ((Display)child).icImagingControl2;
                        break;
                    }
                }
            }
        }

        private void Display_TextChanged(object sender, EventArgs e)
        {
            // der Titel wird auch im Hauptfenster angezeigt (MDI); hier ist nichts weiter zu tun
        }

        private void Display_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                layoutPanels();
                positionImagingControl();
            }
            else
            {
                removeRulerMarks();
            }
        }

        private void Display_MouseDown(object sender, MouseEventArgs e)
        {
            this.Activate();
        }

        // Timer nach dem Konstruktor: die Form ist gezeigt, die Kamera liefert ihre Liste
        private void delayStartofDisplay(object sender, EventArgs e)
        {
            // Disabled first: the timer is a one-shot start delay and must not tick again.
            delayStart.Enabled = false;
            // die Lineale wie im Menü Ansicht → Lineal (beim Anlegen der Anzeige sind sie verborgen)
            if (!FullScreen)
            {
                bool ruler = MainWnd.linealToolStripMenuItem.Checked;
                topPanel.Visible = ruler;
                leftPanel.Visible = ruler;
            }
            layoutPanels();
            positionImagingControl();

            // The start option is used once and remembered in fullSizeWasStartOption.
            if (firstStartWithFullsize)
            {
                fullSizeWasStartOption = true;
                firstStartWithFullsize = false;
                // Only the measure display switches to full screen; the last combobox entry is
                // Best-Fit.
                if (!FullScreen && MainWnd.MeasureDisplay == this)
                {
                    // nach dem ersten Vollbild bleibt die Anzeige auf Best-Fit
                    MainWnd.cbxzoom.SelectedIndex = MainWnd.cbxzoom.Items.Count - 1;
                    MainWnd.fullSizeManager();
                }
                if (icImagingControl2.makeICVisible && !icImagingControl2.dontMakeICVisible)
                    icImagingControl2.Visible = true;
            }
            refreshRulers();
        }

        // nach dem Ziehen eines Rahmens wird das ImagingControl wieder gezeigt
        private void endSupressImagingControl_Visible(object sender, EventArgs e)
        {
            switchOffImagingcontrol.Enabled = false;
            // The control stays hidden while the ROI selection suppresses it.
            if (icImagingControl2.makeICVisible && !icImagingControl2.dontMakeICVisible && !MainWnd.VisibilitySupressedByROI)
                icImagingControl2.Visible = true;
        }

        // die Bildgröße hat sich geändert (Zoom, Format)
        private void IC_SizeChanged(object sender, EventArgs e)
        {
            positionImagingControl();
            refreshRulers();
        }

        private void tsmiSchliessen_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // die Einträge sind ins Hauptmenü eingefügt; jeder Eintrag hat seinen eigenen Click
        }

        private void tsmiDatei_EnabledChanged(object sender, EventArgs e)
        {
            // Datei-Menü des Kindes folgt dem des Hauptfensters
            if (MainWnd != null && MainWnd.tsmiDatei.Enabled != tsmiDatei.Enabled)
                MainWnd.tsmiDatei.Enabled = tsmiDatei.Enabled;
        }

        #endregion // Fenster


        #region Anordnung der Panels, Lineale

        // Panels ohne Dock werden hier angeordnet: oberes Lineal, linkes Lineal, Bildbereich
        private void layoutPanels()
        {
            // Layout handlers fire during InitializeComponent before the panels exist;
            // isAfterDesigner keeps them out until then.
            if (!isAfterDesigner || IsDisposed)
                return;

            Rectangle client = this.ClientRectangle;
            int top = 0;
            int left = 0;
            int bottom = client.Height;
            int right = client.Width;

            // Docked controls other than the three panels narrow the free rectangle: a tool strip
            // docked on top with bottom at 25 gives top = 25.
            foreach (Control c in this.Controls)
            {
                // The three panels are skipped because they are the ones placed here.
                if (!c.Visible || c == topPanel || c == leftPanel || c == mainPanel)
                    continue;
                switch (c.Dock)
                {
                    case DockStyle.Top: top = Math.Max(top, c.Bottom); break;
                    case DockStyle.Left: left = Math.Max(left, c.Right); break;
                    case DockStyle.Bottom: bottom = Math.Min(bottom, c.Top); break;
                    case DockStyle.Right: right = Math.Min(right, c.Left); break;
                }
            }

            bool rulers = topPanel.Visible && !FullScreen;
            int rulerTop = top;
            // A ruler docked by WinForms is only read; an undocked one is placed here across the
            // free width.
            if (topPanel.Dock == DockStyle.None)
            {
                if (topPanel.Visible)
                {
                    // Width and height never go below 1, so a very small window gives no empty or
                    // negative bounds.
                    topPanel.SetBounds(left, top, Math.Max(1, right - left), topPanel.Height);
                    rulerTop = top + topPanel.Height;
                }
            }
            else if (topPanel.Visible)
                rulerTop = Math.Max(top, topPanel.Bottom);

            int rulerLeft = left;
            if (leftPanel.Dock == DockStyle.None)
            {
                if (leftPanel.Visible)
                {
                    // The left ruler starts below the top ruler, so the corner square belongs to
                    // the row of the top ruler, where btnLineal sits.
                    leftPanel.SetBounds(left, rulerTop, leftPanel.Width, Math.Max(1, bottom - rulerTop));
                    rulerLeft = left + leftPanel.Width;
                }
            }
            else if (leftPanel.Visible)
                rulerLeft = Math.Max(left, leftPanel.Right);

            if (mainPanel.Dock == DockStyle.None)
            {
                // The image area takes the rest, right of the left ruler and below the top ruler.
                mainPanel.SetBounds(rulerLeft, rulerTop, Math.Max(1, right - rulerLeft), Math.Max(1, bottom - rulerTop));
            }

            // der Lineal-Knopf sitzt in der Ecke über dem linken Lineal
            if (btnLineal.Visible && leftPanel.Visible)
                btnLineal.SetBounds(0, 0, Math.Max(8, leftPanel.Width), topPanel.Height);
        }

        // Bild in der Mitte des Bildbereichs, bei größerem Bild mit Bildlaufleisten
        private void positionImagingControl()
        {
            if (!isAfterDesigner || IsDisposed || icImagingControl2 == null)
                return;
            // While the top layer zooms in full screen or by the wheel it places the image itself;
            // recentring here would undo that zoom.
            if (icImagingControl2.TopLayer != null && (icImagingControl2.TopLayer.fsZoomMode || icImagingControl2.TopLayer.doneByWheel))
                return;

            Size area = mainPanel.ClientSize;
            Size ic = icImagingControl2.Size;
            bool tooBig = ic.Width > area.Width || ic.Height > area.Height;

            // Scroll bars are switched before the area is measured again, because turning them on
            // or off changes the client size of the panel by the width of the bars.
            if (!FullScreen && tooBig != mainPanel.AutoScroll)
            {
                mainPanel.AutoScroll = tooBig;
                area = mainPanel.ClientSize;
            }

            if (FullScreen)
            {
                // im Vollbild liegt das Bild zentriert im schwarzen Bildschirm
                Point c = new Point((area.Width - ic.Width) / 2, (area.Height - ic.Height) / 2);
                // The offsets are negative when the image is larger than the screen: a 2560 wide
                // image on a 1920 wide area gets x = -320, so its middle is shown.
                if (icImagingControl2.Location != c)
                    icImagingControl2.Location = c;
                return;
            }

            // Ein kleineres Bild liegt in der Mitte. Ein größeres bleibt, wo es ist (Bildlauf, Zoom
            // um den Mauspunkt), höchstens bis an den Rand; seine Lage wird als Bildlaufposition
            // des Panels gesetzt, damit die Bildlaufleisten jede Stelle des Bildes erreichen.
            Point now = icImagingControl2.Location;
            // Worked example: area 800x600, image 1200x500 at (-300, 0): lx = 0, sx = min(400,
            // 300) = 300, ly = (600 - 500) / 2 = 50, sy = 0, so the image keeps its horizontal
            // scroll and is centred vertically.
            int lx = 0, ly = 0, sx = 0, sy = 0;
            if (ic.Width < area.Width)
                lx = (area.Width - ic.Width) / 2;
            else
                sx = Math.Max(0, Math.Min(ic.Width - area.Width, -now.X));
            if (ic.Height < area.Height)
                ly = (area.Height - ic.Height) / 2;
            else
                sy = Math.Max(0, Math.Min(ic.Height - area.Height, -now.Y));
            Point scroll = mainPanel.AutoScrollPosition;
            // Nothing is set when image and scroll position are already right; setting Location
            // again would raise LocationChanged and queue another check through IC_LocationChanged
            // without end.
            if (now == new Point(lx - sx, ly - sy) && scroll == new Point(-sx, -sy))
                return;
            // The scroll position goes to zero before the image is placed at (lx, ly); setting
            // AutoScrollPosition afterwards moves the child, so the image ends at (lx - sx, ly -
            // sy), which is what the early return above compares against.
            mainPanel.AutoScrollPosition = Point.Empty;
            icImagingControl2.Location = new Point(lx, ly);
            if (sx != 0 || sy != 0)
                mainPanel.AutoScrollPosition = new Point(sx, sy);
        }

        // eine verspätete Meldung des Fenstersystems kann das Bild an eine alte Stelle setzen: danach
        // wird die Lage noch einmal geprüft
        private void IC_LocationChanged(object sender, EventArgs e)
        {
            // The flag folds a burst of location changes into one queued check; BeginInvoke needs
            // a window handle, so nothing is queued before the handle exists.
            if (positioningPending || !IsHandleCreated || IsDisposed)
                return;
            positioningPending = true;
            BeginInvoke((MethodInvoker)delegate
            {
                // The flag is cleared before positioning, because positionImagingControl can move
                // the image again; that move schedules at most one more check, which then ends at
                // the early return.
                positioningPending = false;
                positionImagingControl();
                refreshRulers();
            });
        }

        internal void removeSizeHandlers()
        {
            // The flag keeps each handler subscribed at most once; removing with a new delegate
            // works because delegates compare by target and method.
            if (!sizeHandlersInserted)
                return;
            this.icImagingControl2.LocationChanged -= new System.EventHandler(this.IC_LocationChanged);
            this.icImagingControl2.SizeChanged -= new System.EventHandler(this.IC_SizeChanged);
            this.mainPanel.SizeChanged -= new System.EventHandler(this.mainPanel_SizeChanged);
            this.mainPanel.Resize -= new System.EventHandler(this.mainPanel_Resize);
            sizeHandlersInserted = false;
        }

        internal void insertSizeHandlers()
        {
            if (sizeHandlersInserted)
                return;
            this.icImagingControl2.LocationChanged += new System.EventHandler(this.IC_LocationChanged);
            this.icImagingControl2.SizeChanged += new System.EventHandler(this.IC_SizeChanged);
            this.mainPanel.SizeChanged += new System.EventHandler(this.mainPanel_SizeChanged);
            this.mainPanel.Resize += new System.EventHandler(this.mainPanel_Resize);
            sizeHandlersInserted = true;
        }

        private void mainPanel_Scroll(object sender, ScrollEventArgs e)
        {
            refreshRulers();
        }

        private void mainPanel_BackColorChanged(object sender, EventArgs e)
        {
            transp.BackColor = mainPanel.BackColor;
            icImagingControl2.BackColor = mainPanel.BackColor;
        }

        private void mainPanel_SizeChanged(object sender, EventArgs e)
        {
            // Best-Fit folgt der Größe des Bildbereichs (Fenstergröße, Lineale, Vollbild)
            if (modeBestFit && MainWnd.MeasureDisplay == this && !icImagingControl2.TopLayer.fsZoomMode && mainPanel.ClientSize.Width > 0 && mainPanel.ClientSize.Height > 0)
                MainWnd.setBestFit();
            // Positioned after setBestFit, which can change the image size.
            positionImagingControl();
            // In full screen the button column is centred again for the new height.
            if (FullScreen)
                setButtonSize(MainWnd.btnSize);
            refreshRulers();
        }

        private void mainPanel_Resize(object sender, EventArgs e)
        {
            positionImagingControl();
        }

        private void mainPanel_Paint(object sender, PaintEventArgs e)
        {
            // der graue (im Vollbild schwarze) Hintergrund wird vom Panel selbst gemalt
        }

        private void mainPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // für das Mausrad
            mainPanel.Focus();
        }

        private void mainPanel_MouseUp(object sender, MouseEventArgs e)
        {
        }

        // neben dem Bild: keine Position im Lineal
        private void mainPanel_MouseMove(object sender, MouseEventArgs e)
        {
            removeRulerMarks();
        }

        private void mainPanel_MouseLeave(object sender, EventArgs e)
        {
            removeRulerMarks();
        }

        // Mausrad neben dem Bild: eine Zoomstufe vor oder zurück
        private void mainPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // Mono gibt das Mausrad der Ebene über dem Bild (sie hat den Fokus) zuerst hierher weiter; sie zoomt danach selbst
            if (isAtCalibration || MainWnd.Aufnahme || FullScreen || (!(e is HandledMouseEventArgs) && icImagingControl2.TopLayer.Focused))
                return;
            // With Best-Fit selected (index 17) idx is past last, so the wheel steps from the zoom
            // factor nearest the current one.
            int idx = MainWnd.cbxzoom.SelectedIndex;
            int last = MainWnd.Zoomfactors.Length - 1;
            if (idx < 0 || idx > last)
                idx = nearestZoomIndex(icImagingControl2.LiveDisplayZoomFactor);
            // Wheel up zooms in one step; at the first or last factor the wheel does nothing.
            if (e.Delta > 0 && idx < last)
                setZoomIndex(idx + 1);
            else if (e.Delta < 0 && idx > 0)
                setZoomIndex(idx - 1);
            // Marked handled so the panel does not also scroll by the same wheel turn.
            if (e is HandledMouseEventArgs)
                ((HandledMouseEventArgs)e).Handled = true;
        }

        private void leftPanel_SizeChanged(object sender, EventArgs e)
        {
            leftPanel.Invalidate();
        }

        private void leftPanel_Resize(object sender, EventArgs e)
        {
            leftPanel.Invalidate();
        }

        private void leftPanel_VisibleChanged(object sender, EventArgs e)
        {
            // Showing or hiding a ruler changes the image area.
            layoutPanels();
            positionImagingControl();
        }

        private void topPanel_VisibleChanged(object sender, EventArgs e)
        {
            layoutPanels();
            positionImagingControl();
            showRulerButton();
        }

        // Mausbewegung über dem Bild: Position in beiden Linealen markieren
        private void TopLayer_MouseMove_rulerTopControl(object sender, MouseEventArgs e)
        {
            // Reads as doNotPaintRuler or (both rulers hidden).
            if (doNotPaintRuler || !topPanel.Visible && !leftPanel.Visible)
                return;
            Control src = sender as Control;
            if (src == null || !src.IsHandleCreated)
                return;
            Point screen = src.PointToScreen(e.Location);
            // -2000 stands for "no position"; invalidateRulerMarks and paintRuler skip any value
            // at or below -1000.
            Point inTop = topPanel.IsHandleCreated ? topPanel.PointToClient(screen) : new Point(-2000, 0);
            Point inLeft = leftPanel.IsHandleCreated ? leftPanel.PointToClient(screen) : new Point(0, -2000);
            Point newMark = new Point(inTop.X, inLeft.Y);
            // An unchanged mark needs no repaint.
            if (newMark == strichpoint)
                return;
            // The old strip is invalidated before the mark moves and the new one after it;
            // otherwise the old red line would remain.
            invalidateRulerMarks();
            strichpoint = newMark;
            invalidateRulerMarks();
        }

        private void invalidateRulerMarks()
        {
            if (strichpoint.X > -1000 && topPanel.Visible)
                topPanel.Invalidate(new Rectangle(strichpoint.X - 2, 0, 5, topPanel.Height));
            if (strichpoint.Y > -1000 && leftPanel.Visible)
                leftPanel.Invalidate(new Rectangle(0, strichpoint.Y - 2, leftPanel.Width, 5));
        }

        private void removeRulerMarks()
        {
            // Already cleared: nothing to invalidate.
            if (strichpoint.X == -2000 && strichpoint.Y == -2000)
                return;
            invalidateRulerMarks();
            strichpoint = new Point(-2000, -2000);
        }

        internal void refreshRulers()
        {
            if (!isAfterDesigner || IsDisposed)
                return;
            if (topPanel.Visible) topPanel.Invalidate();
            if (leftPanel.Visible) leftPanel.Invalidate();
        }

        // der Knopf wechselt zwischen kalibrierter Skala und Pixeln; ohne Kalibrierung gibt es nur Pixel
        private void showRulerButton()
        {
            // The button is only useful with a calibration and both rulers shown.
            bool show = currentUmPerPixel() > 0 && topPanel.Visible && leftPanel.Visible;
            if (btnLineal.Visible != show)
                btnLineal.Visible = show;
        }

        private void btnLineal_Click(object sender, EventArgs e)
        {
            // pixelRuler true makes paintRuler use the calibrated unit, false shows pixels.
            pixelRuler = !pixelRuler;
            refreshRulers();
        }

        private void topPanel_Paint(object sender, PaintEventArgs e)
        {
            if (doNotPaintRuler)
                return;
            paintRuler(e.Graphics, topPanel, true);
        }

        private void leftPanel_Paint(object sender, PaintEventArgs e)
        {
            if (doNotPaintRuler)
                return;
            paintRuler(e.Graphics, leftPanel, false);
        }

        /// <summary>
        /// Zeichnet eine Skala von 0 bis zur Bildbreite (-höhe) in der kalibrierten Einheit (µm oder mm,
        /// ohne Kalibrierung in Pixeln), ausgerichtet am Bild, und markiert die Mausposition.
        /// </summary>
        private void paintRuler(Graphics g, Control panel, bool horizontal)
        {
            int length = horizontal ? panel.Width : panel.Height;
            int thick = horizontal ? panel.Height : panel.Width;
            if (length <= 0 || thick <= 0)
                return;

            float zoom = icImagingControl2.LiveDisplayZoomFactor;
            // A zero or NaN zoom would divide by zero below, so Zoom or 1 is used instead.
            if (zoom <= 0 || float.IsNaN(zoom))
                zoom = Zoom > 0 ? Zoom : 1f;

            int imagePixels = horizontal ? icImagingControl2.ImageWidth : icImagingControl2.ImageHeight;
            // Without a known image size it is derived from the control: 960 pixels wide at zoom
            // 1.5 gives 640 image pixels.
            if (imagePixels <= 0)
                imagePixels = (int)((horizontal ? icImagingControl2.Width : icImagingControl2.Height) / zoom);

            // Lage des Bildanfangs im Lineal
            int origin = 0;
            if (icImagingControl2.IsHandleCreated && panel.IsHandleCreated)
            {
                // origin is negative when the image is scrolled left of or above the ruler start.
                Point p = panel.PointToClient(icImagingControl2.PointToScreen(Point.Empty));
                origin = horizontal ? p.X : p.Y;
            }

            // Einheit je Bildpixel
            double umpp = currentUmPerPixel();
            string unit = "px";
            double unitPerPixel = 1.0;
            // Calibrated units are used only when pixelRuler is true; in mm a calibration of 2.5
            // µm per pixel gives 0.0025 mm per pixel.
            if (umpp > 0 && pixelRuler)
            {
                if (MainWnd.PMS != null && MainWnd.PMS.Units == Form1.unit_of_length.mm)
                {
                    unit = "mm";
                    unitPerPixel = umpp / 1000.0;
                }
                else
                {
                    unit = "µm";
                    unitPerPixel = umpp;
                }
            }

            // Worked example: 2.5 µm per pixel at zoom 0.5 gives 5 µm per screen pixel; 80 screen
            // pixels are 400 µm, which niceStep turns into labels every 500 µm.
            double unitPerScreenPx = unitPerPixel / zoom;
            double step = niceStep(unitPerScreenPx * 80.0);   // etwa alle 80 Bildschirmpixel eine Zahl
            double minor = step / 10.0;
            // Minor ticks must be at least 4 screen pixels apart: a tenth of the step first, then
            // a fifth, then a half.
            if (minor / unitPerScreenPx < 4)
                minor = step / 5.0;
            if (minor / unitPerScreenPx < 4)
                minor = step / 2.0;

            double maxValue = imagePixels * unitPerPixel;
            // Values are clipped to the image: nothing left of the image start and nothing past
            // its size, so the scale runs from 0 to the image width or height.
            double startValue = Math.Max(0, -origin * unitPerScreenPx);
            double endValue = Math.Min(maxValue, (length - origin) * unitPerScreenPx);

            using (Pen pen = new Pen(Color.Black))
            using (Font font = new Font("Arial", 7f))
            using (SolidBrush brush = new SolidBrush(Color.Black))
            {
                // Bildbereich hervorheben
                int a = origin;
                // b is where the image ends in the ruler; the light strip between a and b shows
                // the image extent even when it is scrolled partly out of view.
                int b = origin + (int)Math.Round(imagePixels * zoom);
                using (SolidBrush light = new SolidBrush(Color.FromArgb(245, 245, 245)))
                {
                    if (horizontal)
                        g.FillRectangle(light, Math.Max(0, a), 0, Math.Max(0, Math.Min(length, b) - Math.Max(0, a)), thick);
                    else
                        g.FillRectangle(light, 0, Math.Max(0, a), thick, Math.Max(0, Math.Min(length, b) - Math.Max(0, a)));
                }

                // The loop is capped at 5000 ticks, so an extreme zoom or a bad unit value cannot
                // stall painting.
                long first = (long)Math.Ceiling(startValue / minor);
                long last = (long)Math.Floor(endValue / minor);
                // majorEvery is 10, 5 or 2 depending on which minor division was chosen above; at
                // least 1 so the modulo below never divides by zero.
                int majorEvery = (int)Math.Round(step / minor);
                if (majorEvery < 1) majorEvery = 1;
                for (long i = first; i <= last && i - first < 5000; i++)
                {
                    double value = i * minor;
                    int pos = origin + (int)Math.Round(value / unitPerScreenPx);
                    bool major = i % majorEvery == 0;
                    // Half ticks exist only when majorEvery is even: with 10, every fifth minor
                    // tick; with 5 there are none.
                    bool half = !major && majorEvery % 2 == 0 && i % (majorEvery / 2) == 0;
                    // Tick lengths for a ruler 20 pixels thick: 10 for a labelled tick, 6 for a
                    // half tick, 4 for the others.
                    int tick = major ? thick / 2 : (half ? thick / 3 : thick / 5);
                    if (horizontal)
                        g.DrawLine(pen, pos, thick - 1, pos, thick - 1 - tick);
                    else
                        g.DrawLine(pen, thick - 1, pos, thick - 1 - tick, pos);

                    if (major)
                    {
                        string label = formatRulerValue(value, step);
                        if (horizontal)
                            g.DrawString(label, font, brush, pos + 1, 0);
                        else
                        {
                            // Vertical labels are rotated about the tick position; the graphics
                            // state is restored so the following ticks are not drawn rotated.
                            System.Drawing.Drawing2D.GraphicsState st = g.Save();
                            g.TranslateTransform(0, pos - 1);
                            g.RotateTransform(-90);
                            g.DrawString(label, font, brush, 0, 0);
                            g.Restore(st);
                        }
                    }
                }

                // Einheit in die Ecke
                if (horizontal && length > 40)
                {
                    SizeF sz = g.MeasureString(unit, font);
                    g.FillRectangle(new SolidBrush(panel.BackColor), length - sz.Width - 2, 0, sz.Width + 2, sz.Height);
                    g.DrawString(unit, font, Brushes.DarkBlue, length - sz.Width - 1, 0);
                }

                // Mausposition
                int mark = horizontal ? strichpoint.X : strichpoint.Y;
                if (mark > -1000 && mark >= 0 && mark < length)
                {
                    using (Pen red = new Pen(Color.Red, 1))
                    {
                        if (horizontal)
                            g.DrawLine(red, mark, 0, mark, thick);
                        else
                            g.DrawLine(red, 0, mark, thick, mark);
                    }
                }
            }
        }

        /// <summary>
        /// Rounds up to 1, 2 or 5 times a power of ten: 400 gives exp = 100, f = 4, result 500;
        /// 0.037 gives 0.05. Zero, negative, NaN or infinite input gives 1.
        /// </summary>
        private static double niceStep(double rough)
        {
            if (rough <= 0 || double.IsNaN(rough) || double.IsInfinity(rough))
                return 1;
            double exp = Math.Pow(10, Math.Floor(Math.Log10(rough)));
            double f = rough / exp;
            double nice = f <= 1 ? 1 : (f <= 2 ? 2 : (f <= 5 ? 5 : 10));
            return nice * exp;
        }

        private static string formatRulerValue(double value, double step)
        {
            // Decimals follow the step: 0.05 needs ceil(1.30) = 2 decimals, so 0.15 prints as
            // "0.15"; steps of 1 or more print none, and at most 6 are shown.
            int decimals = step >= 1 ? 0 : (int)Math.Ceiling(-Math.Log10(step));
            return Math.Round(value, Math.Min(decimals, 6)).ToString("F" + Math.Min(decimals, 6));
        }

        /// <summary> µm je Bildpixel der aktuellen Kalibrierung, 0 ohne Kalibrierung </summary>
        internal double currentUmPerPixel()
        {
            // Callers take 0 as "not calibrated"; NaN and infinite factors are reported as 0 as
            // well.
            if (usedCalibration == null)
                return 0;
            double f = usedCalibration.MicrometerPerPixel;
            return f > 0 && !double.IsNaN(f) && !double.IsInfinity(f) ? f : 0;
        }

        #endregion // Anordnung der Panels, Lineale


        #region Zoom

        /// <summary>
        /// The position in this array is the combobox index: Form1.Zoomfactors order, and Best-Fit
        /// after them.
        /// </summary>
        private ToolStripMenuItem[] zoomMenuItems()
        {
            // Reihenfolge wie Form1.Zoomfactors, danach Best-Fit (Index 17 der Zoom-Combobox)
            return new ToolStripMenuItem[] {
                tsmi25Prozent, tsmi30Prozent, tsmi40Prozent, tsmi50Prozent, tsmi60Prozent, tsmi70Prozent,
                tsmi80Prozent, tsmi90Prozent, tsmi100Prozent, tsmi110Prozent, tsmi120Prozent, tsmi130Prozent,
                tsmi140Prozent, tsmi150Prozent, tsmi175Prozent, tsm200Prozent, tsmi250Prozent, bestFitToolStripMenuItem };
        }

        private int nearestZoomIndex(float factor)
        {
            // 8 is the 100 % entry of the menu; it is returned when Zoomfactors is empty.
            int best = 8;
            float diff = float.MaxValue;
            for (int i = 0; i < MainWnd.Zoomfactors.Length; i++)
            {
                float d = Math.Abs(MainWnd.Zoomfactors[i] - factor);
                // Strict comparison keeps the first of two equally near factors, the smaller zoom.
                if (d < diff)
                {
                    diff = d;
                    best = i;
                }
            }
            return best;
        }

        // setzt den Zoom über die Combobox des Hauptfensters (dort wird gezoomt)
        private void setZoomIndex(int idx)
        {
            // An index out of range changes no zoom; the check marks are only brought back in line
            // with the combobox.
            if (MainWnd == null || idx < 0 || idx >= MainWnd.cbxzoom.Items.Count)
            {
                syncZoomMenu(null, EventArgs.Empty);
                return;
            }
            // Set only on change, so no extra SelectedIndexChanged is raised; the menu is synced
            // in both cases.
            if (MainWnd.cbxzoom.SelectedIndex != idx)
                MainWnd.cbxzoom.SelectedIndex = idx;
            syncZoomMenu(null, EventArgs.Empty);
        }

        // Häkchen im Zoom-Menü wie in der Combobox
        private void syncZoomMenu(object sender, EventArgs e)
        {
            if (MainWnd == null || IsDisposed)
                return;
            int idx = MainWnd.cbxzoom.SelectedIndex;
            ToolStripMenuItem[] items = zoomMenuItems();
            // With no selection (index -1) every entry is unchecked.
            for (int i = 0; i < items.Length; i++)
            {
                bool check = i == idx;
                if (items[i].Checked != check)
                    items[i].Checked = check;
            }
            refreshRulers();
        }

        private void tsmi25Prozent_Click(object sender, EventArgs e) { setZoomIndex(0); }
        private void tsmi30Prozent_Click(object sender, EventArgs e) { setZoomIndex(1); }
        private void tsmi40Prozent_Click(object sender, EventArgs e) { setZoomIndex(2); }
        private void tsmi50Prozent_Click(object sender, EventArgs e) { setZoomIndex(3); }
        private void tsmi60Prozent_Click(object sender, EventArgs e) { setZoomIndex(4); }
        private void tsmi70Prozent_Click(object sender, EventArgs e) { setZoomIndex(5); }
        private void tsmi80Prozent_Click(object sender, EventArgs e) { setZoomIndex(6); }
        private void tsmi90Prozent_Click(object sender, EventArgs e) { setZoomIndex(7); }
        private void tsmi100Prozent_Click(object sender, EventArgs e) { setZoomIndex(8); }
        private void tsmi110Prozent_Click(object sender, EventArgs e) { setZoomIndex(9); }
        private void tsmi120Prozent_Click(object sender, EventArgs e) { setZoomIndex(10); }
        private void tsmi130Prozent_Click(object sender, EventArgs e) { setZoomIndex(11); }
        private void tsmi140Prozent_Click(object sender, EventArgs e) { setZoomIndex(12); }
        private void tsmi150Prozent_Click(object sender, EventArgs e) { setZoomIndex(13); }
        private void tsmi175Prozent_Click(object sender, EventArgs e) { setZoomIndex(14); }
        private void tsm200Prozent_Click(object sender, EventArgs e) { setZoomIndex(15); }
        private void tsmi250Prozent_Click(object sender, EventArgs e) { setZoomIndex(16); }

        private void bestFitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setZoomIndex(MainWnd.cbxzoom.Items.Count - 1);
        }

        private void tsmiVollbild_Click(object sender, EventArgs e)
        {
            // Full screen is entered only from the window; fullSizeManager is not called again
            // while in full screen.
            if (!FullScreen)
                MainWnd.fullSizeManager();
        }

        // Bildausschnitt (ROI) wie der Knopf des Hauptfensters
        private void TSMI_Bildausschnitt_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtn_StatROI.PerformClick();
        }

        private void TSMI_Bildausschnitt_TextChanged(object sender, EventArgs e)
        {
            // der Text (Auswahl starten / beenden) wird vom Hauptfenster gesetzt
        }

        private void tsmiEinfrieren_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnStandbild.PerformClick();
            // The check is read back from FreezeFrameActive after the click instead of toggled, so
            // it matches the real state.
            tsmiEinfrieren.Checked = icImagingControl2.FreezeFrameActive;
        }

        private void tsmiEinfrieren_EnabledChanged(object sender, EventArgs e)
        {
            // Standbild im Vollbild-Kontextmenü ebenso
        }

        #endregion // Zoom


        #region Vollbild: Leisten und Knöpfe

        /// <summary>
        /// Knöpfe (Aufnahme, Video, Stapel, Rahmen) im Vollbild: quadratisch in btnSize, am rechten
        /// Rand übereinander, senkrecht mittig.
        /// </summary>
        internal void setButtonSize(int btnSize)
        {
            if (!isAfterDesigner || IsDisposed)
                return;
            // Zero or a negative size falls back to 48.
            int size = btnSize > 0 ? btnSize : 48;
            Button[] buttons = new Button[] { btn_Camera, btn_Video, btn_Stack, btn_Frame };
            // The gap is a sixth of the size, at least 4: 60 gives 10, 18 gives 4.
            int gap = Math.Max(4, size / 6);
            int count = 0;
            foreach (Button b in buttons)
            {
                // All four buttons are resized, also hidden ones, so a button that appears later
                // already has the size.
                if (b.Size.Width != size || b.Size.Height != size)
                    b.Size = new Size(size, size);
                if (b.Visible)
                    count++;
            }
            // Three visible buttons of 60 with a gap of 10 need 200 pixels; they are centred on
            // the height of the panel.
            int total = count * size + Math.Max(0, count - 1) * gap;
            // The column sits two gaps left of the right edge.
            int x = Math.Max(0, mainPanel.ClientSize.Width - size - gap * 2);
            int y = Math.Max(0, (mainPanel.ClientSize.Height - total) / 2);
            foreach (Button b in buttons)
            {
                if (!b.Visible)
                    continue;
                b.Location = new Point(x, y);
                // Brought to front so neither the image nor a bar covers the buttons.
                b.BringToFront();
                y += size + gap;
            }
        }

        /// <summary>
        /// Blendet Leisten und Knöpfe des Vollbilds aus. rememberVisibility: der bisherige Zustand wird
        /// für makeAllPanelsAndButtonsVisbleIfPossible gemerkt.
        /// </summary>
        internal void makeAllPanelsAndButtonsInvisible(bool rememberVisibility)
        {
            if (rememberVisibility)
            {
                // Snapshot before hiding; makeAllPanelsAndButtonsVisbleIfPossible reads only
                // btn_Frame from it.
                hiddenFsElements = new List<Control>();
                foreach (Control c in new Control[] { topControlFS, btnControlFS, btmControlFS, btn_Camera, btn_Video, btn_Stack, btn_Frame })
                    if (c.Visible)
                        hiddenFsElements.Add(c);
            }
            topControlFS.Visible = false;
            btnControlFS.Visible = false;
            btmControlFS.Visible = false;
            btn_Camera.Visible = false;
            btn_Video.Visible = false;
            btn_Stack.Visible = false;
            btn_Frame.Visible = false;
        }

        // nach einer Bildfolge im Vollbild: Leisten und Knöpfe wie vorher / wie eingestellt
        internal void makeAllPanelsAndButtonsVisbleIfPossible()
        {
            if (!FullScreen)
                return;
            bool stack = MainWnd.isInStackMode;
            // Top and bottom bars stay hidden while the frame button is shown or a stack is being
            // taken.
            if (MainWnd.topControlVisible && !btn_Frame.Visible && !stack)
                topControlFS.Visible = true;
            if (MainWnd.leftControlVisible && !stack)
                btnControlFS.Visible = true;
            if (MainWnd.bottomControlVisible && !btn_Frame.Visible && !stack)
                btmControlFS.Visible = true;
            if (MainWnd.cameraButtonVisible || stack)
                btn_Camera.Visible = true;
            if (MainWnd.videoButtonVisible && !icImagingControl2.FreezeFrameActive && !stack)
                btn_Video.Visible = true;
            if (stack || imageIsStacked)
                btn_Stack.Visible = true;
            if (hiddenFsElements != null)
            {
                // The frame button comes back only from the snapshot; the list is cleared so a
                // later call without a new snapshot cannot reuse it.
                if (hiddenFsElements.Contains(btn_Frame))
                    btn_Frame.Visible = true;
                hiddenFsElements = null;
            }
            setButtonSize(MainWnd.btnSize);
        }

        private void topControlFS_EnabledChanged(object sender, EventArgs e)
        {
        }

        // die Lage der Leisten wird fürs nächste Vollbild gemerkt
        private void topControlFS_LocationChanged(object sender, EventArgs e)
        {
            // Saved only in full screen and while visible, so moves by layout in the window do not
            // overwrite the position of the next full screen.
            if (FullScreen && topControlFS.Visible)
                MainWnd.topCLoc = topControlFS.Location;
        }

        private void topControlFS_SizeChanged(object sender, EventArgs e)
        {
            keepInside(topControlFS);
        }

        private void topControlFS_VisibleChanged(object sender, EventArgs e)
        {
            if (topControlFS.Visible)
            {
                // Clamped first, then brought in front of the image.
                keepInside(topControlFS);
                topControlFS.BringToFront();
            }
        }

        private void btnControlFS_LocationChanged(object sender, EventArgs e)
        {
            if (FullScreen && btnControlFS.Visible)
                MainWnd.LeftCLoc = btnControlFS.Location;
        }

        private void btnControlFS_SizeChanged(object sender, EventArgs e)
        {
            keepInside(btnControlFS);
        }

        private void btnControlFS_VisibleChanged(object sender, EventArgs e)
        {
            if (btnControlFS.Visible)
            {
                keepInside(btnControlFS);
                btnControlFS.BringToFront();
            }
        }

        private void btmControlFS_Load(object sender, EventArgs e)
        {
        }

        private void btmControlFS_LocationChanged(object sender, EventArgs e)
        {
            if (FullScreen && btmControlFS.Visible)
                MainWnd.BottomCLoc = btmControlFS.Location;
        }

        private void btmControlFS_VisibleChanged(object sender, EventArgs e)
        {
            if (btmControlFS.Visible)
            {
                keepInside(btmControlFS);
                btmControlFS.BringToFront();
            }
        }

        // eine Leiste bleibt ganz im Bildbereich
        private void keepInside(Control c)
        {
            if (!FullScreen || !c.Visible)
                return;
            Size area = mainPanel.ClientSize;
            // A bar of 300 at left 1200 in an area 1280 wide moves to 980; a bar wider than the
            // area goes to 0.
            int x = Math.Max(0, Math.Min(c.Left, area.Width - c.Width));
            int y = Math.Max(0, Math.Min(c.Top, area.Height - c.Height));
            if (x != c.Left || y != c.Top)
                c.Location = new Point(x, y);
        }

        private void btn_Camera_Click(object sender, EventArgs e)
        {
            // Einzelbild speichern wie im Hauptfenster
            MainWnd.tsbtnEinzelbild_speichern.PerformClick();
        }

        private void btn_Camera_MouseDown(object sender, MouseEventArgs e)
        {
            // Orange border while the left button is down; any release sets white again.
            if (e.Button == MouseButtons.Left)
                btn_Camera.FlatAppearance.BorderColor = Color.FromArgb(255, 128, 0);
        }

        private void btn_Camera_MouseUp(object sender, MouseEventArgs e)
        {
            btn_Camera.FlatAppearance.BorderColor = Color.White;
        }

        private void btn_Camera_SizeChanged(object sender, EventArgs e)
        {
        }

        private void btn_Camera_VisibleChanged(object sender, EventArgs e)
        {
            relayoutButtons();
        }

        private void btn_Frame_Click(object sender, EventArgs e)
        {
            // Auswahlrahmen beenden wie der Knopf des Hauptfensters
            MainWnd.tsbtn_StatROI.PerformClick();
        }

        private void btn_Frame_VisibleChanged(object sender, EventArgs e)
        {
            relayoutButtons();
        }

        private void btn_Video_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtn_Videosequenz_speichern.PerformClick();
        }

        private void btn_Video_BackgroundImageChanged(object sender, EventArgs e)
        {
        }

        private void btn_Video_VisibleChanged(object sender, EventArgs e)
        {
            relayoutButtons();
        }

        private void btn_Stack_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnStapel.PerformClick();
        }

        private void btn_Stack_BackgroundImageChanged_1(object sender, EventArgs e)
        {
        }

        private void btn_Stack_VisibleChanged(object sender, EventArgs e)
        {
            relayoutButtons();
        }

        private void relayoutButtons()
        {
            if (FullScreen && MainWnd != null)
                setButtonSize(MainWnd.btnSize);
        }

        // Kontextmenü des Aufnahmeknopfs: nicht während einer Aufnahme
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // No settings menu during a recording.
            if (MainWnd.Aufnahme)
                e.Cancel = true;
        }

        // Aufnahmeknopf: Einstellungen für Einzelbilder
        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // Items are found by name; after a rename in the main window the click silently does
            // nothing.
            clickMainItem("tsmiBilder");
        }

        // Videoknopf: Einstellungen für Videos
        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            clickMainItem("tsmiVideos");
        }

        #endregion // Vollbild


        #region Bearbeiten-Menü

        // die Kameraeinstellungen stehen im Arbeitsbereich des Hauptfensters
        private void tsmiKameraeinstellungen_Click(object sender, EventArgs e)
        {
            if (FullScreen)
                return;
            // Expanding the workspace also sets its menu check so both agree.
            if (MainWnd.SpContainer.Panel1Collapsed)
            {
                MainWnd.SpContainer.Panel1Collapsed = false;
                MainWnd.tsmiArbeitsbereich.Checked = true;
            }
        }

        // Entrauschen: Index der Combobox des Hauptfensters
        private void setDenoise(int idx)
        {
            // An index the combobox lacks, or a disabled combobox, leaves the selection; the
            // checks then mirror the selection the combobox really has.
            if (idx < MainWnd.cbxEntrauschen.Items.Count && MainWnd.cbxEntrauschen.Enabled)
                MainWnd.cbxEntrauschen.SelectedIndex = idx;
            ToolStripMenuItem[] items = new ToolStripMenuItem[] { tsmi0, tsmi2, tsmi4, tsmi8, tsmi16, tsmi32 };
            for (int i = 0; i < items.Length; i++)
                items[i].Checked = i == MainWnd.cbxEntrauschen.SelectedIndex;
        }

        private void tsmi0_Click(object sender, EventArgs e) { setDenoise(0); }
        private void tsmi2_Click(object sender, EventArgs e) { setDenoise(1); }
        private void tsmi4_Click(object sender, EventArgs e) { setDenoise(2); }
        private void tsmi8_Click(object sender, EventArgs e) { setDenoise(3); }
        private void tsmi16_Click(object sender, EventArgs e) { setDenoise(4); }
        private void tsmi32_Click(object sender, EventArgs e) { setDenoise(5); }

        private void tsmiDeshadingStarten_Click(object sender, EventArgs e)
        {
            MainWnd.btnDeshade_Click(sender, e);
        }

        private void tsmiDeshadingDeaktivieren_Click(object sender, EventArgs e)
        {
            MainWnd.btnDeshadeActive_Click(sender, e);
        }

        private void tsmiDynamicEnhancer_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnDynamicEnhancer.PerformClick();
        }

        private void tsmiDynamicEnhancer_VisibleChanged(object sender, EventArgs e)
        {
            // die Sichtbarkeit folgt dem Knopf des Hauptfensters (Konstruktor, Kamerawahl)
        }

        private void tsmiMonochrom_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnMonochromator.PerformClick();
        }

        private void tsmiMonochrom_VisibleChanged(object sender, EventArgs e)
        {
            // die Sichtbarkeit wird bei der Kamerawahl gesetzt (Monochromkamera)
        }

        private void tsmi_BildspiegelHoriz_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtn_HorizontalSpiegel.PerformClick();
        }

        private void tsmi_BildspiegelVert_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtn_VertikalSpiegel.PerformClick();
        }

        private void tsmi_cvdKompensation_Click(object sender, EventArgs e)
        {
            MainWnd.manageCVD();
        }

        private void tsmiHistogramm_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnHistogramm.PerformClick();
        }

        private void tsmiDatenansicht_Click(object sender, EventArgs e)
        {
            clickMainItem("tsbtnDatenansicht");
        }

        private void tsmiAntiAlias_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Compared first so setting the checkbox does not bounce back through its handler.
                if (MainWnd.cbx_Antialiasing.Checked != tsmiAntiAlias.Checked)
                    MainWnd.cbx_Antialiasing.Checked = tsmiAntiAlias.Checked;
            }
            catch { }
        }

        #endregion // Bearbeiten-Menü


        #region Datei-Menü

        private void tsmiKopieren_Click(object sender, EventArgs e)
        {
            Bitmap bmp = currentImageWithOverlay();
            if (bmp == null)
                return;
            try
            {
                // als Bitmap und als PNG (das Format, das auch Mono im eigenen Prozess liefert); die
                // Zwischenablage behält das Bild, es wird daher nicht freigegeben
                MemoryStream png = new MemoryStream();
                // The clipboard keeps the image, so bmp and the stream are not disposed here; with
                // copy set to true the data stays after the program ends.
                bmp.Save(png, ImageFormat.Png);
                // The stream is rewound so a reader of the PNG data starts at the first byte.
                png.Position = 0;
                DataObject data = new DataObject();
                data.SetImage(bmp);
                data.SetData("PNG", false, png);
                Clipboard.SetDataObject(data, true);
            }
            catch
            {
                MessageBox.Show(Res1.M1205, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tsmiAlsJpgKopieren_Click(object sender, EventArgs e)
        {
            Bitmap bmp = currentImageWithOverlay();
            if (bmp == null)
                return;
            try
            {
                MemoryStream ms = new MemoryStream();
                bmp.Save(ms, ImageFormat.Jpeg);
                ms.Position = 0;
                DataObject data = new DataObject();
                data.SetData("JFIF", false, ms);
                // The image on the clipboard is decoded from the JPEG stream, so it shows the JPEG
                // compression; the stream stays open because an image from FromStream needs it.
                data.SetImage(Image.FromStream(ms));
                Clipboard.SetDataObject(data, true);
            }
            catch
            {
                MessageBox.Show(Res1.M1205, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // bmp can be disposed here, unlike in tsmiKopieren_Click, because the clipboard
                // holds the image decoded from the stream, not bmp.
                bmp.Dispose();
            }
        }

        // das angezeigte Bild mit allen Messungen, Zählungen und Beschriftungen
        private Bitmap currentImageWithOverlay()
        {
            return MainWnd.imageForSaving(true);
        }

        private void tsmiAlsJpegSpeichern_Click(object sender, EventArgs e)
        {
            MainWnd.saveMLIasJPG();
        }

        private void tsmiAlsBitmapSpeichern_Click(object sender, EventArgs e)
        {
            MainWnd.saveMLIasBMP();
        }

        private void tsmiAlsTiffSpeichern_Click(object sender, EventArgs e)
        {
            MainWnd.saveMLIasTIF();
        }

        private void tsmiBildSpeichern_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnEinzelbild_speichern.PerformClick();
        }

        private void tsmiBildSpeichern_EnabledChanged(object sender, EventArgs e)
        {
            // der Aufnahmeknopf des Vollbilds speichert ebenso
            try
            {
                btn_Camera.Enabled = tsmiBildSpeichern.Enabled;
            }
            catch { }
        }

        private void tsmiVideo_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtn_Videosequenz_speichern.PerformClick();
        }

        private void tsmiVideo_EnabledChanged(object sender, EventArgs e)
        {
            try
            {
                btn_Video.Enabled = tsmiVideo.Enabled;
            }
            catch { }
        }

        // Bildfolge
        private void tsbtnStack_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnStack.PerformClick();
        }

        private void tsmiBilderstapel_Click(object sender, EventArgs e)
        {
            MainWnd.tsbtnStapel.PerformClick();
        }

        private void tsmiBilderstapel_VisibleChanged(object sender, EventArgs e)
        {
            // die Sichtbarkeit folgt dem Stapel-Knopf des Hauptfensters
        }

        private void tsmiMli_oeffnen_Click(object sender, EventArgs e)
        {
            manageMLIOpener();
        }

        private void tsmiMli_oeffnen_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void tsmiZuletztGeoeffneteMlis_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void bildImportierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            imageLoader();
        }

        private void bildImportierenToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
        }

        // Liste der zuletzt geöffneten MLI-Dateien im Menü
        internal void refreshLastOpenedMlis()
        {
            try
            {
                tsmiZuletztGeoeffneteMlis.DropDownItems.Clear();
                if (MainWnd.lastOpenedFiles != null)
                {
                    foreach (string file in MainWnd.lastOpenedFiles)
                    {
                        // Empty entries of the list get no menu item.
                        if (string.IsNullOrEmpty(file))
                            continue;
                        ToolStripMenuItem item = new ToolStripMenuItem(file);
                        // The path is kept in Tag and read back in lastOpenedMli_Click.
                        item.Tag = file;
                        item.Click += new EventHandler(this.lastOpenedMli_Click);
                        tsmiZuletztGeoeffneteMlis.DropDownItems.Add(item);
                    }
                }
                // The submenu is disabled while the list is empty.
                tsmiZuletztGeoeffneteMlis.Enabled = tsmiZuletztGeoeffneteMlis.DropDownItems.Count > 0;
            }
            catch { }
        }

        private void lastOpenedMli_Click(object sender, EventArgs e)
        {
            string file = (string)((ToolStripMenuItem)sender).Tag;
            // A file that no longer exists is dropped from the list and the menu is rebuilt.
            if (!File.Exists(file))
            {
                MainWnd.lastOpenedFiles.Remove(file);
                refreshLastOpenedMlis();
                return;
            }
            openMli(file);
        }

        // Öffnen einer MLI-Datei (Bild mit Messungen)
        internal void manageMLIOpener()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Res1.M1206;
                // Starts in the folder of the open MLI file, otherwise in the image folder of the
                // presets; a missing folder falls back to the documents folder.
                string dir = openFile != null ? Path.GetDirectoryName(openFile) : MainWnd.usedImageOptions.Verzeichnis;
                ofd.InitialDirectory = !string.IsNullOrEmpty(dir) && Directory.Exists(dir) ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                openMli(ofd.FileName);
            }
        }

        /// <summary>
        /// Öffnet eine MLI-Datei: ihr Bild wird zum Standbild, Kalibrierung, Messungen, Zählungen
        /// und Beschriftungen sind wieder bearbeitbar; die Datei kommt an den Anfang der Liste der
        /// zuletzt geöffneten.
        /// </summary>
        internal void openMli(string file)
        {
            mli m;
            Bitmap picture;
            // eine geänderte, schon offene MLI-Datei zuerst sichern
            if (!leaveStillImage())
                return;
            try
            {
                // A file without a readable preview is rejected before the full load; both
                // failures end in the same message.
                if (mli.loadPreview(file) == null)
                    throw new InvalidDataException();
                m = mli.load(file);
                picture = m.getImage();
            }
            catch (Exception)
            {
                MessageBox.Show(Res1.M1201 + file, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Only the first MLI file in a row stores the live calibration; opening a second one
            // while in MLI mode keeps the calibration of the live image, not that of the first
            // file.
            if (!MLIMode)
                calibrationBeforeMli = usedCalibration;
            // Drawings and countings are cleared before the still image is shown and before
            // restoreTo, so the drawings of the file are not erased afterwards.
            removeAllDrawings(true, true);
            removeAllCountings();
            impImage = null;
            imageIsStacked = false;
            showStillImage(picture, false, true);
            m.restoreTo(this);
            MLIMode = true;
            MLIWasChanged = false;
            openFile = file;
            fileToReplace = file;
            // The snapshot is taken after restoreTo, so leaveStillImage measures changes against
            // the state of the file as loaded.
            mliState = drawingsState();

            // die Knöpfe für den Export erscheinen
            MainWnd.tsbtnBMP.Visible = true;
            MainWnd.tsbtnJPG.Visible = true;
            MainWnd.tsbtnTIF.Visible = true;
            btmControlFS.makeButtonsVisible();
            MainWnd.tsbtnMonochromator.Visible = false;
            tsmiAlsBitmapSpeichern.Visible = true;
            tsmiAlsJpegSpeichern.Visible = true;
            tsmiAlsTiffSpeichern.Visible = true;

            List<string> recent = MainWnd.lastOpenedFiles;
            // Duplicates are removed case-insensitively before the file goes to the front; the
            // list keeps at most 6 entries, so reopening the third entry moves it to position one
            // and nothing drops out.
            recent.RemoveAll(f => string.Equals(f, file, StringComparison.OrdinalIgnoreCase));
            recent.Insert(0, file);
            while (recent.Count > 6)
                recent.RemoveAt(recent.Count - 1);
            refreshLastOpenedMlis();
            // Date and time follow what the file restored; without a dateTime object both are off.
            DatumAktiv = dateTime != null && dateTime.showDate;
            ZeitAktiv = dateTime != null && dateTime.showTime;
            syncDateTimeChecks();
            tsbtnMaßstab.Checked = skala != null;
            tsmiMaßstab.Checked = skala != null;
            paintAll();
        }

        // Import eines Bildes (jpg, bmp, tif)
        internal void imageLoader()
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = Res1.M1207;
                string dir = impImage != null ? impImage.myDirname() : MainWnd.usedImageOptions.Verzeichnis;
                ofd.InitialDirectory = !string.IsNullOrEmpty(dir) && Directory.Exists(dir) ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                // geladen wird, wenn der Dialog ganz geschlossen ist (jpegLoader_Tick)
                impImage = new importedImage(ofd.FileName, Path.GetFileName(ofd.FileName));
                // Loading is left to jpegLoader_Tick, so it runs only after the dialog has closed
                // completely.
                isfromImportProcess = true;
                jpegLoader.Enabled = true;
            }
        }

        // lädt ein Bild (z. B. das Ergebnis des Stapelns) in die Anzeige
        // directory ist der volle Pfad der Datei, fileName ihr Name (wie bei importedImage)
        internal void loadImage(string directory, string fileName, bool isStacked)
        {
            Bitmap picture;
            // The pixels are copied into a new Bitmap so the stream and the file can be closed at
            // once; a Bitmap from Image.FromStream would need the stream to stay open.
            using (FileStream fs = new FileStream(directory, FileMode.Open, FileAccess.Read))
            using (Image img = Image.FromStream(fs))
                picture = new Bitmap(img);
            if (isStacked)
                MainWnd.HeliconLoader.Enabled = false;
            // The copied picture is disposed when the user cancels leaving the current still
            // image.
            if (!leaveStillImage())
            {
                picture.Dispose();
                return;
            }
            impImage = new importedImage(directory, fileName);
            imageIsStacked = isStacked;
            // A size other than the camera format is flagged here; jpegLoader_Tick shows the note
            // only after the image loaded without error.
            missingFormat = picture.Width != icImagingControl2.ImageWidth || picture.Height != icImagingControl2.ImageHeight;
            showStillImage(picture, isStacked, false);
            paintAll();
        }

        private void jpegLoader_Tick(object sender, EventArgs e)
        {
            // der Lader wird beim Import eingeschaltet (imageLoader)
            jpegLoader.Enabled = false;
            // The timer is one-shot: it switches itself off and acts only once per import.
            if (!isfromImportProcess || impImage == null)
                return;
            isfromImportProcess = false;
            // The full path is rebuilt from folder and name of importedImage.
            string file = impImage.myDirname() + Path.DirectorySeparatorChar + impImage.myFilename();
            try
            {
                loadImage(file, impImage.myFilename(), false);
            }
            catch (Exception ex)
            {
                impImage = null;
                MessageBox.Show(Res1.M1203 + file + "\n" + ex.Message, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (missingFormat)
                MessageBox.Show(Res1.M1204, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // der Filter, der das Kamerabild durch ein geladenes Bild ersetzt (Import, Stapel, MLI)
        private FrameFilter stillFilter;
        // Kalibrierung des Livebildes, solange eine MLI-Datei offen ist
        private Calibration calibrationBeforeMli;
        // Stand der Zeichnungen beim Öffnen/Speichern der MLI-Datei (für MLIWasChanged)
        private byte[] mliState;

        /// <summary>
        /// Macht ein geladenes Bild zum Standbild: das Live-Video hält an, und ein Filter ersetzt
        /// jedes geholte Bild durch das geladene, bis das Standbild endet (leaveStillImage).
        /// </summary>
        private void showStillImage(Bitmap picture, bool fromStack, bool keepDrawings)
        {
            // Order matters: freeze first, stop live video, swap the filter, then snap one image
            // so the filter delivers the loaded picture into the control.
            MainWnd.ManageImageFreezing(true, false, keepDrawings, fromStack, false);
            icImagingControl2.ICLiveStop();
            // A previous still filter is removed first, so at most one replaces the camera image.
            if (stillFilter != null)
                icImagingControl2.DeviceFrameFilters.Remove(stillFilter);
            stillFilter = icImagingControl2.FrameFilterCreate(new StillImageFilter(picture));
            icImagingControl2.DeviceFrameFilters.Add(stillFilter);
            icImagingControl2.MemorySnapImage();
            icImagingControl2.Invalidate(true);
        }

        /// <summary>
        /// Ende eines geladenen Standbilds (vor dem Livebild oder einem anderen Bild): eine geänderte
        /// MLI-Datei wird auf Wunsch gespeichert, ihre Zeichnungen und Knöpfe verschwinden. false,
        /// wenn der Benutzer abbricht.
        /// </summary>
        internal bool leaveStillImage()
        {
            if (MLIMode)
            {
                // A change is found either by the flag or by comparing the drawings with the
                // snapshot taken at opening or saving; a drawing moved and moved back counts as
                // unchanged.
                if (!MLIWasChanged && mliState != null)
                    MLIWasChanged = !mliState.SequenceEqual(drawingsState());
                if (MLIWasChanged)
                {
                    fileToReplace = openFile;
                    MainWnd.save_Changed_MLI();
                    // When remove_Old_MLI is false the user cancelled: false is returned and the
                    // MLI state, drawings and still filter are left as they are.
                    if (!MainWnd.remove_Old_MLI)
                        return false;
                }
                MLIMode = false;
                MLIWasChanged = false;
                mliImage = null;
                mliState = null;
                removeAllDrawings(true, true);
                removeAllCountings();
                // The live image gets back the calibration it had before the first MLI file was
                // opened.
                usedCalibration = calibrationBeforeMli;
                calibrationBeforeMli = null;

                MainWnd.tsbtnEinzelbild_speichern.Text = Res2.T8;
                MainWnd.tsbtnEinzelbild_speichern.Enabled = true;
                tsmiBildSpeichern.Text = Res2.T8;
                tsmiBildSpeichern.Enabled = true;
                MainWnd.tsbtnBMP.Visible = false;
                MainWnd.tsbtnJPG.Visible = false;
                MainWnd.tsbtnTIF.Visible = false;
                btmControlFS.hideButtons();
                MainWnd.tsbtnMonochromator.Visible = true;
                refreshLastOpenedMlis();
            }
            // The still filter is removed in every case, also for imported or stacked images that
            // were never in MLI mode.
            if (stillFilter != null)
            {
                icImagingControl2.DeviceFrameFilters.Remove(stillFilter);
                stillFilter = null;
            }
            impImage = null;
            imageIsStacked = false;
            missingFormat = false;
            return true;
        }

        // die Zeichnungen und die Kalibrierung als Bytes, um Änderungen zu erkennen
        private byte[] drawingsState()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, mli.drawingsOf(this));
                // BinaryFormatter cannot serialize null, so a missing calibration is written as
                // the text "none"; the bytes are compared as a whole by SequenceEqual in
                // leaveStillImage.
                bf.Serialize(ms, (object)usedCalibration ?? "none");
                return ms.ToArray();
            }
        }

        // nach dem Speichern der offenen MLI-Datei: sie gilt als unverändert
        internal void mliSaved(mli m, string file)
        {
            mliImage = m;
            openFile = file;
            fileToReplace = file;
            MLIWasChanged = false;
            mliState = drawingsState();
        }

        /// <summary>
        /// Ein neues Bild: image mit allen Messungen, Zählungen und Beschriftungen, wie die Anzeige
        /// sie zeigt (Messwerte und inaktive Objekte ausgeblendet, wenn das Menü es sagt).
        /// </summary>
        internal Bitmap imageWithDrawings(Bitmap image)
        {
            // The copy is 24 bit, so any transparency of the image is dropped.
            Bitmap bmp = new Bitmap(image.Width, image.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(image, 0, 0, image.Width, image.Height);
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // drawingForExport hides selection marks; it is reset in finally even if drawing
                // throws.
                drawingForExport = true;
                try { drawAllObjects(g); }
                finally { drawingForExport = false; }
            }
            return bmp;
        }

        // Mikroskop, Zwischenvergrößerung und Objektiv der Kamera dieser Anzeige merken (vor dem
        // Kamerawechsel, wenn schon die neue Kamera die des Hauptfensters ist)
        internal void saveCamMicroscope()
        {
            // Nothing is saved without a device, a selected microscope or a scope.
            if (string.IsNullOrEmpty(icImagingControl2.Device) || MainWnd.cbxMikroskop.SelectedIndex == -1 || MainWnd.TheScope == null)
                return;
            GenericCam myCam = MainWnd.findCam(icImagingControl2);
            if (!myCam.Savescope)
                return;
            myCam.MyScope = MainWnd.cbxMikroskop.SelectedItem.ToString();
            // Factor and lens are saved only when the camera asks for them and one is selected.
            if (myCam.Savefactor && MainWnd.cbxZusatzfaktor.SelectedIndex != -1)
                myCam.MyFactor = ((IntermediateFactor)MainWnd.TheScope.intermediateFactors[MainWnd.cbxZusatzfaktor.SelectedIndex]).Faktor;
            if (myCam.Savelens && MainWnd.cbxObjektiv.SelectedIndex != -1)
            {
                ObjectiveLens lens = (ObjectiveLens)MainWnd.TheScope.lenses[MainWnd.cbxObjektiv.SelectedIndex];
                myCam.MyLens = lens.Magnification;
                myCam.MyLensDescr = lens.Description ?? "";
            }
        }

        #endregion // Datei-Menü


        #region Messen, Zählen, Beschriften

        // alle Werkzeuge, die mit der Maus auf dem Bild arbeiten (höchstens eines ist gedrückt)
        private ToolStripButton[] toolButtons()
        {
            return new ToolStripButton[] {
                tsbtnKalibrieren, tsbtnZweipunkt, tsbtnLaengenmessung, tsbtnPolygon, tsbtnKreismessung,
                tsbtnWinkelmessung, tSbtnAnnotation, tsbtnPfeil, tsbtnZaehlung_mit_kreuz, tsbtnZaehlung_mit_kreis };
        }

        private bool anyToolChecked()
        {
            foreach (ToolStripButton b in toolButtons())
                if (b.Checked)
                    return true;
            return false;
        }

        /// <summary>
        /// Ein Werkzeug wurde ein- oder ausgeschaltet: die anderen gehen aus, eine angefangene Zeichnung
        /// wird verworfen, der Mauszeiger über dem Bild zeigt das Messen an.
        /// </summary>
        private void toolCheckedChanged(ToolStripButton btn)
        {
            // Unchecking the other tools raises their CheckedChanged; settingChecks stops that
            // from re-entering here.
            if (settingChecks || !isAfterDesigner)
                return;
            settingChecks = true;
            try
            {
                if (btn.Checked)
                {
                    foreach (ToolStripButton b in toolButtons())
                        if (b != btn && b.Checked)
                            b.Checked = false;
                    if (activeSelectable != null)
                        activeSelectable = null;
                }
                // A half-made drawing is dropped on every change, also when the tool is switched
                // off.
                abortCreation();
                isAtCalibration = tsbtnKalibrieren.Checked;
                icImagingControl2.TopLayer_MouseDown_atCounting_is_registered = tsbtnZaehlung_mit_kreuz.Checked || tsbtnZaehlung_mit_kreis.Checked;
                // beim Zählen entfernt die rechte Taste eine Marke statt das Kontextmenü zu öffnen
                UCtransp layer = icImagingControl2.TopLayer;
                // While counting, the right button removes a mark, so the context menu is taken
                // away; it returns only if activateContextOfToplayer is set.
                if (icImagingControl2.TopLayer_MouseDown_atCounting_is_registered)
                    layer.ContextMenuStrip = null;
                else if (layer.ContextMenuStrip == null && MainWnd.activateContextOfToplayer)
                    layer.ContextMenuStrip = layer.ctxtFormTransparent;
                setMeasureCursor(anyToolChecked());
                syncToolMenus();
            }
            catch { }
            finally
            {
                settingChecks = false;
            }
            // Painted after settingChecks is cleared, outside the try.
            paintAll();
        }

        // eine angefangene, noch nicht fertige Zeichnung wird verworfen
        private void abortCreation()
        {
            // An incomplete drawing is removed from its list as well.
            if (activeMoveable != null && !activeMoveable.isComplete)
            {
                removeFromLists(activeMoveable);
                activeMoveable = null;
            }
            creationMode = false;
            if (calMeasure != null && !calMeasure.isComplete)
                calMeasure = null;
        }

        private void setMeasureCursor(bool on)
        {
            try
            {
                UCtransp layer = icImagingControl2.TopLayer;
                if (layer == null)
                    return;
                layer.Cursor = on ? layer.measureCursor : Cursors.Default;
                // The special cursor mode needs both a checked tool and the preset.
                layer.isInMeasureCursorMode = on && MainWnd.voreinstellungen.useSpecialCursor;
            }
            catch { }
        }

        // Häkchen der Menüeinträge wie die Knöpfe
        private void syncToolMenus()
        {
            tsmiKalibrieren.Checked = tsbtnKalibrieren.Checked;
            tsmiZweipunkt.Checked = tsbtnZweipunkt.Checked;
            tsmiLaengenmessung.Checked = tsbtnLaengenmessung.Checked;
            tsmiFlaechenmessung.Checked = tsbtnPolygon.Checked;
            tsmiKreismessung.Checked = tsbtnKreismessung.Checked;
            tsmiWinkelmessung.Checked = tsbtnWinkelmessung.Checked;
            tsmiText.Checked = tSbtnAnnotation.Checked;
            tsmiMarkierungspfeil.Checked = tsbtnPfeil.Checked;
            tsmiKreuze.Checked = tsbtnZaehlung_mit_kreuz.Checked;
            tsmiKreise.Checked = tsbtnZaehlung_mit_kreis.Checked;
        }

        private void removeFromLists(Distance d)
        {
            if (d == null)
                return;
            // Separate checks, not else-if, so skala, dateTime and the selection fields are
            // cleared for any type.
            if (d is Laengenmessung) allMeasures.Remove((Laengenmessung)d);
            if (d is Zweipunkt) allTwoPointMeasures.Remove((Zweipunkt)d);
            if (d is Winkelmessung) allAngleMeasures.Remove((Winkelmessung)d);
            if (d is Polygonmessung) allAreaMeasures.Remove((Polygonmessung)d);
            if (d is mli_files.Kreismessung) allCircles.Remove((mli_files.Kreismessung)d);
            if (d is SingleAnnotation) allAnnotations.Remove((SingleAnnotation)d);
            if (d is SingleArrow) allArrows.Remove((SingleArrow)d);
            if (d is CountPoints)
            {
                allCountings.Remove((CountPoints)d);
                if (zaehlung == d) zaehlung = null;
            }
            if (d == skala) { skala = null; tsbtnMaßstab.Checked = false; }
            if (d == dateTime) { dateTime = null; DatumAktiv = false; ZeitAktiv = false; syncDateTimeChecks(); }
            if (d == activeSelectable) activeSelectable = null;
            if (d == activeMoveable) activeMoveable = null;
        }

        // alle Objekte, gezeichnet in Bildkoordinaten (das Overlay hat die Größe des Bildes)
        private IEnumerable<Distance> allObjects()
        {
            // This order is the drawing order; selectAt searches it from the end, so a later list
            // wins when drawings overlap.
            foreach (Laengenmessung d in allMeasures) yield return d;
            foreach (Zweipunkt d in allTwoPointMeasures) yield return d;
            foreach (Winkelmessung d in allAngleMeasures) yield return d;
            foreach (Polygonmessung d in allAreaMeasures) yield return d;
            foreach (mli_files.Kreismessung d in allCircles) yield return d;
            foreach (SingleArrow d in allArrows) yield return d;
            foreach (SingleAnnotation d in allAnnotations) yield return d;
        }

        private void drawAllObjects(Graphics g)
        {
            double umpp = currentUmPerPixel();
            Form1.unit_of_length unit = MainWnd.PMS != null ? MainWnd.PMS.Units : Form1.unit_of_length.µm;
            bool showValues = !tsmi_MesswerteAusblenden.Checked;
            bool onlyActive = tsmiInaktiveAusblenden.Checked;
            bool onlyActiveCounting = tsminurAktiveZaehlungZeigen.Checked;

            foreach (Distance d in allObjects())
            {
                bool selected = d == activeSelectable || d == activeMoveable;
                // With only active shown, everything but the selected drawing is skipped.
                if (onlyActive && !selected)
                    continue;
                drawOne(g, d, umpp, unit, selected, showValues);
            }
            // eine Zeichnung in der Erstellung, die noch in keiner Liste ist
            if (activeMoveable != null && !isInLists(activeMoveable))
                drawOne(g, activeMoveable, umpp, unit, true, showValues);
            // The calibration line always shows its value, whatever the menu says.
            if (calMeasure != null)
                drawOne(g, calMeasure, umpp, unit, true, true);

            // The active counting is drawn last, on top of the others.
            if (!onlyActiveCounting)
                foreach (CountPoints c in allCountings)
                    if (c != zaehlung)
                        drawOne(g, c, umpp, unit, false, true);
            if (zaehlung != null)
                drawOne(g, zaehlung, umpp, unit, true, true);

            if (skala != null)
                drawOne(g, skala, umpp, unit, skala == activeSelectable, true);
            if (dateTime != null)
                drawOne(g, dateTime, umpp, unit, dateTime == activeSelectable, true);
        }

        // ein gespeichertes Bild zeigt keine Auswahlmarken
        private bool drawingForExport;

        private void drawOne(Graphics g, Distance d, double umpp, Form1.unit_of_length unit, bool selected, bool showValue)
        {
            try
            {
                // The factor is 1 because the overlay has the size of the image.
                d.draw(g, 1f, umpp, unit, selected && !drawingForExport, showValue);
            }
            catch { }
        }

        private bool isInLists(Distance d)
        {
            foreach (Distance x in allObjects())
                if (x == d)
                    return true;
            return false;
        }

        /// <summary>
        /// Zeichnet alle Messungen, Zählungen und Beschriftungen neu ins Overlay des Bildes (die
        /// Laufzeit einer Bildfolge schreibt sich selbst hinein).
        /// </summary>
        internal void paintAll()
        {
            try
            {
                if (Ovb == null || IsDisposed)
                    return;
                // Filling with DropOutColor clears the overlay to transparent before everything is
                // drawn again.
                Ovb.Fill(Ovb.DropOutColor);
                Graphics g = Ovb.GetGraphics();
                try
                {
                    // ohne Kantenglättung, damit keine Mischfarben mit der Transparenzfarbe entstehen
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    // Text is drawn without smoothing too, for the same reason.
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixelGridFit;
                    drawAllObjects(g);
                }
                finally
                {
                    // Graphics are released in finally so the overlay is never left locked.
                    Ovb.ReleaseGraphics(g);
                }
                if (icImagingControl2.TopLayer != null)
                    icImagingControl2.TopLayer.Invalidate();
                showRulerButton();
            }
            catch { }
        }

        // Overlay für Messungen bereitstellen (nach dem Start des Live-Bildes)
        internal void initOvb()
        {
            try
            {
                Ovb = icImagingControl2.OverlayBitmap;
                Ovb.Enable = true;
                Ovb.ColorMode = OverlayColorModes.Color;
                ovbIsReady = true;
            }
            catch { }
        }

        /// <summary>
        /// Entfernt Zeichnungen. measures: Messungen (Längen, Zweipunkt, Winkel, Flächen, Kreise,
        /// Kalibrierlinie); annotations: Texte, Pfeile, Maßstab.
        /// </summary>
        internal void removeAllDrawings(bool measures, bool annotations)
        {
            try
            {
                if (measures)
                {
                    allMeasures.Clear();
                    allTwoPointMeasures.Clear();
                    allAngleMeasures.Clear();
                    allAreaMeasures.Clear();
                    allCircles.Clear();
                    calMeasure = null;
                    lengthMeasure = null;
                    twoPoints = null;
                    circleMeasure = null;
                    angleMeasure = null;
                    areaMeasure = null;
                    prLgt = null;
                    prWdth = null;
                }
                if (annotations)
                {
                    allAnnotations.Clear();
                    allArrows.Clear();
                    annotation = null;
                    arrow = null;
                    if (skala != null)
                    {
                        skala = null;
                        tsbtnMaßstab.Checked = false;
                        tsmiMaßstab.Checked = false;
                    }
                }
                // Selected countings and the date/time stay selected; they are not among the
                // drawings removed here.
                if (activeSelectable != null && !(activeSelectable is CountPoints) && activeSelectable != dateTime)
                    activeSelectable = null;
                activeMoveable = null;
                creationMode = false;
                validMeasure = false;
            }
            catch { }
        }

        internal void removeAllCountings()
        {
            try
            {
                allCountings.Clear();
                zaehlung = null;
                validCounting = false;
                if (activeSelectable is CountPoints)
                    activeSelectable = null;
            }
            catch { }
        }

        // Knöpfe und Einträge für Messen, Beschriften und Zählen einschalten
        internal void activateAllButtons()
        {
            try
            {
                foreach (ToolStripButton b in Buttons)
                    b.Enabled = true;
                tsmiMessen.Enabled = true;
                tsmiZaehlen.Enabled = true;
                buttonsBlocked = false;
                enabledList = ButtonsEnabled.mask;
            }
            catch { }
        }

        /// <summary>
        /// Sperrt das Messen (z. B. während einer Bildfolge oder beim Stapeln). uncheck: gedrückte
        /// Werkzeuge werden gelöst; menus: auch die Menüs Messen und Zählen werden gesperrt.
        /// </summary>
        internal void deactivateAllButtons(bool uncheck, bool menus)
        {
            try
            {
                if (uncheck)
                {
                    foreach (ToolStripButton b in toolButtons())
                        if (b.Checked)
                            b.Checked = false;
                }
                foreach (ToolStripButton b in Buttons)
                    b.Enabled = false;
                if (menus)
                {
                    tsmiMessen.Enabled = false;
                    tsmiZaehlen.Enabled = false;
                }
                buttonsBlocked = true;
                enabledList = ButtonsEnabled.notenabled;
            }
            catch { }
        }

        // Histogramm: alle Werkzeuge aus und gesperrt
        internal void disableAllButtons()
        {
            // Tools are released, but the Messen and Zählen menus stay enabled.
            deactivateAllButtons(true, false);
        }

        // Werkzeugleisten: ein Klick übergibt den Fokus an das Bild (Tasten für die Zeichnung)
        private void toolStripMeasure_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            focusTopLayer();
        }

        private void toolStripCount_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            focusTopLayer();
        }

        private void toolStripAnnot_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            focusTopLayer();
        }

        private void focusTopLayer()
        {
            try
            {
                if (icImagingControl2.TopLayer != null && icImagingControl2.TopLayer.CanFocus)
                    icImagingControl2.TopLayer.Focus();
            }
            catch { }
        }

        // ein Druck auf ein Werkzeug beendet die Auswahl einer Zeichnung
        private void toolMouseDown(MouseEventArgs e)
        {
            // Only a left press ends a selection.
            if (e.Button != MouseButtons.Left)
                return;
            if (activeSelectable != null)
            {
                activeSelectable = null;
                paintAll();
            }
        }

        // Kalibrieren
        private void tButtonCalibrate_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnKalibrieren); }
        private void tButtonCalibrate_EnabledChanged(object sender, EventArgs e) { tsmiKalibrieren.Enabled = tsbtnKalibrieren.Enabled; }
        private void tsmiKalibrieren_Click(object sender, EventArgs e) { tsbtnKalibrieren.PerformClick(); }

        // Zweipunktmessung
        private void tsbtnZweipunkt_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnZweipunkt); }
        private void tsbtnZweipunkt_EnabledChanged(object sender, EventArgs e) { tsmiZweipunkt.Enabled = tsbtnZweipunkt.Enabled; }
        private void tsbtnZweipunkt_MouseDown(object sender, MouseEventArgs e) { toolMouseDown(e); }
        private void tsbtnZweipunkt_MouseUp(object sender, MouseEventArgs e) { }
        private void tsbtnZweipunkt_Click(object sender, EventArgs e) { }
        private void tsmiZweipunkt_Click(object sender, EventArgs e) { tsbtnZweipunkt.PerformClick(); }

        // Längenmessung
        private void TSBtnLength_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnLaengenmessung); }
        private void TSBtnLength_EnabledChanged(object sender, EventArgs e) { tsmiLaengenmessung.Enabled = tsbtnLaengenmessung.Enabled; }
        private void tsbtnLaengenmessung_MouseDown(object sender, MouseEventArgs e) { toolMouseDown(e); }
        private void tsmiLaengenmessung_Click(object sender, EventArgs e) { tsbtnLaengenmessung.PerformClick(); }

        // Flächenmessung
        private void TSBtnArea_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnPolygon); }
        private void TSBtnArea_EnabledChanged(object sender, EventArgs e) { tsmiFlaechenmessung.Enabled = tsbtnPolygon.Enabled; }
        private void tsbtnPolygon_MouseDown(object sender, MouseEventArgs e) { toolMouseDown(e); }
        private void tsmiFlaechenmessung_Click(object sender, EventArgs e) { tsbtnPolygon.PerformClick(); }

        // Kreismessung
        private void tsbtnKreismessung_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnKreismessung); }
        private void tsbtnKreismessung_EnabledChanged(object sender, EventArgs e) { tsmiKreismessung.Enabled = tsbtnKreismessung.Enabled; }
        private void tsbtnKreismessung_MouseDown(object sender, MouseEventArgs e) { toolMouseDown(e); }
        private void tsmiKreismessung_Click(object sender, EventArgs e) { tsbtnKreismessung.PerformClick(); }

        // Winkelmessung
        private void TSBAngle_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnWinkelmessung); }
        private void TSBAngle_EnabledChanged(object sender, EventArgs e) { tsmiWinkelmessung.Enabled = tsbtnWinkelmessung.Enabled; }
        private void tsbtnWinkelmessung_MouseDown(object sender, MouseEventArgs e) { toolMouseDown(e); }
        private void tsmiWinkelmessung_Click(object sender, EventArgs e) { tsbtnWinkelmessung.PerformClick(); }

        // Text
        private void tSBtn_Annotate_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tSbtnAnnotation); }
        private void tSBtn_Annotate_EnabledChanged(object sender, EventArgs e) { tsmiText.Enabled = tSbtnAnnotation.Enabled; }
        private void tsmiText_Click(object sender, EventArgs e) { tSbtnAnnotation.PerformClick(); }

        // Pfeil
        private void tSBtn_Arrow_CheckedChanged(object sender, EventArgs e) { toolCheckedChanged(tsbtnPfeil); }
        private void tSBtn_Arrow_EnabledChanged(object sender, EventArgs e) { tsmiMarkierungspfeil.Enabled = tsbtnPfeil.Enabled; }
        private void tsbtnPfeil_MouseDown(object sender, MouseEventArgs e) { toolMouseDown(e); }
        private void tsmiMarkierungspfeil_Click(object sender, EventArgs e) { tsbtnPfeil.PerformClick(); }

        // Maßstab: ein- und ausblenden, unten links im Bild
        private void tSBtn_Lineal_Click(object sender, EventArgs e)
        {
            try
            {
                if (skala == null)
                {
                    // ohne Kalibrierung wird der Maßstab erst gezeichnet, wenn eine da ist
                    int h = icImagingControl2.ImageHeight > 0 ? icImagingControl2.ImageHeight : 480;
                    // Without a known image size 640x480 is assumed; the scale then starts at (32,
                    // 448), a twentieth from the left and a fifteenth above the bottom.
                    int w = icImagingControl2.ImageWidth > 0 ? icImagingControl2.ImageWidth : 640;
                    skala = new Skale(new PointF(w / 20f, h - h / 15f));
                }
                else
                {
                    // The selection is cleared so it does not refer to the removed scale.
                    if (activeSelectable == skala)
                        activeSelectable = null;
                    skala = null;
                }
                tsbtnMaßstab.Checked = skala != null;
                paintAll();
            }
            catch { }
        }

        private void tSBtn_Lineal_CheckedChanged(object sender, EventArgs e)
        {
            if (tsmiMaßstab.Checked != tsbtnMaßstab.Checked)
                tsmiMaßstab.Checked = tsbtnMaßstab.Checked;
        }

        private void tSBtn_Lineal_EnabledChanged(object sender, EventArgs e)
        {
            tsmiMaßstab.Enabled = tsbtnMaßstab.Enabled;
        }

        private void tsmiMaßstab_Click(object sender, EventArgs e)
        {
            tSBtn_Lineal_Click(sender, e);
        }

        private void tsmiMaßstab_CheckedChanged(object sender, EventArgs e)
        {
            // das Häkchen folgt dem Knopf (tSBtn_Lineal_CheckedChanged)
        }

        private void tsmiMaßstab_MouseDown(object sender, MouseEventArgs e)
        {
            toolMouseDown(e);
        }

        // alle Messungen und Beschriftungen löschen
        private void tSpBtnRemoveDrawings_Click(object sender, EventArgs e)
        {
            abortCreation();
            removeAllDrawings(true, true);
            paintAll();
            refreshDataView();
        }

        private void tSpBtnRemoveDrawings_EnabledChanged(object sender, EventArgs e)
        {
            tsmiMessungenLoeschen.Enabled = tsbtnAlleAnnotationenLoeschen.Enabled;
        }

        private void tsmiMessungenLoeschen_EnabledChanged(object sender, EventArgs e)
        {
            // folgt dem Knopf (tSpBtnRemoveDrawings_EnabledChanged)
        }

        // Datum und Uhrzeit
        private void tsbtnDatum_Click(object sender, EventArgs e)
        {
            manageDate();
            paintAll();
        }

        private void tsbtnDatum_EnabledChanged(object sender, EventArgs e) { tsmiDatum.Enabled = tsbtnDatum.Enabled; }

        private void tsmiDatum_Click(object sender, EventArgs e)
        {
            manageDate();
            paintAll();
        }

        private void tsbtnTime_Click(object sender, EventArgs e)
        {
            manageTime();
            paintAll();
        }

        private void tsbtnTime_EnabledChanged(object sender, EventArgs e) { tsmiUhrzeit.Enabled = tsbtnTime.Enabled; }

        private void tsmiUhrzeit_Click(object sender, EventArgs e)
        {
            manageTime();
            paintAll();
        }

        // schaltet das Datum ein oder aus
        internal void manageDate()
        {
            DatumAktiv = !DatumAktiv;
            rebuildDateTime();
        }

        // schaltet die Uhrzeit ein oder aus
        internal void manageTime()
        {
            ZeitAktiv = !ZeitAktiv;
            rebuildDateTime();
        }

        private void rebuildDateTime()
        {
            try
            {
                PointF pos = new PointF(5, 5);
                // The position is kept from the previous object, else taken from the preferences,
                // else (5, 5).
                if (dateTime != null && dateTime.Points.Count > 0)
                    pos = dateTime.Points[0];
                else if (MainWnd.usePrefsForDateTime && MainWnd.prfsDateTime != null)
                    pos = MainWnd.prfsDateTime.location;

                if (DatumAktiv || ZeitAktiv)
                {
                    // A new object replaces the old one, so a selection of the old one is cleared.
                    if (activeSelectable == dateTime)
                        activeSelectable = null;
                    dateTime = new ShowDateTime(pos, DatumAktiv, ZeitAktiv);
                    // On a frozen image the time is fixed once and does not run.
                    if (icImagingControl2.FreezeFrameActive)
                        dateTime.fixedTime = DateTime.Now;
                }
                else
                {
                    if (activeSelectable == dateTime)
                        activeSelectable = null;
                    dateTime = null;
                }
                syncDateTimeChecks();

                // die Uhrzeit im Live-Bild läuft mit
                if (ZeitAktiv)
                {
                    // One timer is created on first use and reused afterwards.
                    if (clockTimer == null)
                    {
                        clockTimer = new System.Windows.Forms.Timer();
                        clockTimer.Interval = 1000;
                        clockTimer.Tick += new EventHandler(this.clockTimer_Tick);
                    }
                    clockTimer.Enabled = true;
                }
                else if (clockTimer != null)
                    clockTimer.Enabled = false;
            }
            catch { }
        }

        private void clockTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer stops itself when the form is gone or the time is off.
                if (IsDisposed || !ZeitAktiv || dateTime == null)
                {
                    clockTimer.Enabled = false;
                    return;
                }
                // Only a running time is repainted, and not during a recording.
                if (dateTime.fixedTime == null && !MainWnd.Aufnahme)
                    paintAll();
            }
            catch { }
        }

        private void syncDateTimeChecks()
        {
            tsbtnDatum.Checked = DatumAktiv;
            tsmiDatum.Checked = DatumAktiv;
            tsbtnTime.Checked = ZeitAktiv;
            tsmiUhrzeit.Checked = ZeitAktiv;
        }

        // Zählen mit Kreuzen oder Kreisen
        private void tSBtnCountButtons_CheckedChanged(object sender, EventArgs e)
        {
            toolCheckedChanged((ToolStripButton)sender);
        }

        private void tSBtnCrossCount_Click(object sender, EventArgs e)
        {
            directClickOnCountButton = true;
            if (tsbtnZaehlung_mit_kreuz.Checked)
                startCounting(false);
        }

        private void tSBtnCircleCount_Click(object sender, EventArgs e)
        {
            directClickOnCountButton = true;
            if (tsbtnZaehlung_mit_kreis.Checked)
                startCounting(true);
        }

        // eine neue Zählung beginnt; die bisherige bleibt in der Liste aller Zählungen
        private void startCounting(bool circles)
        {
            try
            {
                string name = "";
                if (tsmiNeueZaehlungMitNamen.Checked)
                {
                    using (TextInput input = new TextInput("", MainWnd.PMS != null ? MainWnd.PMS.CountingFont : null))
                    {
                        input.StartPosition = FormStartPosition.CenterParent;
                        if (input.ShowDialog(this) != DialogResult.OK)
                        {
                            // Cancelling the name dialog releases both counting tools.
                            tsbtnZaehlung_mit_kreuz.Checked = false;
                            tsbtnZaehlung_mit_kreis.Checked = false;
                            return;
                        }
                        name = input.Value.Trim();
                    }
                }
                // The previous counting is added only if it has marks and is not in the list yet,
                // so it is never listed twice.
                if (zaehlung != null && zaehlung.Count > 0 && !allCountings.Contains(zaehlung))
                    allCountings.Add(zaehlung);
                zaehlung = new CountPoints(circles, name);
                if (MainWnd.PMS != null)
                    zaehlung.MarkDiameter = MainWnd.PMS.MarkDiameter;
                allCountings.Add(zaehlung);
                validCounting = true;
                paintAll();
            }
            catch { }
        }

        // Symbol der aktiven Zählung wechseln (Kreuz / Kreis)
        private void tSBtn_changeMark_Click(object sender, EventArgs e)
        {
            if (zaehlung == null)
                return;
            zaehlung.Circles = !zaehlung.Circles;
            paintAll();
        }

        private void tSBtn_changeMark_EnabledChanged(object sender, EventArgs e)
        {
            tsmiSymbolWechsel.Enabled = tsbtnZaehlsymbol_wechseln.Enabled;
        }

        // aktive Zählung löschen
        private void tSBtn_Delete_Messung_Click(object sender, EventArgs e)
        {
            try
            {
                if (zaehlung != null)
                {
                    allCountings.Remove(zaehlung);
                    if (activeSelectable == zaehlung)
                        activeSelectable = null;
                    zaehlung = null;
                }
                else if (activeSelectable is CountPoints)
                {
                    removeFromLists(activeSelectable);
                }
                paintAll();
                refreshDataView();
            }
            catch { }
        }

        // alle Zählungen löschen
        private void tSBtnCountDelete_Click(object sender, EventArgs e)
        {
            removeAllCountings();
            paintAll();
            refreshDataView();
        }

        private void tsbtnAlle_zaehlungen_loeschen_EnabledChanged_1(object sender, EventArgs e)
        {
            tsmiAlleZaehlungenLoeschen.Enabled = tsbtnAlle_zaehlungen_loeschen.Enabled;
        }

        private void tsmiZaehlung_Click(object sender, EventArgs e)
        {
            // Untermenü: Kreuze oder Kreise
        }

        private void tsmiKreuze_Click(object sender, EventArgs e)
        {
            tsbtnZaehlung_mit_kreuz.PerformClick();
        }

        private void tsmiKreise_Click(object sender, EventArgs e)
        {
            tsbtnZaehlung_mit_kreis.PerformClick();
        }

        // Größe der Zählmarken
        private void setMarkDiameter(int size)
        {
            try
            {
                if (MainWnd.PMS != null)
                    MainWnd.PMS.MarkDiameter = size;
                // The slider is set only inside its range; sizes outside it are still stored.
                if (MainWnd.tBrDurchmesser_Markierungen.Value != size && size >= MainWnd.tBrDurchmesser_Markierungen.Minimum && size <= MainWnd.tBrDurchmesser_Markierungen.Maximum)
                    MainWnd.tBrDurchmesser_Markierungen.Value = size;
                MainWnd.label9.Text = size.ToString();
                if (zaehlung != null)
                    zaehlung.MarkDiameter = size;
                // Sizes other than 5 to 50 in steps of the menu leave every entry unchecked.
                setCheckedValue(size);
                paintAll();
            }
            catch { }
        }

        private void tsmi5pix_Click(object sender, EventArgs e) { setMarkDiameter(5); }
        private void tsmi10pix_Click(object sender, EventArgs e) { setMarkDiameter(10); }
        private void tsmi20pix_Click(object sender, EventArgs e) { setMarkDiameter(20); }
        private void tsmi30pix_Click(object sender, EventArgs e) { setMarkDiameter(30); }
        private void tsmi40pix_Click(object sender, EventArgs e) { setMarkDiameter(40); }
        private void tsmi50pix_Click(object sender, EventArgs e) { setMarkDiameter(50); }

        /// <summary> Häkchen bei der Markengröße; -1: die Größe der Einstellungen </summary>
        internal void setCheckedValue(int size)
        {
            try
            {
                if (size < 0)
                    size = MainWnd.PMS != null ? MainWnd.PMS.MarkDiameter : MainWnd.voreinstellungen.MarkDiameter;
                tsmi5pix.Checked = size == 5;
                tsmi10pix.Checked = size == 10;
                tsmi20pix.Checked = size == 20;
                tsmi30pix.Checked = size == 30;
                tsmi40pix.Checked = size == 40;
                tsmi50pix.Checked = size == 50;
            }
            catch { }
        }

        private void schriftauswahlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MainWnd.btnSchriftZaehlen_Click(sender, e);
        }

        private void tsmiMarkierungsfarbe_Click(object sender, EventArgs e)
        {
            MainWnd.btnMarkColor_Click(sender, e);
        }

        // Optionen: über die Einstellungen im Arbeitsbereich des Hauptfensters
        private void tsminurAktiveZaehlungZeigen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MainWnd.showOnlyActiveCounting = tsminurAktiveZaehlungZeigen.Checked;
                if (MainWnd.cbxAktive_zaehlung_einblenden.Checked != tsminurAktiveZaehlungZeigen.Checked)
                    MainWnd.cbxAktive_zaehlung_einblenden.Checked = tsminurAktiveZaehlungZeigen.Checked;
            }
            catch { }
            paintAll();
        }

        private void tsmiNeueZaehlungMitNamen_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (MainWnd.PMS != null)
                    MainWnd.PMS.NeueZahlungBenennen = tsmiNeueZaehlungMitNamen.Checked;
                if (MainWnd.cbxZaehlung_benennen.Checked != tsmiNeueZaehlungMitNamen.Checked)
                    MainWnd.cbxZaehlung_benennen.Checked = tsmiNeueZaehlungMitNamen.Checked;
            }
            catch { }
        }

        private void tsmiInaktiveAusblenden_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MainWnd.showOnlyActiveMeasure = tsmiInaktiveAusblenden.Checked;
                if (MainWnd.cbxAktive_messung_einblenden.Checked != tsmiInaktiveAusblenden.Checked)
                    MainWnd.cbxAktive_messung_einblenden.Checked = tsmiInaktiveAusblenden.Checked;
            }
            catch { }
            paintAll();
        }

        private void messwerteAusblendenToolStripMenuItem1_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                MainWnd.dontShowValues = tsmi_MesswerteAusblenden.Checked;
                if (MainWnd.cbx_Messswerte_ausblenden.Checked != tsmi_MesswerteAusblenden.Checked)
                    MainWnd.cbx_Messswerte_ausblenden.Checked = tsmi_MesswerteAusblenden.Checked;
            }
            catch { }
            paintAll();
        }

        private void tsmihintergrundfarbeVerwenden_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (MainWnd.cbxHintergrundfarbe_verwenden_messen.Checked != tsmihintergrundfarbeVerwenden.Checked)
                    MainWnd.cbxHintergrundfarbe_verwenden_messen.Checked = tsmihintergrundfarbeVerwenden.Checked;
            }
            catch { }
        }

        // Längenangaben in µm oder mm (eines ist immer gewählt)
        private void µmToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking µm selects mm, so one unit is always chosen.
            setUnit(tsmiµm.Checked ? Form1.unit_of_length.µm : Form1.unit_of_length.mm, tsmiµm);
        }

        private void tsmimm_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking mm selects µm, so one unit is always chosen.
            setUnit(tsmimm.Checked ? Form1.unit_of_length.mm : Form1.unit_of_length.µm, tsmimm);
        }

        private void setUnit(Form1.unit_of_length unit, ToolStripMenuItem changed)
        {
            if (settingChecks)
                return;
            settingChecks = true;
            try
            {
                // Setting one entry raises the other's CheckedChanged; settingChecks ends that
                // call at once.
                tsmiµm.Checked = unit == Form1.unit_of_length.µm;
                tsmimm.Checked = unit == Form1.unit_of_length.mm;
                if (MainWnd.PMS != null)
                    MainWnd.PMS.Units = unit;
                if (unit == Form1.unit_of_length.µm && !MainWnd.rbtn_µm.Checked)
                    MainWnd.rbtn_µm.Checked = true;
                if (unit == Form1.unit_of_length.mm && !MainWnd.rbtn_mm.Checked)
                    MainWnd.rbtn_mm.Checked = true;
            }
            catch { }
            finally
            {
                settingChecks = false;
            }
            paintAll();
            refreshRulers();
            refreshDataView();
        }

        // Linienstärke über den Regler des Hauptfensters
        private void linienoptionenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setLineWidthChecks();
        }

        private ToolStripMenuItem[] lineWidthItems()
        {
            return new ToolStripMenuItem[] { tsmi1px, tsmi2px, tsmi3px, tsmi4px, tsmi5px, tsmi6px, tsmi7px };
        }

        private void setLineWidthChecks()
        {
            if (settingChecks)
                return;
            settingChecks = true;
            try
            {
                // The stored preference comes before the slider.
                int w = MainWnd.PMS != null ? MainWnd.PMS.LineWidth : MainWnd.tbrLinienstaerke.Value;
                ToolStripMenuItem[] items = lineWidthItems();
                for (int i = 0; i < items.Length; i++)
                    items[i].Checked = i + 1 == w;
            }
            catch { }
            finally
            {
                settingChecks = false;
            }
        }

        private void lineWidthChanged(int width)
        {
            if (settingChecks || !isAfterDesigner)
                return;
            ToolStripMenuItem item = lineWidthItems()[width - 1];
            // Unchecking the current width checks it again, so a width is always chosen.
            if (!item.Checked)
            {
                // ein gewähltes Häkchen bleibt (eine Stärke ist immer gewählt)
                setLineWidthChecks();
                return;
            }
            settingChecks = true;
            try
            {
                foreach (ToolStripMenuItem other in lineWidthItems())
                    if (other != item && other.Checked)
                        other.Checked = false;
            }
            finally
            {
                settingChecks = false;
            }
            try
            {
                // Clamped to the slider range.
                int w = Math.Max(MainWnd.tbrLinienstaerke.Minimum, Math.Min(MainWnd.tbrLinienstaerke.Maximum, width));
                // When the slider already shows w, setting it raises no change, so PMS is written
                // here.
                if (MainWnd.tbrLinienstaerke.Value != w)
                    MainWnd.tbrLinienstaerke.Value = w;
                else if (MainWnd.PMS != null)
                    MainWnd.PMS.LineWidth = w;
            }
            catch { }
        }

        private void tsmi1px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(1); }
        private void tsmi2px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(2); }
        private void tsmi3px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(3); }
        private void tsmi4px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(4); }
        private void tsmi5px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(5); }
        private void tsmi6px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(6); }
        private void tsmi7px_CheckedChanged(object sender, EventArgs e) { lineWidthChanged(7); }

        #endregion // Messen, Zählen, Beschriften


        #region Zeichnen mit der Maus auf dem Bild

        private bool measureMouseHooked;
        private moveableObject draggedObject;   // Zeichnung, deren Punkt oder die ganz verschoben wird
        private Distance draggedWhole;
        private int draggedHandle = -1;
        private PointF lastDragPoint;
        /// <summary>
        /// NaN never equals a point, so the first move is always handled.
        /// </summary>
        private PointF lastMovePoint = new PointF(float.NaN, float.NaN);

        // die Werkzeuge melden sich an den Mausereignissen der Ebene über dem Bild an
        private void hookMeasureMouse()
        {
            // Hooked once; if there is no top layer yet nothing is hooked and the flag stays
            // false.
            if (measureMouseHooked || icImagingControl2.TopLayer == null)
                return;
            UCtransp layer = icImagingControl2.TopLayer;
            layer.MouseDown += new MouseEventHandler(this.measure_MouseDown);
            layer.MouseMove += new MouseEventHandler(this.measure_MouseMove);
            layer.MouseUp += new MouseEventHandler(this.measure_MouseUp);
            layer.DoubleClick += new EventHandler(this.measure_DoubleClick);
            layer.KeyDown += new KeyEventHandler(this.measure_KeyDown);
            measureMouseHooked = true;
        }

        // Punkt der Ebene in Bildkoordinaten
        private PointF toImage(Point p)
        {
            float zoom = icImagingControl2.LiveDisplayZoomFactor;
            if (zoom <= 0 || float.IsNaN(zoom))
                zoom = 1f;
            // At zoom 2 the layer point (300, 200) is image point (150, 100).
            return new PointF(p.X / zoom, p.Y / zoom);
        }

        private float displayZoom()
        {
            float zoom = icImagingControl2.LiveDisplayZoomFactor;
            return zoom <= 0 || float.IsNaN(zoom) ? 1f : zoom;
        }

        private void measure_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // No drawing while the tools are blocked or a recording runs.
                if (buttonsBlocked || MainWnd.Aufnahme)
                    return;
                PointF p = toImage(e.Location);

                // Zählen: links eine Marke setzen, rechts die Marke unter der Maus entfernen
                if (tsbtnZaehlung_mit_kreuz.Checked || tsbtnZaehlung_mit_kreis.Checked)
                {
                    if (zaehlung == null)
                        startCounting(tsbtnZaehlung_mit_kreis.Checked);
                    // Starting can show the name dialog; after a cancel there is still no
                    // counting.
                    if (zaehlung == null)
                        return;
                    if (e.Button == MouseButtons.Left)
                        zaehlung.addMark(p);
                    else if (e.Button == MouseButtons.Right)
                        zaehlung.removeMark(p, displayZoom());
                    paintAll();
                    refreshDataView();
                    return;
                }

                // Besides counting, only the left button draws or selects.
                if (e.Button != MouseButtons.Left)
                    return;

                if (tsbtnKalibrieren.Checked)
                {
                    calibrationClick(p);
                    return;
                }

                if (tSbtnAnnotation.Checked)
                {
                    addAnnotation(e.Location, p);
                    return;
                }

                // neue Zeichnung beginnen oder den nächsten Punkt setzen
                if (creationMode && activeMoveable != null)
                {
                    // addPoint returns true once the drawing has all its points.
                    if (activeMoveable.addPoint(p))
                        completeCreation();
                    paintAll();
                    return;
                }
                // Only the first checked tool in this order counts; toolCheckedChanged keeps at
                // most one checked.
                moveableObject neu = newDrawing(p);
                if (neu != null)
                {
                    activeSelectable = null;
                    activeMoveable = neu;
                    creationMode = true;
                    paintAll();
                    return;
                }

                // ohne Werkzeug: Zeichnung auswählen und verschieben (Entf löscht sie)
                focusTopLayer();
                // Without a tool a click selects and starts a drag instead.
                selectAt(p);
            }
            catch { }
        }

        private moveableObject newDrawing(PointF p)
        {
            if (tsbtnLaengenmessung.Checked) { Laengenmessung m = new Laengenmessung(p); allMeasures.Add(m); lengthMeasure = m; return m; }
            if (tsbtnZweipunkt.Checked) { Zweipunkt m = new Zweipunkt(p); allTwoPointMeasures.Add(m); twoPoints = m; return m; }
            if (tsbtnPolygon.Checked) { Polygonmessung m = new Polygonmessung(p); allAreaMeasures.Add(m); areaMeasure = m; return m; }
            if (tsbtnKreismessung.Checked) { mli_files.Kreismessung m = new mli_files.Kreismessung(p); allCircles.Add(m); circleMeasure = m; return m; }
            if (tsbtnWinkelmessung.Checked) { Winkelmessung m = new Winkelmessung(p); allAngleMeasures.Add(m); angleMeasure = m; return m; }
            if (tsbtnPfeil.Checked) { SingleArrow m = new SingleArrow(p); allArrows.Add(m); arrow = m; return m; }
            return null;
        }

        // die Zeichnung ist fertig; zu kleine werden verworfen
        private void completeCreation()
        {
            moveableObject done = activeMoveable;
            creationMode = false;
            activeMoveable = null;
            if (done == null)
                return;
            // An invalid drawing, for example too small, is removed again.
            if (!done.isValid)
            {
                removeFromLists(done);
                return;
            }
            validMeasure = true;
            activeSelectable = done;
            refreshDataView();
        }

        private void calibrationClick(PointF p)
        {
            if (calMeasure == null)
            {
                calMeasure = new Kalibrierung(p);
                creationMode = true;
                paintAll();
                return;
            }
            if (!calMeasure.addPoint(p))
                return;
            creationMode = false;
            paintAll();
            string dst = standarddist;
            // dst keeps the entered distance for the next calibration; a factor of 0 or less keeps
            // the current calibration.
            double factor = calMeasure.askFactor(this, ref dst);
            calMeasure = null;
            if (factor > 0)
            {
                standarddist = dst;
                string key = MainWnd.getCalibrationString();
                // The calibration is stored under the key of the current setup of the main window
                // and saved with the configuration.
                usedCalibration = MainWnd.Calibrations.Set(key, factor);
                newCalibration = usedCalibration;
                MainWnd.Calibrated = true;
                MainWnd.saveConfiguration();
            }
            // The tool is released after one calibration, accepted or not.
            tsbtnKalibrieren.Checked = false;
            paintAll();
            refreshRulers();
            refreshDataView();
        }

        private void addAnnotation(Point screen, PointF p)
        {
            string text;
            using (TextInput input = new TextInput("", MainWnd.PMS != null ? MainWnd.PMS.UsedFont : null))
            {
                input.StartPosition = FormStartPosition.Manual;
                input.Location = icImagingControl2.TopLayer.PointToScreen(screen);
                // The flag is reset in finally, also when the dialog is cancelled or throws.
                annotationAlreadyActive = true;
                try
                {
                    if (input.ShowDialog(this) != DialogResult.OK)
                        return;
                }
                finally
                {
                    annotationAlreadyActive = false;
                }
                text = input.Value;
            }
            // Empty or blank text adds nothing.
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
                return;
            SingleAnnotation a = new SingleAnnotation(p, text);
            allAnnotations.Add(a);
            activeSelectable = a;
            // The tool is released after one text.
            tSbtnAnnotation.Checked = false;
            paintAll();
        }

        // Auswahl: Endpunkt einer Zeichnung oder die ganze Zeichnung unter der Maus
        private void selectAt(PointF p)
        {
            float zoom = displayZoom();
            Distance hit = null;
            List<Distance> all = new List<Distance>(allObjects());
            if (skala != null) all.Add(skala);
            if (dateTime != null) all.Add(dateTime);
            // Handles are searched first, from the topmost drawing down; a drawing body is hit
            // only if no handle is.
            for (int i = all.Count - 1; i >= 0 && hit == null; i--)
            {
                if (all[i] is moveableObject)
                {
                    int h = ((moveableObject)all[i]).hitHandle(p, zoom);
                    if (h >= 0)
                    {
                        hit = all[i];
                        draggedObject = (moveableObject)all[i];
                        draggedHandle = h;
                    }
                }
            }
            for (int i = all.Count - 1; i >= 0 && hit == null; i--)
            {
                if (all[i].hitTest(p, zoom))
                {
                    hit = all[i];
                    draggedWhole = all[i];
                    lastDragPoint = p;
                }
            }
            if (activeSelectable != hit)
            {
                activeSelectable = hit;
                paintAll();
            }
        }

        private void measure_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                PointF p = toImage(e.Location);
                // Same image point as before: no repaint.
                if (p == lastMovePoint)
                    return;
                lastMovePoint = p;
                if (creationMode && activeMoveable != null)
                {
                    activeMoveable.setLastPoint(p);
                    paintAll();
                }
                else if (creationMode && calMeasure != null)
                {
                    calMeasure.setLastPoint(p);
                    paintAll();
                }
                else if (e.Button == MouseButtons.Left && draggedObject != null && draggedHandle >= 0)
                {
                    draggedObject.moveHandle(draggedHandle, p);
                    paintAll();
                }
                else if (e.Button == MouseButtons.Left && draggedWhole != null)
                {
                    // Moved by the difference to the last point, so the drawing keeps its offset
                    // to the mouse.
                    draggedWhole.move(p.X - lastDragPoint.X, p.Y - lastDragPoint.Y);
                    lastDragPoint = p;
                    paintAll();
                }
            }
            catch { }
        }

        private void measure_MouseUp(object sender, MouseEventArgs e)
        {
            // Drag state is cleared first, also for the right button or an exception.
            bool dragged = draggedObject != null || draggedWhole != null;
            draggedObject = null;
            draggedWhole = null;
            draggedHandle = -1;
            try
            {
                if (e.Button != MouseButtons.Left)
                    return;
                // mit gedrückter Taste gezogen statt geklickt: der Punkt, an dem die Taste losgelassen
                // wird, ist der nächste Punkt der Zeichnung
                PointF p = toImage(e.Location);
                // The release adds a point only after a drag; a plain click already added its
                // point in MouseDown.
                if (creationMode && activeMoveable != null && isDragEnd(activeMoveable, p))
                {
                    if (activeMoveable.addPoint(p))
                        completeCreation();
                    paintAll();
                }
                else if (creationMode && calMeasure != null && isDragEnd(calMeasure, p))
                    calibrationClick(p);
                else if (dragged)
                    refreshDataView();
            }
            catch { }
        }

        // p liegt einige Bildschirmpunkte vom zuletzt gesetzten Punkt entfernt
        private bool isDragEnd(moveableObject m, PointF p)
        {
            // Points[Count - 2] is the last fixed point, the last is the one following the mouse:
            // 10 image pixels at zoom 0.5 are 5 screen pixels and count as a drag.
            return m.Points.Count >= 2 && Distance.dist(m.Points[m.Points.Count - 2], p) * displayZoom() >= 4;
        }

        // Entf löscht die gewählte Zeichnung
        private void measure_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete does nothing while a drawing is being made.
            if (e.KeyCode != Keys.Delete || activeSelectable == null || creationMode)
                return;
            removeFromLists(activeSelectable);
            e.Handled = true;
            paintAll();
            refreshDataView();
        }

        // eine offene Datenansicht zeigt die Zeichnungen neu
        private void refreshDataView()
        {
            if (MainWnd.data != null && !MainWnd.data.IsDisposed)
                MainWnd.data.fillTable();
        }

        // Doppelklick beendet eine Flächenmessung
        private void measure_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // RequiredPoints 0 marks a drawing with open point count; only such a drawing ends
                // by double click.
                if (creationMode && activeMoveable != null && activeMoveable.RequiredPoints == 0)
                {
                    activeMoveable.finish();
                    completeCreation();
                    paintAll();
                }
            }
            catch { }
        }

        #endregion // Zeichnen mit der Maus


        #region Hilfen

        // klickt einen Eintrag des Hauptfensters (Symbolleiste oder Menü) über seinen Namen
        private void clickMainItem(string name)
        {
            // The main tool bar is searched before the menu; the first match in depth-first order
            // wins.
            ToolStripItem item = findItem(MainWnd.tsMain.Items, name);
            if (item == null && MainWnd.msHauptmenu != null)
                item = findItem(MainWnd.msHauptmenu.Items, name);
            if (item != null)
                item.PerformClick();
        }

        private static ToolStripItem findItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == name)
                    return item;
                if (item is ToolStripDropDownItem)
                {
                    ToolStripItem found = findItem(((ToolStripDropDownItem)item).DropDownItems, name);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        #endregion // Hilfen


        #region Attribute (Display.3)

        /// <summary>
        /// Starts true because the handlers are already subscribed at construction, so the first
        /// removeSizeHandlers takes them off.
        /// </summary>
        bool sizeHandlersInserted = true;   // IC_SizeChanged und die mainPanel-Größenhandler hängen (Konstruktor, Designer)
        List<Control> hiddenFsElements;      // vor einer Bildfolge sichtbare Leisten und Knöpfe des Vollbilds
        bool settingChecks;                  // verhindert Rekursion beim Setzen von Häkchen
        System.Windows.Forms.Timer clockTimer; // lässt die Uhrzeit im Live-Bild laufen
        bool positioningPending;             // die Lage des Bildes wird nach der Nachrichtenschleife geprüft

        #endregion
    }
}
