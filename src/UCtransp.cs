/*
 * Turns the transparent layer over a camera image into the place where mouse input for that image
 * is handled. Each mouse move and wheel event copies the pointer position into the ImagingControl
 * (IC) before anything else runs. While the snippet frame is being dragged, snippetSelecting sends
 * all three button events to the snippet handlers. When the frame is released, applySnippet sets
 * the camera's partial-scan offsets and video format to the chosen part, and endSnippet restores
 * auto-centering and the format. In full screen, the wheel and the context menu switch the main
 * window's 100% zoom, and fsDragMode lets the left button pan IC within its parent. The context
 * menu copies its check marks and texts from the main window and the display every time it opens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Die durchsichtige Ebene über dem Kamerabild (TopLayer): sie nimmt die Maus entgegen, zeigt
    /// das Bild ihres ImagingControls durch und trägt das Kontextmenü des Bildes. Die Messungen
    /// melden sich an ihren Mausereignissen an; gezeichnet wird in das Overlay des Displays.
    /// </summary>
    public partial class UCtransp : UserControl
    {
        #region Konstruktor

        public UCtransp()
        {
            // durchsichtig: der Hintergrund ist das Bild des Elternsteuerelements
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            // A click on the layer does not move keyboard focus to it.
            SetStyle(ControlStyles.Selectable, false);

            InitializeComponent();

            // Every state flag is set explicitly here, so no measurement, drag or zoom mode is
            // active when the layer is created.
            crosscursor = Cursors.Cross;
            measureCursor = Cursors.Cross;
            isInMeasureCursorMode = false;
            doneByWheel = false;
            donotremoveDeshder = false;
            fsDragMode = false;
            fsZoomMode = false;
            lbwa = false;
            rightMouseButtonPressed = false;
            startFullsreen = false;
        }

        #endregion // Konstruktor

        #region Attributes

        internal Display Dsp;                // das Display, dessen ImagingControl diese Ebene trägt
        internal Display myDSP;              // das Display, in dessen mainPanel diese Ebene liegt
        internal myImagingControl IC;        // das ImagingControl, über dem diese Ebene liegt (null: freie Ebene des Displays)

        internal Cursor crosscursor;         // Fadenkreuz für die Messungen
        internal Cursor measureCursor;       // Cursor während einer Messung (Fadenkreuz oder Pfeil)
        internal bool isInMeasureCursorMode; // der Messcursor ist gerade gesetzt

        internal bool doneByWheel;           // die Größenänderung kommt vom Mausrad bzw. Zoom um den Mauspunkt
        internal bool donotremoveDeshder;    // Deshading bei Formatwechsel nicht entfernen
        internal bool fsDragMode;            // im Vollbild-Zoom wird das Bild gerade mit der Maus verschoben
        internal bool fsZoomMode;            // Vollbild: 100%-Zoom um den Mauspunkt ist aktiv
        internal bool lbwa;                  // Antialiasing war vor dem Vollbild-Zoom eingeschaltet
        internal bool rightMouseButtonPressed;
        internal bool startFullsreen;        // das Vollbild wird gerade aufgebaut

        private Point dragStartScreen;       // Mausposition beim Beginn des Verschiebens
        private Point dragStartLocation;     // Lage des ImagingControls beim Beginn des Verschiebens
        private bool paintingThrough;        // das Bild des Elternsteuerelements wird gerade durchgezeichnet

        #endregion // Attributes

        #region Hilfen

        /// <summary>
        /// The main window is looked up through IC first, then Dsp, then myDSP. It is null when
        /// none of them is set, so every caller checks it before use.
        /// </summary>
        private Form1 mainWnd
        {
            get
            {
                if (IC != null && IC.AppWnd != null)
                    return IC.AppWnd;
                if (Dsp != null)
                    return Dsp.MainWnd;
                if (myDSP != null)
                    return myDSP.MainWnd;
                return null;
            }
        }

        /// <summary>
        /// The display that carries IC is preferred over the display whose panel holds the layer.
        /// </summary>
        private Display display
        {
            get
            {
                if (Dsp != null)
                    return Dsp;
                return myDSP;
            }
        }

        /// <summary>true, solange das Elternsteuerelement für diese Ebene zeichnet</summary>
        internal bool isPaintingThrough
        {
            get { return paintingThrough; }
        }

        #endregion // Hilfen

        #region Zeichnen

        /// <summary>
        /// The flag is true only while the base class paints the parent's image behind this layer,
        /// so code running during that paint can tell through isPaintingThrough. The finally block
        /// clears it even if painting throws.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // das Bild des ImagingControls (bzw. des Panels) scheint durch
            paintingThrough = true;
            try
            {
                base.OnPaintBackground(e);
            }
            finally
            {
                paintingThrough = false;
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // For a layer with an IC, Visible is left alone and only mouse handling follows
            // Enabled.
            base.OnEnabledChanged(e);
            // Eine freie Ebene des Displays (nicht TopLayer eines ImagingControls) deckt nur, solange
            // sie eingeschaltet ist; ausgeschaltet läge sie sonst über dem Kamerabild.
            if (IC == null)
                Visible = Enabled;
        }

        #endregion // Zeichnen

        #region Maus

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The right-button state is recorded before the snippet check, so it is set even when
            // the snippet handler takes the event.
            rightMouseButtonPressed = (e.Button == MouseButtons.Right);
            if (snippetSelecting)
            {
                snippetMouseDownHandler(e);
                // Returning without calling base keeps the mouse handlers subscribed to this
                // layer, such as the measurements, from seeing clicks that belong to the snippet
                // frame.
                return;
            }

            // Vollbild-Zoom: das Bild mit der linken Maustaste verschieben
            if (e.Button == MouseButtons.Left && fsZoomMode && IC != null && !isInMeasureCursorMode && display != null && display.FullScreen)
            {
                // Panning starts only in full screen with the 100% zoom on, and only when no
                // measurement cursor is set. Start positions are taken in screen coordinates,
                // which stay independent of where IC is moved during the drag.
                fsDragMode = true;
                dragStartScreen = Control.MousePosition;
                dragStartLocation = IC.Location;
                Cursor = Cursors.SizeAll;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (IC != null)
            {
                // The position is stored for every move, including during snippet selection and
                // panning.
                IC.mouse_X_Toplayer = e.X;
                IC.mouse_Y_Toplayer = e.Y;
            }

            if (snippetSelecting)
            {
                snippetMouseMoveHandler(e);
                base.OnMouseMove(e);
                return;
            }

            // The new location is the start location plus the distance the mouse has moved on
            // screen since the press.
            if (fsDragMode && IC != null)
            {
                Point now = Control.MousePosition;
                int x = dragStartLocation.X + now.X - dragStartScreen.X;
                int y = dragStartLocation.Y + now.Y - dragStartScreen.Y;
                if (IC.Parent != null)
                {
                    // nicht weiter schieben, als das Bild reicht
                    int minX = Math.Min(0, IC.Parent.ClientSize.Width - IC.Width);
                    // x is clamped between min(0, parent width − IC width) and 0. Example: a
                    // parent 800 wide and an IC 2000 wide allow x from −1200 to 0, so no gap opens
                    // at either edge. An IC narrower than its parent stays at x = 0.
                    int minY = Math.Min(0, IC.Parent.ClientSize.Height - IC.Height);
                    x = Math.Max(minX, Math.Min(0, x));
                    y = Math.Max(minY, Math.Min(0, y));
                }
                IC.Location = new Point(x, y);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (snippetSelecting)
            {
                snippetMouseUpHandler(e);
                return;
            }
            // Ending a pan restores the measurement cursor if a measurement is still running,
            // otherwise the default cursor.
            if (fsDragMode)
            {
                fsDragMode = false;
                Cursor = isInMeasureCursorMode ? measureCursor : Cursors.Default;
            }
            if (e.Button == MouseButtons.Right)
                rightMouseButtonPressed = false;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (IC != null)
            {
                // The position is stored before base runs, so the handlers of subscribed
                // measurements and the zoom below both use this point.
                IC.mouse_X_Toplayer = e.X;
                IC.mouse_Y_Toplayer = e.Y;
            }
            base.OnMouseWheel(e);
            // Zoom um den Mauspunkt (im Vollbild: 100% um den Mauspunkt bzw. zurück); nicht beim
            // Kalibrieren und nicht während einer Aufnahme
            Form1 m = mainWnd;
            // A wheel event with no IC, no main window, zero delta, a running recording (Aufnahme)
            // or an active calibration does nothing beyond base.
            if (m == null || IC == null || e.Delta == 0 || m.Aufnahme || (display != null && display.isAtCalibration))
                return;
            manageMouseWheel_orZoom100(false, e.X, e.Y, e.Delta > 0);
            // das Panel darunter soll nicht noch einmal zoomen
            if (e is HandledMouseEventArgs)
                ((HandledMouseEventArgs)e).Handled = true;
        }

        #endregion // Maus

        #region Methoden

        /// <summary>
        /// Setzt die Ebene auf den Grundzustand zurück: kein Verschieben, normaler Cursor, neu zeichnen.
        /// </summary>
        internal void resetTopLayer()
        {
            fsDragMode = false;
            rightMouseButtonPressed = false;
            doneByWheel = false;
            if (!isInMeasureCursorMode)
                Cursor = Cursors.Default;
            if (IC != null)
            {
                // The layer is put back at the origin of IC and made as large as its client area,
                // so it covers the image exactly.
                Location = new Point(0, 0);
                Size = IC.ClientSize;
            }
            Invalidate();
        }

        /// <summary>
        /// Standbild ein/aus wie der Standbild-Knopf des Hauptfensters.
        /// </summary>
        internal void manageFrezeframeChange()
        {
            Form1 m = mainWnd;
            if (m == null)
                return;
            // The main window is called with the negated current freeze state followed by the
            // current state. beginSnippet passes (false, true) to release a freeze frame in the
            // same way.
            bool frozen = IC != null && IC.FreezeFrameActive;
            m.ManageImageFreezing(!frozen, frozen, false, false, false);
            Invalidate();
        }

        /// <summary>
        /// Zoomt um den Punkt (x, y) dieser Ebene: zoom100 stellt 100% ein (im Vollbild den 100%-Zoom
        /// um den Mauspunkt), sonst eine Zoomstufe größer (zoomIn) oder kleiner.
        /// </summary>
        internal void manageMouseWheel_orZoom100(bool zoom100, int x, int y, bool zoomIn)
        {
            Form1 m = mainWnd;
            if (m == null || IC == null)
                return;

            // The point is stored first so that zoom code reached through the main window zooms
            // around it.
            IC.mouse_X_Toplayer = x;
            IC.mouse_Y_Toplayer = y;

            if (display != null && display.FullScreen)
            {
                // In full screen there are no zoom steps. Zooming in or zoom100 switches the 100%
                // zoom on only if it is off, and zooming out switches it off only if it is on.
                if (zoom100 || zoomIn)
                {
                    if (!fsZoomMode)
                        m.activateZoom();
                }
                else if (fsZoomMode)
                {
                    m.deactivateZoom();
                }
                return;
            }

            int last = m.Zoomfactors.Length - 1;
            int idx = m.cbxzoom.SelectedIndex;
            // If the combo box has no valid selection, stepping starts from the factor nearest to
            // IC's current zoom.
            if (idx < 0 || idx > last)
                idx = nearestZoomIndex(m, IC.LiveDisplayZoomFactor);

            int newIdx;
            // zoom100 needs an entry exactly equal to 1 in Zoomfactors. IndexOf returns −1 when
            // there is none, and the check below then stops.
            if (zoom100)
                newIdx = Array.IndexOf(m.Zoomfactors, 1f);
            else if (zoomIn)
                newIdx = Math.Min(last, idx + 1);
            else
                newIdx = Math.Max(0, idx - 1);
            // At either end of the list the step is clamped to the current index. Example: at
            // index last, one wheel step up gives min(last, last+1) = last, so nothing changes and
            // doneByWheel is never set.
            if (newIdx < 0 || newIdx == m.cbxzoom.SelectedIndex)
                return;

            // doneByWheel is true only while the combo box's selection change runs, so code
            // reached from that change can tell the zoom came from here. The finally block clears
            // it even if the change throws.
            doneByWheel = true;
            try
            {
                m.cbxzoom.SelectedIndex = newIdx;
            }
            finally
            {
                doneByWheel = false;
            }
        }

        /// <summary>
        /// The strict comparison keeps the earlier index on a tie. Example: factors {0.25, 0.5, 1,
        /// 2} and zoom 0.75 give distances 0.5, 0.25, 0.25, 1.25, and index 1 is returned.
        /// </summary>
        private static int nearestZoomIndex(Form1 m, float zoom)
        {
            int best = 0;
            for (int i = 1; i < m.Zoomfactors.Length; i++)
            {
                if (Math.Abs(m.Zoomfactors[i] - zoom) < Math.Abs(m.Zoomfactors[best] - zoom))
                    best = i;
            }
            return best;
        }

        /// <summary>
        /// Bildausschnitt (ROI): ist ein Ausschnitt aktiv, wird er beendet; sonst wird mit der Maus
        /// ein Rahmen über das Bild gezogen, und nur dieser Teil wird gezeigt.
        /// </summary>
        internal void manageSnippet()
        {
            if (IC == null)
                return;
            // The call acts as a toggle. An active detail, an active ROI filter or a frame still
            // being dragged all end the snippet.
            if (IC.detailIsActive || IC.ROIFilterActive || snippetSelecting)
            {
                endSnippet();
                return;
            }
            beginSnippet();
        }

        #endregion // Methoden

        #region Bildausschnitt

        /// <summary>
        /// While snippetSelecting is true, OnMouseDown/Move/Up hand every event to the snippet
        /// handlers. snippetMouseDown is true only between the left press and its release.
        /// </summary>
        private bool snippetSelecting;       // der Rahmen für den Bildausschnitt wird gerade gezogen
        private bool snippetMouseDown;
        private Point snippetStart;
        private Rectangle snippetRect;       // der gezogene Rahmen in Koordinaten dieser Ebene
        private Cursor cursorBeforeSnippet;

        private void beginSnippet()
        {
            Form1 m = mainWnd;
            // A snippet is only started with a valid camera device.
            if (m == null || IC == null || !IC.DeviceValid)
                return;
            // ein Standbild wird vorher freigegeben: der Ausschnitt ist ein Kameraformat
            if (IC.FreezeFrameActive)
                m.ManageImageFreezing(false, true, false, false, false);
            snippetSelecting = true;
            snippetMouseDown = false;
            snippetRect = Rectangle.Empty;
            // The cursor is saved here so that endSnippet and snippetMouseUpHandler can restore
            // it.
            cursorBeforeSnippet = Cursor;
            Cursor = Cursors.Cross;
            m.tsbtn_StatROI.Checked = true;
        }

        private void endSnippet()
        {
            Form1 m = mainWnd;
            // Whether a ROI was active is read before the flags are cleared, because only then do
            // the ROI filter and the format need to be restored.
            bool wasActive = IC != null && (IC.detailIsActive || IC.ROIFilterActive);
            snippetSelecting = false;
            snippetMouseDown = false;
            snippetRect = Rectangle.Empty;
            Cursor = cursorBeforeSnippet ?? Cursors.Default;
            if (m != null)
                m.tsbtn_StatROI.Checked = false;
            if (IC == null)
                return;
            IC.detailIsActive = false;
            if (wasActive && m != null)
            {
                m.removeROIFilter();
                // das eingestellte Format wieder herstellen
                if (IC.DeviceAutoCenter != null)
                    IC.DeviceAutoCenter.Switch = true;
                else
                {
                    TIS.Imaging.VCDHelpers.VCDSwitchProperty ac = IC.findSwitch(TIS.Imaging.VCDHelpers.VCDIDs.VCDID_PartialScanOffset, TIS.Imaging.VCDHelpers.VCDIDs.VCDElement_PartialScanAutoCenter);
                    if (ac != null)
                        ac.Switch = true;
                }
                m.fixformat(false);
                m.manageChangedZoomIndex();
            }
            Invalidate();
        }

        private void snippetMouseDownHandler(MouseEventArgs e)
        {
            // Any button other than the left one cancels the whole snippet.
            if (e.Button != MouseButtons.Left)
            {
                endSnippet();
                return;
            }
            snippetMouseDown = true;
            snippetStart = e.Location;
            snippetRect = new Rectangle(e.Location, Size.Empty);
        }

        private void snippetMouseMoveHandler(MouseEventArgs e)
        {
            if (!snippetMouseDown)
                return;
            // The point is clamped to the layer. FromLTRB with min/max gives a positive size
            // whichever way the mouse is dragged. Example: start (100, 80) and mouse (40, 200)
            // give left 40, top 80, right 100, bottom 200, which is 60×120.
            int x = Math.Max(0, Math.Min(e.X, Width - 1));
            int y = Math.Max(0, Math.Min(e.Y, Height - 1));
            snippetRect = Rectangle.FromLTRB(Math.Min(snippetStart.X, x), Math.Min(snippetStart.Y, y), Math.Max(snippetStart.X, x), Math.Max(snippetStart.Y, y));
            Invalidate();
        }

        private void snippetMouseUpHandler(MouseEventArgs e)
        {
            if (!snippetMouseDown)
                return;
            snippetMouseDown = false;
            Rectangle r = snippetRect;
            snippetSelecting = false;
            snippetRect = Rectangle.Empty;
            Cursor = cursorBeforeSnippet ?? Cursors.Default;
            Invalidate();
            // A frame less than 4 pixels wide or high counts as a plain click. It ends the
            // selection without changing the camera and unchecks the toolbar button.
            if (r.Width < 4 || r.Height < 4 || IC == null)
            {
                Form1 m0 = mainWnd;
                if (m0 != null)
                    m0.tsbtn_StatROI.Checked = false;
                return;
            }
            float zoom = IC.LiveDisplayZoomFactor;
            // A zoom that is not above zero, including NaN, counts as 1.
            if (!(zoom > 0))
                zoom = 1f;
            // Screen pixels are divided by the display zoom to get image pixels. Example: at zoom
            // 2, the frame (200, 100, 300, 150) becomes (100, 50, 150, 75).
            Rectangle img = new Rectangle((int)(r.X / zoom), (int)(r.Y / zoom), (int)(r.Width / zoom), (int)(r.Height / zoom));
            applySnippet(img);
        }

        /// <summary>
        /// Stellt die Kamera auf den Bildausschnitt img (Pixel des jetzigen Bildes) ein.
        /// </summary>
        private void applySnippet(Rectangle img)
        {
            Form1 m = mainWnd;
            if (m == null || IC == null)
                return;
            try
            {
                string current = IC.VideoFormat;
                int bin = myImagingControl.formatBinning(current);
                int curW = IC.ImageWidth, curH = IC.ImageHeight;
                // The rectangle is cut to the current image. Width and height are then rounded
                // down to a multiple of 4 with a minimum of 16. Example: 150×75 becomes 148×72,
                // and an empty intersection still gives 16×16.
                img.Intersect(new Rectangle(0, 0, curW, curH));
                // durch 4 teilbare Breite und Höhe, mindestens 16 Pixel
                int w = Math.Max(16, img.Width / 4 * 4);
                int h = Math.Max(16, img.Height / 4 * 4);
                int sensorW, sensorH;
                IC.sensorSize(out sensorW, out sensorH);

                TIS.Imaging.VCDHelpers.VCDSwitchProperty ac = IC.findSwitch(TIS.Imaging.VCDHelpers.VCDIDs.VCDID_PartialScanOffset, TIS.Imaging.VCDHelpers.VCDIDs.VCDElement_PartialScanAutoCenter);
                TIS.Imaging.VCDHelpers.VCDRangeProperty ox = IC.findRange(TIS.Imaging.VCDHelpers.VCDIDs.VCDID_PartialScanOffset, TIS.Imaging.VCDHelpers.VCDIDs.VCDElement_PartialScanOffsetX);
                TIS.Imaging.VCDHelpers.VCDRangeProperty oy = IC.findRange(TIS.Imaging.VCDHelpers.VCDIDs.VCDID_PartialScanOffset, TIS.Imaging.VCDHelpers.VCDIDs.VCDElement_PartialScanOffsetY);
                // Without the auto-center switch and both offset properties, the camera is left
                // unchanged.
                if (ac == null || ox == null || oy == null)
                    return;

                // Ursprung des jetzigen Bildes auf dem Sensor
                int originX, originY;
                if (ac.Switch)
                {
                    // With auto-centering on, the current image is centered on the sensor.
                    // Example: sensor width 2592, image width 1280, binning 1 gives originX =
                    // (2592 − 1280) / 2 = 656.
                    originX = Math.Max(0, (sensorW - curW * bin) / 2);
                    originY = Math.Max(0, (sensorH - curH * bin) / 2);
                }
                else
                {
                    originX = ox.Value;
                    originY = oy.Value;
                }

                // The new format keeps the first word of the current format, which is followed by
                // the new size and, above binning 1, the binning suffix.
                string subtype = current.Split(' ')[0];
                string format = subtype + " (" + w + "x" + h + ")" + (bin > 1 ? " [Binning " + bin + "x]" : "");

                bool wasRunning = IC.LiveVideoRunning;
                // Live video is stopped before the offsets and the format change. It is restarted
                // afterwards if it was running or IC.doStart is set.
                if (wasRunning)
                    IC.ICLiveStop();
                ac.Switch = false;
                // The offset is the origin plus the image offset scaled by binning, clamped so the
                // region stays on the sensor. Example: origin 656, img.X 100, binning 1 gives 756,
                // at most sensorW − w.
                ox.Value = Math.Max(0, Math.Min(sensorW - w * bin, originX + img.X * bin));
                oy.Value = Math.Max(0, Math.Min(sensorH - h * bin, originY + img.Y * bin));
                IC.VideoFormat = format;
                IC.ROIFilterActive = true;
                IC.detailIsActive = true;
                if (m.MeasureDisplay != null)
                    m.MeasureDisplay.ROIMode = true;
                if (wasRunning || IC.doStart)
                    IC.ICLiveStart(true);
                m.tsbtn_StatROI.Checked = true;
                m.manageChangedZoomIndex();
                IC.initTopLayer();
            }
            catch (Exception ex)
            {
                // Any failure is shown to the user, and endSnippet then undoes the snippet state
                // and restores the format if a ROI had become active.
                MessageBox.Show(ex.Message, "Bildausschnitt", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                endSnippet();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The red dashed frame is drawn only while a non-empty frame is being dragged.
            if (snippetSelecting && snippetRect.Width > 0 && snippetRect.Height > 0)
            {
                using (Pen p = new Pen(Color.Red, 1))
                {
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    e.Graphics.DrawRectangle(p, snippetRect);
                }
            }
        }

        #endregion // Bildausschnitt


        #region Kontextmenü

        private void ctxtFormTransparent_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Häkchen und Zustände wie die Zwillinge im Hauptfenster
            Form1 m = mainWnd;
            if (m == null)
                return;
            // The items are synced with their counterparts in the main window every time the menu
            // opens, so they never show a stale state.
            tsmiAntialiasKont.Checked = m.cbx_Antialiasing.Checked;
            tsmiAntialiasKont.Enabled = m.cbx_Antialiasing.Enabled;
            tsmiHistoKont.Enabled = m.tsbtnHistogramm.Enabled;
            tsmiMonochrom.Enabled = m.tsbtnMonochromator.Enabled;
            tsmiPrefsRuntime.Checked = m.usePrefsForRuntime;
            if (display != null)
            {
                tsmiMaximierenKont.Checked = display.FullScreen;
                tsmiButtonsize.Visible = display.FullScreen;
                // die Texte der Zwillinge im Menü der Anzeige (in der Sprache des Programms)
                tsmiMaximierenKont.Text = display.tsmiVollbild.Text;
                tsmiSnippetKont.Text = display.TSMI_Bildausschnitt.Text;
                tsmiStackKont.Text = display.tsmiBilderstapel.Text;
                tsmiAntialiasKont.Text = display.tsmiAntiAlias.Text;
                tsmiHistoKont.Text = display.tsmiHistogramm.Text;
                tsmiMonochrom.Text = display.tsmiMonochrom.Text;
            }
            // Only these two texts come from here, chosen by IC.useEng. The other texts are copied
            // from the display's menu.
            bool eng = IC != null && IC.useEng;
            tsmiButtonsize.Text = eng ? "Button size..." : "Schaltflächengröße...";
            tsmiPrefsRuntime.Text = eng ? "Use preferences at runtime" : "Voreinstellungen zur Laufzeit verwenden";
            tsmiZoomCtx.Enabled = m.cbxzoom.Enabled;
        }

        private void tsmiZoomCtx_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m == null || IC == null)
                return;
            // In full screen the item toggles the 100% zoom. Before switching it on, mouseToCenter
            // puts the zoom point in the middle of the image.
            if (display != null && display.FullScreen)
            {
                // Vollbild: 100% um die Bildmitte bzw. zurück auf Best-Fit
                if (fsZoomMode)
                {
                    m.deactivateZoom();
                }
                else
                {
                    mouseToCenter();
                    m.activateZoom();
                    tsmiZoomCtx.Text = "Zoom: 100%";
                }
                return;
            }
            // sonst zwischen 100% und Best-Fit wechseln
            int idx100 = Array.IndexOf(m.Zoomfactors, 1f);
            if (m.cbxzoom.SelectedIndex == idx100)
                m.cbxzoom.SelectedIndex = m.cbxzoom.Items.Count - 1;
            else if (idx100 >= 0)
                m.cbxzoom.SelectedIndex = idx100;
        }

        private void mouseToCenter()
        {
            if (IC == null)
                return;
            // The middle is taken from IC's size, since the stored position is read as a point on
            // IC.
            IC.mouse_X_Toplayer = IC.Width / 2;
            IC.mouse_Y_Toplayer = IC.Height / 2;
        }

        private void tsmiMaximierenKont_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m == null || display == null)
                return;
            // Outside full screen the main window's full-screen handling runs. Inside it, the
            // earlier layout is restored and the full-screen buttons and bars of the display are
            // hidden.
            if (!display.FullScreen)
            {
                m.fullSizeManager();
            }
            else
            {
                // wie F1 im Vollbild: alles wiederherstellen und die Vollbildleisten ausblenden
                m.restoreSituationBeforeFullscreen();
                display.btn_Camera.Visible = false;
                display.btn_Video.Visible = false;
                display.btnControlFS.Visible = false;
                display.topControlFS.Visible = false;
                display.btmControlFS.Visible = false;
            }
        }

        private void tsmiButtonsize_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m != null)
                m.changeButtonSize();
        }

        private void tsmiSnippetKont_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            // Going through the toolbar button runs the main window's own handling of the ROI.
            // manageSnippet is called directly only when there is no main window.
            if (m != null)
                m.tsbtn_StatROI.PerformClick();
            else
                manageSnippet();
        }

        private void tsmiStackKont_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m != null)
                m.tsbtnStapel.PerformClick();
        }

        private void tsmiAntialiasKont_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            // A disabled antialiasing checkbox is never toggled from here.
            if (m != null && m.cbx_Antialiasing.Enabled)
                m.cbx_Antialiasing.Checked = !m.cbx_Antialiasing.Checked;
        }

        private void tsmiHistoKont_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m != null)
                m.tsbtnHistogramm.PerformClick();
        }

        private void tsmiMonochrom_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m != null)
                m.tsbtnMonochromator.PerformClick();
        }

        private void tsmiPrefsRuntime_Click(object sender, EventArgs e)
        {
            Form1 m = mainWnd;
            if (m == null)
                return;
            // The setting is toggled, the check mark is updated to match and the configuration is
            // saved at once.
            m.usePrefsForRuntime = !m.usePrefsForRuntime;
            tsmiPrefsRuntime.Checked = m.usePrefsForRuntime;
            m.saveConfiguration();
        }

        #endregion // Kontextmenü
    }
}
