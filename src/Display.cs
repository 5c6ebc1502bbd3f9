/*
 * Sets up the form that shows the camera image and carries the measuring, counting and annotation
 * toolbars. The constructor takes the first open form as its parent, Form1, and reads its
 * preferences, DPI factor and button size. It registers itself with the parent, the top layer, the
 * transparency control and the full-screen controls so they can reach it. It creates empty lists
 * for every kind of measurement, prepares three WinForms timers and wires mouse, size and menu
 * events. Designer controls are touched only after InitializeComponent has built them, and
 * adjustButtons rescales toolbar icons when the DPI factor passes the parent's limit.
 */
using System;
using System.IO;
using System.Drawing;
using System.Timers;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using TIS.Imaging;
using mli_files;

namespace menu
{
    public partial class Display : System.Windows.Forms.Form
    {


        #region Konstruktor

        /// <summary>
        /// Runs once per form instance. Everything after InitializeComponent depends on the
        /// controls it creates, so the order of the blocks below matters.
        /// </summary>
        public Display()
        {
            // The form stays hidden while it is being configured. Showing it is left to the
            // caller.
            Visible = false;
            modeBestFit = false;
            // Requires the first entry of Application.OpenForms to be a Form1. Any other form
            // there makes the cast throw, and the parent's preferences and controls are read
            // through this reference throughout the constructor.
            MainWnd = (Form1)Application.OpenForms[0]; // to get parameters and to get the actual image for saving
            // Full-size start is chosen only when the Vollbild preference is on and the camera is
            // being started. Every other combination leaves the flag false.
            if (MainWnd.voreinstellungen.Vollbild && MainWnd.isStartCam)
            {
                firstStartWithFullsize = true;
            }
            else
            {
                firstStartWithFullsize = false;
            }

            // The handler is detached before the index is changed and reattached afterwards.
            // Setting SelectedIndex to 8 therefore does not run comboBoxzoom_SelectedIndexChanged
            // during construction, and the handler is still in place for later user changes.
            MainWnd.cbxzoom.SelectedIndexChanged -= MainWnd.comboBoxzoom_SelectedIndexChanged;
            MainWnd.cbxzoom.SelectedIndex = 8;
            MainWnd.cbxzoom.SelectedIndexChanged += MainWnd.comboBoxzoom_SelectedIndexChanged;
            // This flag is false for the whole run of InitializeComponent and becomes true only
            // once the designer has built every control.
            isAfterDesigner = false;

            // Dies ruft dem Designer
            InitializeComponent();

            isAfterDesigner = true;

            // The full-screen controls start hidden. Their starting Y and X positions are captured
            // from the designer layout here, which is why this must follow InitializeComponent.
            topControlFS.Visible = false;
            topControlFS.YStarter = topControlFS.Location.Y;
            btnControlFS.Visible = false;
            btnControlFS.XStarter = btnControlFS.Location.X;
            btmControlFS.Visible = false;

            // Gives the full-screen controls back-references, so they hold this form or the parent
            // form.
            btnControlFS.MDSP = this;
            topControlFS.MDSP = this;
            btmControlFS.TForm = MainWnd;

            // All three full-screen controls take the parent's current button size, so they start
            // at the same scale as the main window.
            topControlFS.aktSize = MainWnd.btnSize;
            btnControlFS.aktSize = MainWnd.btnSize;
            btmControlFS.aktSize = MainWnd.btnSize;

            System.Windows.Forms.Padding xPad;
            // Picks a horizontal margin for toolbar buttons from the parent's DPI factor. For
            // example, 1.75 gives 2 pixels left and right, 1.25 gives 1 pixel, and 1.0 gives none.
            // Exactly 1.5 is not greater than 1.5, so it falls to the 1-pixel branch.
            if (MainWnd.DpiFaktor > 1.5)
            {
                // 150% DPI
                xPad = new System.Windows.Forms.Padding(2, 0, 2, 0);
            }
            else if (MainWnd.DpiFaktor > 1.2)
            {
                xPad = new System.Windows.Forms.Padding(1, 0, 1, 0);
            }
            else
            {
                xPad = new System.Windows.Forms.Padding(0, 0, 0, 0);
            }

            // Buttons aus Toollen
            foreach (System.Windows.Forms.ToolStripItem nL in toolStripAnnot.Items)
            {
                // Only ToolStripButton items are changed; separators and other item types keep
                // their designer settings. ImageScaling None makes each button draw its image at
                // the image's own size instead of stretching it to the strip.
                if (nL is System.Windows.Forms.ToolStripButton)
                {
                    ((System.Windows.Forms.ToolStripButton)nL).Margin = xPad;
                    nL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                }
            }

            // Same margin and scaling treatment as the annotation strip, applied to the
            // measurement toolbar.
            foreach (System.Windows.Forms.ToolStripItem nL in toolStripMeasure.Items)
            {
                if (nL is System.Windows.Forms.ToolStripButton)
                {
                    ((System.Windows.Forms.ToolStripButton)nL).Margin = xPad;
                    nL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                }
            }

            // Same treatment again for the counting toolbar, so all three strips share one
            // spacing.
            foreach (System.Windows.Forms.ToolStripItem nL in toolStripCount.Items)
            {
                if (nL is System.Windows.Forms.ToolStripButton)
                {
                    ((System.Windows.Forms.ToolStripButton)nL).Margin = xPad;
                    nL.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
                }
            }



            // LångsTransp aktualisieren
            transp.myDSP = this;
            // The transparency control starts disabled but docked to fill its container, so it
            // covers the whole area once it is enabled.
            transp.Enabled = false;
            transp.Dock = System.Windows.Forms.DockStyle.Fill;

            myMicroscope = new microscopeData(); // die Daten des ausgewählten Mikroskopetyps;

            // Switches off the imaging library's default live display sizing for this control.
            icImagingControl2.LiveDisplayDefault = false;


            calibrationIsPossible = true;
            comesFromDateiNeu = true; // Prüfvariable, ob die Form auf OK landet
            mousevisible = true;      // Maus wird gerade angezeigt
            this.usedCalibration = null;       // Kalibrierung, mit der gerade gemessen wird: Anfangs muss eine neue Kalibrierung durchgeführt werden.
            this.validMeasure = false;         // es gibt zur Zeit keine gültige Messung  -- Diese Angabe benötige ich zum Verhindern doppeltes Einzeichnen eines gezeichneten Objekts

            // Anlegen von Messungs und Zählungslisten
            // die Displayklasse ist die wichtigste -- (liegt den Messungen zugrunde) deshalb deklariere ich hier

            allMeasures = new System.Collections.Generic.List<Laengenmessung>();
            // One list per kind of measurement or annotation, each starting empty. These lists
            // live on this form, so the measurement objects are collected in one place for the
            // image shown here.
            allTwoPointMeasures = new System.Collections.Generic.List<Zweipunkt>();
            allAngleMeasures = new System.Collections.Generic.List<Winkelmessung>();
            allAreaMeasures = new System.Collections.Generic.List<Polygonmessung>();
            allCountings = new System.Collections.Generic.List<CountPoints>();
            allAnnotations = new System.Collections.Generic.List<SingleAnnotation>();
            allArrows = new System.Collections.Generic.List<SingleArrow>();
            allCircles = new System.Collections.Generic.List<mli_files.Kreismessung>();

            // A white pen is created once here and kept in the stift field for drawing.
            stift = new System.Drawing.Pen(System.Drawing.Color.White);

            // Anmeldung der Messfunktionen
            this.icImagingControl2.TopLayer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TopLayer_MouseMove_rulerTopControl);
            this.strichpoint.X = -2000; // es soll auf keinen Fall irgendwo herum gelöscht werden
            this.strichpoint.Y = -2000;
            //unteres Lineal ist zunächst ausgeblendet
            this.btnLineal.Visible = false;
            // Overrides the field initializer, which is false, so the pixel ruler is on when the
            // form opens.
            this.pixelRuler = true; // Pixelgröße ist zunächst eingeschlössen und kann ausgeschlössen werden
            // Reading Handle forces the window handle to be created now, before the form has been
            // shown, so code that needs a real handle can run during setup.
            IntPtr handle = this.Handle;  // falls es nicht klappt: http://www.codeproject.com/cs/media/generating_windows_events.asp - Post #2
            this.directClickOnCountButton = false;           // zeigt an, ob auf einen der Count-Knöpfe geklickt wurde
            //Hintedrgrundbild ebenfalls holen.
            this.Ovb = icImagingControl2.OverlayBitmap; // um das Overlaybitmap meines Iamgingcontrols zu benutzen
            icImagingControl2.TopLayer.Dsp = this; // um auf die Klassenvariable Dsp zugreifen zu können

            // Registers this form with the parent. From here on the parent can reach the
            // measurement display directly.
            MainWnd.MeasureDisplay = this; // Settings for the child. So the child knows about the parent
            this.buttonsBlocked = false;

            //Neue Buttonliste
            Buttons = new System.Collections.Generic.List<System.Windows.Forms.ToolStripButton>();
            // Seventeen buttons, covering all measurement, annotation and counting tools. The
            // buttons come from the three toolbars, so they can be enabled or disabled as one
            // group.
            Buttons.AddRange(new[] {
            tsbtnKalibrieren,
            tsbtnZweipunkt,
            tsbtnKreismessung,
            tsbtnLaengenmessung,
            tsbtnWinkelmessung,
            tsbtnPolygon,
            tsbtnMaßstab,
            tSbtnAnnotation,
            tsbtnDatum,
            tsbtnTime,
            tsbtnPfeil,
            tsbtnAlleAnnotationenLoeschen,
            tsbtnZaehlung_mit_kreuz,
            tsbtnZaehlung_mit_kreis,
            tsbtnZaehlsymbol_wechseln,
            tsbtnZaehlung_loeschen,
            tsbtnAlle_zaehlungen_loeschen
            });

            //Neue Buttonliste
            CountButtons = new System.Collections.Generic.List<System.Windows.Forms.ToolStripButton>();
            // Twelve buttons, the same measurement and annotation buttons as in Buttons. The five
            // counting buttons are left out, and the arrow, date and time buttons come in a
            // different order.
            CountButtons.AddRange(new[] {
            tsbtnKalibrieren,
            tsbtnZweipunkt,
            tsbtnKreismessung,
            tsbtnLaengenmessung,
            tsbtnWinkelmessung,
            tsbtnPolygon,
            tsbtnMaßstab,
            tSbtnAnnotation,
            tsbtnPfeil,
            tsbtnDatum,
            tsbtnTime,
            tsbtnAlleAnnotationenLoeschen
            });

            // Called only after both button lists are filled and all designer controls exist.
            this.activateAllButtons();

            // No measurement is active or selected when the form opens, so neither reference
            // points at an object yet.
            activeMoveable = null;
            activeSelectable = null;

            // 1.0 means original image size; best-fit calculations start from this value.
            Zoom = 1.0F;
            // Clears the check marks on the denoise, freeze, mark size, percentage and
            // hide-inactive menu items, so the menus start with no option shown as selected.
            tsmi16.Checked = false;
            tsmi8.Checked = false;
            tsmi4.Checked = false;
            tsmi2.Checked = false;
            tsmi32.Checked = false;
            tsmiEinfrieren.Checked = false;
            tsmi5pix.Checked = false;
            tsmi10pix.Checked = false;
            tsmi20pix.Checked = false;
            tsmi30pix.Checked = false;
            tsmi40pix.Checked = false;
            tsmi50pix.Checked = false;
            tsmi50Prozent.Checked = false;
            tsmi30Prozent.Checked = false;
            tsmi50Prozent.Checked = false;
            tsmi60Prozent.Checked = false;
            tsmiInaktiveAusblenden.Checked = false;
            // Size changes of the imaging control are routed to IC_SizeChanged on this form.
            this.icImagingControl2.SizeChanged += new System.EventHandler(this.IC_SizeChanged);
            // Puts the overlay bitmap of the imaging control into color mode, so overlays can be
            // drawn in color.
            this.icImagingControl2.OverlayBitmap.ColorMode = OverlayColorModes.Color;
            Parameter = parameterChanged.none;
            // These three menu items reuse the parent's click handlers. Choosing line color, font
            // or font background here does exactly what the matching buttons on the parent do.
            tsmiLinienfarbe.Click += MainWnd.btnLine_Click;
            tsmischriftauswahl.Click += MainWnd.btnSchrift_Click;
            tsmihintergrundfarbe.Click += MainWnd.btn_FontbgColor_Click;

            this.topPanel.SendToBack(); // Bild immer im Hintergrund

            // Scrollen und zoomen am AutoScrollPanel
            this.mainPanel.MouseWheel += this.mainPanel_MouseWheel;

            // Fills the list of recently opened files before the form is first used.
            refreshLastOpenedMlis();

            // Configuration handling flags all start false, so no fallback, delete suppression,
            // save suppression or overwrite with the standard configuration is pending.
            fallBack = false;
            dontDeleteAfterConfigChange = false;
            dontsaveconfig = false;
            overwriteWithStandard = false;

            // Timer zum Start der Anwendung, die sich beeilt, damit bei ersten Kontakt mit der Kamera die ImgageSequenceList gefüllt ist.
            delayStart = new System.Windows.Forms.Timer();
            // Fires every 250 ms and is enabled at once. A WinForms timer raises Tick through the
            // UI message loop, so delayStartofDisplay cannot run before this constructor has
            // returned.
            delayStart.Interval = 250;
            delayStart.Tick += new EventHandler(this.delayStartofDisplay);
            delayStart.Enabled = true;

            // Timer zum Schwärzen des Imagingcontrols nach einem Ziehen eines Rahmens in mein Imagingcontrol hinein
            switchOffImagingcontrol = new System.Windows.Forms.Timer();
            // Set to 200 ms but not enabled here. It is started elsewhere and ticks into
            // endSupressImagingControl_Visible.
            switchOffImagingcontrol.Interval = 200;
            switchOffImagingcontrol.Tick += new EventHandler(this.endSupressImagingControl_Visible);

            // über das ImagingControl schlagen
            this.icImagingControl2.Resize += new EventHandler(this.icImagingControl2.myImagingControl_Resize);

            // Adding elements starts on, and the first mouse move is still to come.
            this.AddingElements = true;
            this.isFirstMove = true;
            this.histoIsActive = false;

            this.dontResetTopLayer = false;

            // The default distance is kept as text, "10", not as a number.
            standarddist = "10";

            this.missingFormat = false;  // Bild wurde geöffnet, obwohl in den Voreinstellungen ein ganz anderes Format hinterlegt ist. Import von Bildern erfordert ein Fehlerfensterchen.

            // With the special-cursor preference on, the top layer's crosshair becomes the
            // measuring cursor. Otherwise the standard arrow is used and measuring-cursor mode is
            // switched off; only this branch touches that mode.
            if (MainWnd.voreinstellungen.useSpecialCursor == true)
            {
                icImagingControl2.TopLayer.measureCursor = icImagingControl2.TopLayer.crosscursor;
            }
            else
            {
                icImagingControl2.TopLayer.measureCursor = System.Windows.Forms.Cursors.Arrow;
                icImagingControl2.TopLayer.isInMeasureCursorMode = false;
            }

            // Icons are rescaled only when the parent's dpiFkt exceeds its dpiLimit. This runs
            // after ImageScaling was set to None above, so the resized icons are shown at exactly
            // their new size.
            if (MainWnd.dpiFkt > MainWnd.dpiLimit)
            {
                this.adjustButtons();
            }

            // This menu entry is visible exactly when the parent's toolbar button of the same
            // function is visible.
            this.tsmiDynamicEnhancer.Visible = this.MainWnd.tsbtnDynamicEnhancer.Visible;
            // The parent's background color button is usable only when the font-background
            // preference is on. The mark diameter preference is shown as text in the parent's
            // label.
            this.MainWnd.btn_Hintergrundfarbe.Enabled = MainWnd.voreinstellungen.UseFontBgColor;
            MainWnd.label9.Text = MainWnd.voreinstellungen.MarkDiameter.ToString();

            // The runtime-preferences check mark on the top layer follows the parent's current
            // setting.
            this.icImagingControl2.TopLayer.tsmiPrefsRuntime.Checked = this.MainWnd.usePrefsForRuntime;

            //Stapel-Button & Menüeintrag ausblenden, wenn der Ordner nicht existiert
            if (System.IO.Directory.Exists(this.MainWnd.usedImageOptions.Verzeichnis))
            {
                this.MainWnd.tsbtnStapel.Visible = true;
                this.tsmiBilderstapel.Visible = true;
            }
            else
            {
                this.MainWnd.tsbtnStapel.Visible = false;
                this.tsmiBilderstapel.Visible = false;
            }

            this.aswIsActiveAndIsNotROI = false;

            // Auto-scroll on the main panel starts off.
            this.mainPanel.AutoScroll = false;

            this.fillall = false; // wird für besseren Serienaufruf von Methode this.RearrangeSettings() verwendet

            // Created disabled, with a 250 ms interval. Its ticks go to jpegLoader_Tick once it is
            // started elsewhere.
            jpegLoader = new System.Windows.Forms.Timer();
            jpegLoader.Enabled = false;
            jpegLoader.Interval = 250;
            jpegLoader.Tick += new EventHandler(this.jpegLoader_Tick);

            this.imageIsStacked = false;

            // Sprache
            if (MainWnd.useEnglish)
            {
                this.icImagingControl2.useEng = true;
            }
            else
            {
                this.icImagingControl2.useEng = false;
            }

            this.icImagingControl2.dontMakeICVisible = false;

            // No configuration has been confirmed for an import yet.
            this.configConfirmedAtImport = false;

            // DPI GUI Buttons
            if (btn_Camera.Image != null)
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(btn_Camera.Image, btn_Camera.Width, btn_Camera.Height);
                btn_Camera.Image = bmp;
            }
            if (btn_Video.Image != null)
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(btn_Video.Image, btn_Video.Width, btn_Video.Height);
                btn_Video.Image = bmp;
            }
            if (btn_Frame.Image != null)
            {
                System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(btn_Frame.Image, btn_Frame.Width, btn_Frame.Height);
                btn_Frame.Image = bmp;
            }
        }// end of konstruktor

        #endregion // Konstruktor


        #region Methoden

        /// <summary>
        /// Rescales every toolbar button icon to a square of side round(16 × dpiFkt / 1.25). For
        /// example, dpiFkt 1.5 gives 19.2, rounded to 19 pixels, and dpiFkt 2.0 gives 25.6, rounded
        /// to 26 pixels. The constructor calls it only when dpiFkt is above the parent's dpiLimit.
        /// </summary>
        private void adjustButtons()
        {
            // alle Icons auf Originalgröße skalieren
            int kleiner_x = (int)System.Math.Round(16 * MainWnd.dpiFkt / 1.25);

            foreach (System.Windows.Forms.ToolStripItem nL in toolStripAnnot.Items)
            {
                if (nL is System.Windows.Forms.ToolStripButton)
                {
                    // Each button's Image must be a Bitmap for this cast. The new Bitmap is a
                    // scaled copy that replaces the button image.
                    System.Drawing.Bitmap bm = (System.Drawing.Bitmap)nL.Image;
                    nL.Image = new System.Drawing.Bitmap(bm, new System.Drawing.Size(kleiner_x, kleiner_x));
                }
            }

            // Same rescaling for the measurement toolbar, using the same side length.
            foreach (System.Windows.Forms.ToolStripItem nL in toolStripMeasure.Items)
            {
                if (nL is System.Windows.Forms.ToolStripButton)
                {
                    System.Drawing.Bitmap bm = (System.Drawing.Bitmap)nL.Image;
                    nL.Image = new System.Drawing.Bitmap(bm, new System.Drawing.Size(kleiner_x, kleiner_x));
                }
            }

            // Same rescaling for the counting toolbar, so the icons on all three strips end up the
            // same size.
            foreach (System.Windows.Forms.ToolStripItem nL in toolStripCount.Items)
            {
                if (nL is System.Windows.Forms.ToolStripButton)
                {
                    System.Drawing.Bitmap bm = (System.Drawing.Bitmap)nL.Image;
                    nL.Image = new System.Drawing.Bitmap(bm, new System.Drawing.Size(kleiner_x, kleiner_x));
                }
            }

            // das untere Lineal kleiner skalieren
            this.btnLineal.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        }
        #endregion // Methoden

#region Attributes


        /// <summary>
        /// The parent form, taken from Application.OpenForms in the constructor. Preferences, DPI
        /// values and shared controls are read through it.
        /// </summary>
        internal Form1 MainWnd;
        internal bool comesFromDateiNeu;    // Prüfvariable, ob die Form auf OK landet
        
        /// <summary>
        /// Created fresh in the constructor, so it always starts with a new instance.
        /// </summary>
        microscopeData myMicroscope;
        internal bool mousevisible;         // Maus wird gerade angezeigt
        
        // Deklaration von Klassen der Messfunktionen
        internal Kalibrierung calMeasure;
        internal Laengenmessung lengthMeasure;
        internal Zweipunkt twoPoints;
        internal Kreismessung circleMeasure;
        internal Winkelmessung angleMeasure;
        internal Polygonmessung areaMeasure;
        internal CountPoints zaehlung;
        internal SingleAnnotation annotation;
        internal SingleArrow arrow;
        internal Skale skala;
        internal ShowDateTime dateTime;
        internal bool creationMode;         // es befindet sich gerade eine Messung in der Erstellung

        /// <summary>
        /// Set to true in the constructor.
        /// </summary>
        bool calibrationIsPossible;
        internal Calibration newCalibration;
        /// <summary>
        /// Starts null, so a calibration has to be made before lengths can be measured against it.
        /// </summary>
        internal Calibration usedCalibration;

        // Zulässige Messungen abspeichern für die einzelnn Messungen
        internal System.Collections.Generic.List<Laengenmessung> allMeasures;           // hier werden alle vorhandenen Längenmessungen gespeichert
        /// <summary>
        /// Like allMeasures, these lists are created empty in the constructor and are never null
        /// after it.
        /// </summary>
        internal System.Collections.Generic.List<Zweipunkt> allTwoPointMeasures;           // hier werden alle vorhandenen TwoPointMMessungen gespeichert
        internal System.Collections.Generic.List<Winkelmessung> allAngleMeasures;
        internal System.Collections.Generic.List<Polygonmessung> allAreaMeasures;
        internal System.Collections.Generic.List<CountPoints> allCountings;
        internal System.Collections.Generic.List<SingleAnnotation> allAnnotations;
        internal System.Collections.Generic.List<SingleArrow> allArrows;
        internal System.Collections.Generic.List<mli_files.Kreismessung> allCircles;

        bool validMeasure;                  // es gibt zur Zeit eine gültige Messung  -- Diese Angabe benötige ich zum Verhindern doppeltes Einzeichnen eines gezeichneten Objekts

        /// <summary>
        /// White pen created in the constructor.
        /// </summary>
        System.Drawing.Pen stift;
        /// <summary>
        /// Starts at (-2000, -2000), well outside any image.
        /// </summary>
        System.Drawing.Point strichpoint;

        /// <summary>
        /// The initializer says false, but the constructor sets this to true.
        /// </summary>
        internal bool pixelRuler = false;

        bool Marker = false;
        bool validCounting;
        internal bool directClickOnCountButton;               // zeigt an, ob auf einen der Count-Knöpfe geklickt wurde

        // Hintergrundbild
        internal TIS.Imaging.OverlayBitmap Ovb;                 // um das Overlaybitmap meines Iamgingcontrols zu benutzen
        /// <summary>
        /// Not set in the constructor, so it starts false.
        /// </summary>
        internal bool ovbIsReady;

        // hier Buttons, die deaktiviert und eingeschaltet werden sollen
        internal System.Collections.Generic.List<System.Windows.Forms.ToolStripButton> Buttons;
        internal System.Collections.Generic.List<System.Windows.Forms.ToolStripButton> CountButtons;

        /// <summary>
        /// Set false in the constructor, so new measurements can be started from the beginning.
        /// </summary>
        internal bool buttonsBlocked;                 // verhindert, dass neue Messungen und ähnliches begonnen kann
        internal moveableObject activeMoveable;       // hält die gerade aktive und mit Endpunkten versehene Messung bzw. Linie
        internal Distance activeSelectable;         // hält das gerade gewählte und selektiere Linienobjekt (in Form von Basisklasse distance, weil: SingleAnnotation
        internal bool activatedByDoubleClick;         // zu aktivierende Linie wurde durch Doppelklick gewählt
        internal bool annotationAlreadyActive;        // da das TextBoxchen auch ein Doppelklick besitzt

        /// <summary>
        /// Not set in the constructor.
        /// </summary>
        internal ButtonsEnabled enabledList; // Zeigt an, welche Buttons aktiviert sind

        /// <summary>
        /// Imports the GDI pattern block-transfer function, which fills a rectangle on a device
        /// context using the given raster operation.
        /// </summary>
        [DllImport("gdi32")]
        private static extern bool PatBlt(IntPtr hdc, int nXLeft, int nYLeft, int nWidth, int nHeight, uint dwRop);

        /// <summary>
        /// Raster operation value kept for use with PatBlt.
        /// </summary>
        private uint inverter = 5570569u;

        /// <summary>
        /// Imports the Win32 cursor display counter. Each call with true raises the counter and
        /// each call with false lowers it, and the cursor is visible while the counter is zero or
        /// more.
        /// </summary>
        [DllImport("user32")]
        static extern int ShowCursor(bool bShow);

        // Zoomwert im Vergleich zur Originalgröße -- benötige ich zur Berechnung bei BestFit-Größe
        internal float Zoom;
        /// <summary>
        /// Not set in the constructor.
        /// </summary>
        int former_X;
        int former_Y;

        /// <summary>
        /// Not created in the constructor.
        /// </summary>
        internal TextInput TextBox; // hier die kleine TextBox definieren

        int start_X;       // Variablen für den Abstand der Mausreferenzpunkte zum momentanen Bildanfang
        int end_X;
        int start_Y;
        int end_Y;

        /// <summary>
        /// Starts as parameterChanged.none.
        /// </summary>
        internal parameterChanged Parameter;
        Size tbSize; // KLasse des Textboxes
        /// <summary>
        /// modeBestFit is set false at the start of the constructor; the other fields in this group
        /// are not set there.
        /// </summary>
        internal float mainPanelRatio;
        internal bool modeBestFit;
        internal bool FullScreen;
        internal string DeviceIdentifier;
        internal bool fullscreenJustEnded;
        internal mli mliImage;
        internal bool MLIMode;
        internal bool MLIWasChanged;
        internal string openFile;
        internal string fileToReplace;
        /// <summary>
        /// These four configuration flags are all set false in the constructor.
        /// </summary>
        internal bool fallBack;
        internal bool dontDeleteAfterConfigChange;
        private bool dontsaveconfig;
        internal bool overwriteWithStandard;

        // Farbwechsel
        internal System.Drawing.Color lineColor_eins;
        internal System.Drawing.Color lineColor_zwei;
        internal System.Drawing.Color lineColor_now;
        internal bool farbWechselModus;

        /// <summary>
        /// 250 ms start-up timer, enabled in the constructor, ticking into delayStartofDisplay.
        /// </summary>
        System.Windows.Forms.Timer delayStart;

        System.Drawing.Rectangle oldLeftRulerRect;
        /// <summary>
        /// Not set in the constructor; firstStartWithFullsize is the flag the constructor derives
        /// from the preferences.
        /// </summary>
        internal bool fullSizeWasStartOption;
        // diese Timer und Methode sollen verhindern, dass das ImagingControl flattert, wenn bei mit der Maus ein Rahmen gezogen wird.
        internal System.Windows.Forms.Timer switchOffImagingcontrol;

        /// <summary>
        /// Set true in the constructor.
        /// </summary>
        internal bool AddingElements;

        internal bool DatumAktiv;
        internal bool ZeitAktiv;

        /// <summary>
        /// Graphics and pens for the selection drawn with the mouse; the constructor creates none
        /// of them.
        /// </summary>
        internal System.Drawing.Graphics SelectByMouse;
        internal System.Drawing.Pen penForLines;
        internal System.Drawing.Pen penForDeleteLines;

        /// <summary>
        /// Last mouse position and start and end points of a selection drawn with the mouse; not
        /// set in the constructor.
        /// </summary>
        internal int oldXforSelectByMouse;
        internal int oldYforSelectByMouse;
        internal System.Drawing.Point StartPointOfSelection;
        internal System.Drawing.Point EndPointOfSelection;

        internal bool firstPoint;

        /// <summary>
        /// Set true in the constructor, so the first mouse move can be told apart from later ones.
        /// </summary>
        internal bool isFirstMove;

        internal bool ROIMode;

        /// <summary>
        /// Set false in the constructor.
        /// </summary>
        internal bool histoIsActive;
        
        internal bool dontResetTopLayer; // ResetTopLayer wird nur benutzt, falls auf einen Mess,- Zählknopf oder anderen Knopf gedrückt wird, der ROI (rot) erzeugt

        // für Zweipunkt
        internal string standarddist;
        /// <summary>
        /// Not set in the constructor.
        /// </summary>
        internal Zweipunkt prLgt;
        internal Zweipunkt prWdth;

        // für Import von Bildern
        internal bool missingFormat;

        /// <summary>
        /// Raw image data and the imported image object for imports; not set in the constructor.
        /// </summary>
        internal byte[] ImportImageData;
        internal importedImage impImage;

        internal ShowRunTime runTimeAnnot;

        internal bool aswIsActiveAndIsNotROI; // Image Stretch With Black Borders  // dient zur Überprüfung, ob die MaßXYZ- und Annotations-Buttons aktiviert werden sollten  Actually this is only needed for ROI!   
        /// <summary>
        /// These flags are not set in the constructor and start false.
        /// </summary>
        internal bool isAtCalibration;
        internal bool isfromImportProcess;
        internal bool doNotPaintRuler;
        internal bool paintRulerSupressed;

        /// <summary>
        /// Set false in the constructor.
        /// </summary>
        bool fillall;

        /// <summary>
        /// 250 ms timer, created disabled in the constructor.
        /// </summary>
        internal System.Windows.Forms.Timer jpegLoader;

        /// <summary>
        /// Both set false in the constructor.
        /// </summary>
        internal bool imageIsStacked;
        internal bool configConfirmedAtImport;
        /// <summary>
        /// Not created in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer showBlack; // zum schwarz-ausfüllen des MessingControls

        int linealX; // X und Y Koordinaten des Linlas, falls eine Messung per Maus ausgewählt und verschoben werden kann
        int linealY;

        /// <summary>
        /// Not set in the constructor.
        /// </summary>
        bool newTopline;
        bool newLeftLine;

        /// <summary>
        /// True only when the Vollbild preference and camera start were both true at construction.
        /// </summary>
        internal bool firstStartWithFullsize;
        /// <summary>
        /// Marks whether InitializeComponent has finished.
        /// </summary>
        bool isAfterDesigner;
#endregion // Attributes

#region Steuerelemente
        /// <summary>
        /// Container for designer components. It is built by InitializeComponent together with the
        /// controls below.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The controls from here to the end of the class are built by InitializeComponent and are
        /// null before it runs. For that reason the constructor only touches them after that call.
        /// </summary>
        internal System.Windows.Forms.ToolStrip toolStripMeasure;
        internal System.Windows.Forms.ToolStripButton tsbtnKalibrieren;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        internal System.Windows.Forms.ToolStripButton tsbtnWinkelmessung;
        internal System.Windows.Forms.ToolStripButton tsbtnLaengenmessung;
        internal System.Windows.Forms.ToolStripButton tsbtnPolygon;
        internal myImagingControl icImagingControl2;
        internal System.Windows.Forms.Button btnLineal;
        internal UserRulerPanel leftPanel;
        internal UserRulerPanel topPanel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbtnZaehlung_loeschen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.ToolStrip toolStripCount;
        private System.Windows.Forms.ToolStripButton tsbtnZaehlsymbol_wechseln;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem speichernUnterToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiSchliessen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDatei;
        internal System.Windows.Forms.MenuStrip menuStrip2;
        internal System.Windows.Forms.ToolStripMenuItem tsmiEinfrieren;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMessen;
        private System.Windows.Forms.ToolStripMenuItem tsmiZaehlen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMessungenLoeschen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiInaktiveAusblenden;
        internal System.Windows.Forms.ToolStripMenuItem tsmiSchriftoptionen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiKalibrieren;
        internal System.Windows.Forms.ToolStripMenuItem tsmiLaengenmessung;
        internal System.Windows.Forms.ToolStripMenuItem tsmiWinkelmessung;
        internal System.Windows.Forms.ToolStripMenuItem tsmiFlaechenmessung;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMaßstab;
        internal System.Windows.Forms.ToolStripMenuItem tsmiText;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMarkierungspfeil;
        internal System.Windows.Forms.ToolStripMenuItem tsmiSymbolWechsel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        internal System.Windows.Forms.ToolStripMenuItem tsmiGroesse;
        internal System.Windows.Forms.ToolStripMenuItem tsmi5pix;
        internal System.Windows.Forms.ToolStripMenuItem tsmi10pix;
        internal System.Windows.Forms.ToolStripMenuItem tsmi20pix;
        internal System.Windows.Forms.ToolStripMenuItem tsmi30pix;
        internal System.Windows.Forms.ToolStripMenuItem tsmi40pix;
        internal System.Windows.Forms.ToolStripMenuItem tsmi50pix;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMarkierungsfarbe;
        private System.Windows.Forms.ToolStripMenuItem tsmiAnsicht;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        internal System.Windows.Forms.ToolStripMenuItem tsmiHistogramm;
        private System.Windows.Forms.ToolStripMenuItem tsmiZoom;
        internal System.Windows.Forms.ToolStripMenuItem tsmi30Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi40Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi50Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi60Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmiBildSpeichern;
        internal System.Windows.Forms.ToolStripMenuItem tsmiVideo;
        internal System.Windows.Forms.ToolStripMenuItem tsmiBearbeiten;
        internal System.Windows.Forms.ToolStripMenuItem tsmiKameraeinstellungen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        internal System.Windows.Forms.ToolStripMenuItem tsmiEntrauschen;
        internal System.Windows.Forms.ToolStripMenuItem tsmi0;
        internal System.Windows.Forms.ToolStripMenuItem tsmi2;
        internal System.Windows.Forms.ToolStripMenuItem tsmi4;
        internal System.Windows.Forms.ToolStripMenuItem tsmi8;
        internal System.Windows.Forms.ToolStripMenuItem tsmi16;
        internal System.Windows.Forms.ToolStripMenuItem tsmi32;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDeshading;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDeshadingStarten;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDeshadingDeaktivieren;
        private System.Windows.Forms.ToolStripMenuItem linienoptionenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmischriftauswahl;
        private System.Windows.Forms.ToolStripMenuItem tsmihintergrundfarbe;
        internal System.Windows.Forms.ToolStripMenuItem tsmiLinienfarbe;
        private System.Windows.Forms.ToolStripMenuItem tsmelinienstaerke;
        internal System.Windows.Forms.ToolStripMenuItem tsmi1px;
        internal System.Windows.Forms.ToolStripMenuItem tsmi2px;
        internal System.Windows.Forms.ToolStripMenuItem tsmi3px;
        internal System.Windows.Forms.ToolStripMenuItem tsmi4px;
        internal System.Windows.Forms.ToolStripMenuItem tsmi5px;
        internal System.Windows.Forms.ToolStripMenuItem tsmihintergrundfarbeVerwenden;
        private System.Windows.Forms.ToolStripMenuItem tsmilaengenangaben;
        internal System.Windows.Forms.ToolStripMenuItem tsmiµm;
        internal System.Windows.Forms.ToolStripMenuItem tsmimm;
        internal System.Windows.Forms.ToolStripButton tsbtnZaehlung_mit_kreuz;
        internal System.Windows.Forms.ToolStripButton tsbtnZaehlung_mit_kreis;
        internal System.Windows.Forms.ToolStripMenuItem tsmiKreuze;
        private System.Windows.Forms.ToolStripMenuItem tsmiKreise;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        internal System.Windows.Forms.ToolStripMenuItem tsminurAktiveZaehlungZeigen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiNeueZaehlungMitNamen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAlleZaehlungenLoeschen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAktiveZaehlungLoeschen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiZaehlung;
        internal System.Windows.Forms.ToolStripMenuItem schriftauswahlToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem bestFitToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAntiAlias;
        internal System.Windows.Forms.ToolStripMenuItem tsmiVollbild;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMli_oeffnen;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAlsBitmapSpeichern;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAlsJpegSpeichern;
        internal System.Windows.Forms.ToolStripMenuItem tsmiZuletztGeoeffneteMlis;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDatenansicht;
        internal System.Windows.Forms.ToolStripButton tsbtnZweipunkt;
        internal System.Windows.Forms.ToolStripMenuItem tsmiZweipunkt;
        internal System.Windows.Forms.ToolStripButton tsbtnKreismessung;
        internal System.Windows.Forms.ToolStripMenuItem tsmiKreismessung;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDynamicEnhancer;
        internal System.Windows.Forms.ToolStripMenuItem tsbtnStack;
        private System.Windows.Forms.ContextMenuStrip ctxtAufnahme;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ContextMenuStrip ctxtVideo;
        internal MyPanel mainPanel;
        private System.Windows.Forms.BindingSource bindingSource1;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMonochrom;
        internal System.Windows.Forms.ToolStripMenuItem tsmi_BildspiegelHoriz;
        internal System.Windows.Forms.ToolStripMenuItem tsmi_BildspiegelVert;
        internal System.Windows.Forms.ToolStrip toolStripAnnot;
        internal System.Windows.Forms.ToolStripButton tSbtnAnnotation;
        internal System.Windows.Forms.ToolStripButton tsbtnPfeil;
        internal System.Windows.Forms.ToolStripMenuItem tsmiDatum;
        internal System.Windows.Forms.ToolStripMenuItem tsmiUhrzeit;
        internal System.Windows.Forms.ToolStripButton tsbtnDatum;
        internal System.Windows.Forms.ToolStripButton tsbtnTime;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAlsTiffSpeichern;
        internal System.Windows.Forms.ToolStripMenuItem tsmi_MesswerteAusblenden;
        internal System.Windows.Forms.ToolStripMenuItem tsmiBilderstapel;
        internal System.Windows.Forms.ToolStripMenuItem tsmi6px;
        internal System.Windows.Forms.ToolStripMenuItem tsmi7px;
        internal System.Windows.Forms.ToolStripMenuItem bildImportierenToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem tsmi25Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi70Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi80Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi90Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi100Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi110Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi120Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi130Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi140Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi150Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi175Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsm200Prozent;
        internal System.Windows.Forms.ToolStripMenuItem tsmi250Prozent;
        internal System.Windows.Forms.ToolStripButton tsbtnMaßstab;
        internal System.Windows.Forms.ToolStripButton tsbtnAlleAnnotationenLoeschen;
        internal System.Windows.Forms.ToolStripButton tsbtnAlle_zaehlungen_loeschen;
        internal System.Windows.Forms.ToolStripMenuItem TSMI_Bildausschnitt;
        internal System.Windows.Forms.ToolStripMenuItem tsmi_cvdKompensation;
        /// <summary>
        /// Transparency control, given this form as myDSP and docked to fill in the constructor.
        /// </summary>
        internal UCtransp transp;
        private System.Windows.Forms.ToolStripMenuItem tsmiKopieren;
        private System.Windows.Forms.ToolStripMenuItem tsmiAlsJpgKopieren;
        /// <summary>
        /// The camera, frame and video buttons get their images resized to their own size in the
        /// constructor when they have an image.
        /// </summary>
        internal System.Windows.Forms.Button btn_Camera;
        internal System.Windows.Forms.Button btn_Frame;
        internal System.Windows.Forms.Button btn_Stack;
        internal System.Windows.Forms.Button btn_Video;
        /// <summary>
        /// Full-screen controls, hidden in the constructor. The top and side controls remember
        /// their starting positions.
        /// </summary>
        internal btnControl btnControlFS;
        internal TopControl topControlFS;
        internal bottomControl btmControlFS;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        /// <summary>
        /// Tooltip component built by InitializeComponent with the other controls.
        /// </summary>
        internal System.Windows.Forms.ToolTip toolTip1;
#endregion // Steuerelemente

    }
}
