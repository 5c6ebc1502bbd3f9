/*
 * Holds the state of a Windows Forms window: lists of microscopes, cameras, frame grabbers and
 * calibrations, references to configuration and tool windows, camera, image, video and display
 * settings, timers, cached button images, and the designer-created controls. No instance field
 * here has an initializer, so every reference starts null, every bool false, every number zero and
 * every Color empty until other members of the class assign them. Two native functions are also
 * imported. One passes a language string to a helper DLL, and the other tells Windows whether the
 * system or display must stay awake, using the flag constants declared with it.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using TIS.Imaging;

namespace menu
{
	public partial class Form1 : Form
	{
		// ausgelagerte Funktionen
		public ArrayList Microscopes;

		public CameraList Cameras;

		public IEEEList IEEECams;

		public CalList Calibrations;

		// Fenster zur Konfiguration des Mikroskops
		private cfgMicroscope scopewindow;

		// Fenster zur Konfiguration der analogen Kamera
		private FormAnalogKamera camerawindow;

		public Microscope TheScope;

		internal imageOptions usedImageOptions;

		internal lastUsedSaveImageParams lastUsedImageParams;

		internal float degreeOfDynamic;

		internal int dynClipping;

		internal imageStack stackOptions;

		internal videoOptions usedVideoOptions;

		internal Display MeasureDisplay;

		private OpenCam start;

		private Display videoDisplay;

		// alle verwendeten Geräte (Frame-Grabber, Kameras)
		public ArrayList UsedDevices;

		internal bool isDirectFromComboBoxCamera;

		/// <summary>
		/// ArrayList stores plain object, so each element read from Microscopes, UsedDevices,
		/// FrameGrabbers or serialnums has to be cast. A wrong cast fails only at run time with
		/// InvalidCastException, and nothing in the type stops elements of mixed types.
		/// </summary>
		internal ArrayList FrameGrabbers;

		// Kamera-Konfigurationsfenster
		private cfgIEEECam firewirewindow;

		/// <summary>
		/// An MdiClient is the control Windows Forms creates to host MDI child windows once a
		/// form's IsMdiContainer is set.
		/// </summary>
		internal System.Windows.Forms.MdiClient Background;

		internal bool ChangeDispaly;

		private Form1.mdiClientScrollbarHider hideTheScrollbars;

		internal bool Calibrated;

		/// <summary>
		/// A Binding copies values between a control property and a data source property; by
		/// default the source is updated when the control validates, and the control is updated
		/// when the source raises a change notification.
		/// </summary>
		private Binding bindBackground;

		internal bool pixelInfoActive;

		private System.Drawing.Point oldValues;

		internal bool Aufnahme;

		internal bool showOnlyActiveCounting;

		internal bool showOnlyActiveMeasure;

		/// <summary>
		/// A Graphics object keeps GDI+ resources until Dispose is called, and one taken from a
		/// control with CreateGraphics stays valid only while that control's window handle exists.
		/// </summary>
		internal Graphics grfxPinfo;

		internal string cfgpath;

		internal string cfgBak;

		internal string cfgBasis;

		private bool microscopeWasNone;

		private bool lensWasNone;

		private bool factorWasNone;

		internal Preferences PMS;

		internal Preferences voreinstellungen;

		internal bool histogramMode;

		/// <summary>
		/// Color is a struct whose default is Color.Empty: IsEmpty is true, A is 0 and ToArgb()
		/// returns 0, so an unassigned colour here draws as fully transparent rather than as opaque
		/// black.
		/// </summary>
		internal Color arbeitsBereich;

		internal Color tstBack;

		internal Form1.openElements elements;

		private int oldZoomValue;

		internal bool wasModeBestFit;

		internal Histogramm hstWindow;

		private bool entrauschen_was_enabled;

		internal string LastUsedDevice;

		internal bool ChangeSizeFromMinimized;

		/// <summary>
		/// As a System.Windows.Forms.Timer it starts disabled with a 100 ms Interval and raises
		/// Tick on the UI thread, so handlers may touch controls directly but a long handler
		/// freezes the window; the same holds for PerformanceChecker and HeliconLoader.
		/// </summary>
		internal Timer EndAntiAliasBlocker;

		private int normalSplitDistance;

		internal float DpiFaktor;

		internal byte[] littleByteArray;

		internal string preferredDirectory;

		/// <summary>
		/// List&lt;string&gt; accepts duplicates and keeps insertion order, so any cap on the
		/// number of entries or removal of repeats must happen where entries are added.
		/// </summary>
		internal List<string> lastOpenedFiles;

		private bool openWithMli;

		internal bool remove_Old_MLI;

		internal minimizedGroupboxes closedboxes;

		internal FormDatenansicht data;

		private byte[] imageLongExpData;

		internal bool comesFromEnhancer;

		internal Dynamic dyn;

		internal bool confirmSetup;

		private bool forgetMicroscope;

		private bool forgetFactor;

		private bool forgetObjective;

		internal bool configIsConfirmed;

		internal bool imageStackFormIsOpened;

		internal Color transparentColor;

		internal int wb_Red;

		internal int wb_Green;

		internal int wb_Blue;

		internal bool onlyElement;

		/// <summary>
		/// The pipette fields are bytes (0 to 255) while wb_Red, wb_Green and wb_Blue are ints;
		/// byte to int widens implicitly, but int to byte needs a cast that, unchecked, keeps only
		/// the low 8 bits, so 300 becomes 44 and -1 becomes 255.
		/// </summary>
		private byte pipette_red;

		private byte pipette_green;

		private byte pipette_blue;

		private int red_old;

		private int green_old;

		private int blue_old;

		private int wbroundCounter;

		private int x_pipette;

		private int y_pipette;

		private bool red_decr;

		private bool red_incr;

		private bool blue_decr;

		private bool blue_incr;

		private int stepper;

		internal kameraeinstellungen cam;

		internal bool camIsOpen;

		internal int setExposure_Pause;

		internal bool lcc_was_active;

		private bool isFirstExposureRound;

		internal int old_ExpoVal;

		internal bool dontShowValues;

		internal objectValues prfsDateTime;

		internal objectValues prfsRuntime;

		internal bool usePrefsForDateTime;

		internal bool usePrefsForRuntime;

		internal bool exposureByButton;

		internal bool AuswahlSelected;

		internal bool noSelectedIndex;

		internal bool VisibilitySupressedByROI;

		internal string lastMLIDir;

		internal int old_Sharpness_Value;

		internal int old_Denoise_Value;

		internal float frate;

		internal int starvisFRIdx;

		internal float BlineThickness;

		internal double BlineLength;

		internal Color BlineColor;

		internal int cfgVersion;

		internal bool showScaleValue;

		internal bool showScaleLimits;

		internal int FramerateForVideo;

		internal int FormatForVideo;

		internal int OldFramerateForVideo;

		internal int OldFormatForVideo;

		internal bool wasBestFit;

		internal float dpiFkt;

		internal ArrayList serialnums;

		private bool valuesFromConfig;

		private string myOldAppdata;

		internal bool forceAntialias;

		private int penwdth;

		internal float dpiLimit;

		/// <summary>
		/// These are two independent lists; nothing in their types keeps them disjoint or in step,
		/// so a format added to one is not seen in the other.
		/// </summary>
		internal List<CamFormat> CamDefsWithoutBinning;

		internal List<CamFormat> CamDefsWithBinning;

		internal CamFormat CF;

		private res_Form defNewRes;

		internal bool icIsVisible;

		internal bool noDoubleIndexCall;

		/// <summary>
		/// ComputerInfo from Microsoft.VisualBasic.Devices reports memory sizes such as
		/// AvailablePhysicalMemory in bytes as ulong, the same type as availableRAM; 8 GiB is
		/// 8589934592.
		/// </summary>
		internal ComputerInfo computerInfo;

		internal ulong availableRAM;

		internal Timer PerformanceChecker;

		internal bool overjumpFrame;

		internal bool slowStart;

		internal int delta_X;

		internal int delta_Y;

		private double rel_X;

		private double rel_Y;

		private Point lcpt;

		internal List<Form1.ctrlValues> moveList;

		internal Color fwColor;

		internal string nameOfDeshader;

		internal bool isImportedImage;

		internal bool supressDirectSaving;

		private Preferences oldprefs;

		internal ImageTimer tmr;

		private bool comesFromCombobox;

		internal bool isInStackMode;

		internal bool firstStackImage;

		internal int stackIndex;

		private string baseDir;

		internal bool atFSstart;

		internal booster boostValues;

		internal bool boostMode;

		internal bool comesFromBoostManaging;

		internal cvd cvdKompens;

		internal CVDList allCVDs;

		internal int idxOfUsedCam;

		internal int numberOfCams;

		internal ControlVideo videoStopper;

		internal cvd_init cvIn;

		internal int cvdIndex;

		internal bool cvdKompensActive;

		internal bool cvdWindowOpen;

		/// <summary>
		/// Until an array is assigned, Zoomfactors is null; once assigned its length is fixed, and
		/// any index outside 0 to Length - 1 throws IndexOutOfRangeException.
		/// </summary>
		internal float[] Zoomfactors;

		internal bool shiftpressed;

		internal bool saveMLIWithoutBorder;

		private bool saveCFGFile;

		internal bool isStartCam;

		internal bool stopSavingDirect;

		internal bool deleteAnnotsAfterFreeze;

		internal bool deleteCountingsAfterFreeze;

		internal helicon_values HeliconFocus;

		internal helicon_values HeliconWork;

		internal Timer HeliconLoader;

		internal string HeliconFileToLoad;

		internal bool RenderOptsOpen;

		internal HeliconRender rndopts;

		internal string tempPath;

		internal bool standbySupressed;

		internal bool useEnglish;

		private bool englishWasActive;

		internal bool showCamButton;

		internal string startDirect;

		internal BSize buttonSize;

		internal int btnSize;

		private bool bottomControlWasVisible;

		internal bool bottomControlVisible;

		internal bool topControlVisible;

		internal bool leftControlVisible;

		internal bool cameraButtonVisible;

		internal bool videoButtonVisible;

		internal string calStr;

		internal Skale scaleInUnstackedImage;

		internal Size formerFSsize;

		/// <summary>
		/// Point and Size are structs, so storing one copies its X and Y or Width and Height; a
		/// saved location does not follow later moves of the control it was read from.
		/// </summary>
		internal Point topCLoc;

		internal Point LeftCLoc;

		internal Point BottomCLoc;

		// VARIABELN FÜR CFG LADEN IM SNIPPET MODUS
		//==========================================
		internal bool cfgChangedInSnippet;

		internal bool activateContextOfToplayer;

		// Buttons, die ständig gewechselt aussehen müssen
		private Bitmap tpPlay;

		/// <summary>
		/// Each Bitmap holds GDI+ memory until it is disposed, and the 16 bitmaps declared here
		/// stay reachable for as long as the form instance is.
		/// </summary>
		private Bitmap tpStop;

		private Bitmap tpStack;

		private Bitmap tpStopStack;

		private Bitmap tpHorizBack;

		private Bitmap tpHoriz;

		private Bitmap tpVertBack;

		private Bitmap tpVert;

		private Bitmap tpColor;

		private Bitmap tpMono;

		internal Bitmap tpStartAuswahl;

		internal Bitmap tpEndAuswahl;

		private Bitmap tpPixInfoOff;

		private Bitmap tpPixInfoOn;

		private Bitmap tpAufnahmeAn;

		private Bitmap tpAufnahmeAus;

		/// <summary>
		/// CharSet.Unicode marshals the string as a null-terminated UTF-16 buffer. The DLL and its
		/// SetLanguage entry point are looked up on the first call rather than when the form loads,
		/// so a missing file raises DllNotFoundException and a missing export
		/// EntryPointNotFoundException at that call.
		/// </summary>
		[DllImport("locload31.dll", CharSet = CharSet.Unicode)]
		private static extern void SetLanguage(string lang);

		/// <summary>
		/// Returns the execution state in force before the call, or 0 if the call failed; the
		/// argument is a bitwise OR of the ES_ flags below.
		/// </summary>
		[DllImport("kernel32.dll")]
		internal static extern uint SetThreadExecutionState(uint esFlags);

		/// <summary>
		/// Each flag is a single bit (1, 2, 4, 64 and the top bit), so they combine with | without
		/// overlapping.
		/// </summary>
		private const uint ES_SYSTEM_REQUIRED = 1u;

		private const uint ES_DISPLAY_REQUIRED = 2u;

		private const uint ES_USER_PRESENT = 4u;

		private const uint ES_AWAYMODE_REQUIRED = 64u;

		/// <summary>
		/// This is 0x80000000. With ES_CONTINUOUS set, the other flags stay in force until the next
		/// call that includes it: ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED is
		/// 0x80000003 (2147483651) and keeps system and display awake, while ES_CONTINUOUS alone
		/// clears them. Without it, the flags only reset the idle timers once.
		/// </summary>
		private const uint ES_CONTINUOUS = 2147483648u;

		/// <summary>
		/// This is the container the Windows Forms designer uses for components; disposing it
		/// disposes every component added to it.
		/// </summary>
		private IContainer components;

		internal SplitContainer SpContainer;

		private ToolStripPanel toolStripPanel1;

		private ToolStripMenuItem tsmiBearbeiten;

		internal ToolStripMenuItem tsmiMikroskopkonfiguration;

		private ToolStripMenuItem neuToolStripMenuItem;

		internal ToolStripMenuItem tsmiKamerakonfiguration;

		private ToolStripMenuItem tsmiAnsicht;

		private ToolStripMenuItem statuszeileToolStripMenuItem;

		private ToolStripMenuItem symbolleisteToolStripMenuItem;

		private ToolStripMenuItem hilfeToolStripMenuItem;

		internal myTsCombobox cbxKamera;

		private ToolStripLabel toolStripLabel2;

		internal myTsCombobox cbxFormat;

		private ToolStripSeparator toolStripSeparator12;

		private ToolStripLabel labelMikroskop;

		private ToolStripLabel labelZwischenvergrößerung;

		internal myTsCombobox cbxZusatzfaktor;

		private ToolStripLabel labelObjektiv;

		internal myTsCombobox cbxObjektiv;

		internal ToolStripLabel labelObjektivDescr;

		private ToolStripSeparator toolStripSeparator7;

		private ToolStripSeparator toolStripSeparator6;

		internal ToolStripButton tsbtnStandbild;

		internal myTsCombobox cbxzoom;

		private ToolStripMenuItem tsmiBilder;

		internal ToolStripButton tsbtnHistogramm;

		internal MenuStrip msHauptmenu;

		internal UserToolStrip tsMain;

		internal ToolStripButton tsbtnVollbild;

		internal ToolStripButton tsbtn_Videosequenz_speichern;

		internal ToolStripMenuItem tsmiDatei;

		internal ToolStripMenuItem linealToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator1;

		internal ToolStripButton tsbtnZoom_plus;

		internal ToolStripButton tsbtnZoom_minus;

		private ToolStripMenuItem anleitungZuMikroLivepdfToolStripMenuItem;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem überToolStripMenuItem;

		internal myTsCombobox cbxFramerate;

		internal ToolStripLabel lblFramerate;

		internal ToolStripButton tsbtnBMP;

		internal ToolStripButton tsbtnJPG;

		internal ToolStripMenuItem bendenToolStripMenuItem;

		internal ToolStripButton tsbtnEinzelbild_speichern;

		private ToolStripButton tsbtnDatenansicht;

		internal ToolStripButton tsbtnStack;

		internal ToolStripButton tsbtnDynamicEnhancer;

		internal ToolStripButton tsbtnPixelinfo;

		internal myImagingControl icImagingControl1;

		private ToolStripLabel toolStripLabel1;

		internal ToolStripLabel tslblCam;

		private ToolStripSeparator toolStripSeparator4;

		internal ToolStripMenuItem tsmiKamera;

		private ToolStripSeparator toolStripSeparator5;

		private ToolStripMenuItem tsmi_Ausgangskonfiguration;

		internal ToolStripButton tsbtn_HorizontalSpiegel;

		internal ToolStripButton tsbtn_VertikalSpiegel;

		internal ToolStripMenuItem tsmiArbeitsbereich;

		internal ToolStripButton tsbtnTIF;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStripStatusLabel toolStripStatusLabel2;

		private ToolStripStatusLabel toolStripStatusLabel3;

		internal ToolStripStatusLabel tSpLabelFrequenz;

		private ToolStripStatusLabel toolStripStatusLabel4;

		private ToolStripStatusLabel toolStripStatusLabel6;

		internal ToolStripStatusLabel tspLabelModus;

		private ToolStripStatusLabel toolStripStatusLabel5;

		internal ToolStripStatusLabel tspLabelRam;

		private ToolStripStatusLabel toolStripStatusLabel7;

		internal StatusStrip statusStrip;

		internal myTsCombobox cbxMikroskop;

		internal ToolStripButton tsbtnStapel;

		private ToolStripMenuItem tsmiVideos;

		internal ToolStripMenuItem tsmiKamerawechsel;

		internal ToolStripButton tsbtnRestore;

		private ToolStripMenuItem tsmi_einstellungenZurücksetzen;

		private ToolStripMenuItem tsmi_konfigurationExportieren;

		private ToolStripMenuItem tsmi_konfigurationImportieren;

		internal UserPanel panel1;

		internal CustomGroupBox groupBox4;

		/// <summary>
		/// Setting a TabPage's Visible to false does not hide its tab; a page has to be removed
		/// from TabPages to disappear and inserted again at its index to return.
		/// </summary>
		internal TabControl TbControlKamera;

		private TabPage tabPage2;

		internal Label lbl_dB;

		private Button btn_belichtung_one_push;

		/// <summary>
		/// NumericUpDown.Value is a decimal, and assigning a value outside Minimum to Maximum
		/// throws ArgumentOutOfRangeException, so values coming from a camera or from settings must
		/// be clamped before assignment.
		/// </summary>
		internal NumericUpDown nudBelichtungsautomatik;

		internal CheckBox cbxBelichtungsautomatik;

		internal TrackBar tbrBelichtungsauto;

		internal TrackBar tbrAutoMax;

		internal HistoryNumericUpDown nudAutoMax;

		private Label label32;

		private Button btnEinhundertstel;

		private Button btnEinfunfzigstel;

		private Label label24;

		internal TrackBar tbrVerstaerkung;

		internal HistoryNumericUpDown nudBelichtung;

		private Label label19;

		private Label label20;

		private Label label18;

		private Label label15;

		/// <summary>
		/// TrackBar.Value is an int that must lie between Minimum and Maximum, or assignment throws
		/// ArgumentOutOfRangeException. Assigning a new value raises ValueChanged, so a handler
		/// that sets a paired control raises that control's event in turn, while assigning an
		/// unchanged value raises nothing.
		/// </summary>
		internal TrackBar tbrBelichtung;

		internal TabPage tabPage1;

		internal Button Btn_WB_Pipette;

		internal CheckBox cbxAuto_white_balance;

		internal Button BtnWhiteBalance;

		internal Label lbl_FTon;

		internal TrackBar TbrWb_rot;

		internal TrackBar tbrWb_gruen;

		internal Button btnSaturation_neutral;

		internal Label lbl_Saettigung;

		private Label label29;

		private Label label16;

		private Label label22;

		private Label label21;

		private Label label17;

		internal Label label34;

		internal TrackBar tbrWb_blau;

		internal TrackBar tbrFarbton;

		internal CheckBox cbxFarbaufbesserung;

		internal Label label25;

		internal TrackBar tbrSaettigung_dfk41;

		private PictureBox picBoxBlue;

		private PictureBox picBoxGreen;

		private PictureBox picBoxRed;

		private TabPage tabPage3;

		private Label label30;

		internal Label lbl_Farbton;

		internal Button btnHue_180;

		internal Button Btn_Wb_OnePush_dfk41;

		internal CheckBox cbxAuto_wb_dfk41;

		internal TrackBar tbrWb_rot_dfk41;

		internal TrackBar tbrWb_blau_dfk41;

		internal TrackBar tbrFarbton_dfk41;

		private Label label28;

		private Label label27;

		private Label label26;

		private TabPage tabPage4;

		internal Label lbl_spt;

		internal TrackBar tbrBlackpoint;

		private Label label4;

		internal Button btn_Gamma045;

		internal Label lbl_sharpness;

		internal TrackBar tbrSchaerfe;

		internal Label lbl_schaerfe;

		internal Label Lbl_Gamma;

		internal Button btnGamma_eins;

		internal Label lblGamma;

		internal TrackBar tbrGamma;

		private SizeChangeButton btnExpand4;

		private CustomGroupBox grbx;

		internal Button btnCloseArbeitsBereich;

		private Label label8;

		internal CustomGroupBox groupBox1;

		internal ToolStrip tsAnnot;

		internal CheckBox cbx_Messswerte_ausblenden;

		internal Label label3;

		private Label lbl_LineThickness;

		internal TrackBar tbrLinienstaerke;

		private SizeChangeButton btnExpand1;

		/// <summary>
		/// Radio buttons with AutoCheck on uncheck their siblings in the same parent, so rbtn_mm
		/// and rbtn_µm exclude each other automatically only while they share a container.
		/// </summary>
		internal RadioButton rbtn_mm;

		internal RadioButton rbtn_µm;

		internal Label label12;

		internal CheckBox cbxHintergrundfarbe_verwenden_messen;

		internal Button btn_Hintergrundfarbe;

		internal CheckBox cbxAktive_messung_einblenden;

		internal Label label6;

		public ToolStrip tsMessen;

		private Label label2;

		private Label label1;

		internal Button btnLinienfarbe;

		internal Button btnSchriftauswahl_messen;

		internal CustomGroupBox groupBox3;

		private Button btnCVD;

		private Label label31;

		internal Button btnDeshading_deaktivieren;

		internal Button btnDeshading;

		/// <summary>
		/// SelectedIndex is -1 while nothing is selected, and SelectedItem is then null.
		/// </summary>
		internal ComboBox cbxEntrauschen;

		internal CheckBox cbx_Antialiasing;

		private SizeChangeButton btnExpand3;

		private Label label7;

		internal CustomGroupBox groupBox2;

		private SizeChangeButton btnExpand2;

		private Label label13;

		internal Button btnSchriftauswahl_zaehlen;

		internal CheckBox cbxZaehlung_benennen;

		internal CheckBox cbxAktive_zaehlung_einblenden;

		internal Button btnMarkierungsfarbe;

		internal Label label9;

		private Label label5;

		internal CustomTrackBar tBrDurchmesser_Markierungen;

		internal ToolStrip tsZaehlen;

		internal ToolStripButton tsbtn_StatROI;

		internal ToolStripMenuItem tsmiRendereinstellungen;

		private ToolStripButton tsbtnPlay;

		private ToolStripButton tsbtnStck;

		private ToolStripButton tsbtnHoriz;

		private ToolStripButton tsbtnVert;

		private ToolStripButton tsbtnMono;

		private ToolStripButton tsbtnAuswahl;

		private ToolStripButton tsbtnPixInfo;

		private ToolStripButton tsbtnAufnahmeAus;

		internal ToolStripButton tsbtnMonochromator;

		/// <summary>
		/// ToolStripMenuItem has no radio-group behaviour, so the Checked states of tsmi_english
		/// and tsmi_deutsch stay independent unless both are set together.
		/// </summary>
		private ToolStripMenuItem tsmi_sprache;

		private ToolStripMenuItem tsmi_english;

		private ToolStripMenuItem tsmi_deutsch;

		internal Label label23;

		/// <summary>
		/// TrackBar.Value is an int, the same type as old_Denoise_Value and old_Sharpness_Value, so
		/// those fields can hold a trackbar position without conversion.
		/// </summary>
		internal TrackBar tbrDenoise;

		internal Label lbl_Denoise;

		internal Label lbl_Den;

		internal ToolStripMenuItem tsmiAufnahmeoptionen;

		internal ToolStripMenuItem tsmi_Einstellungen;

		internal ToolStripMenuItem tsmiHeliconFocus;
	}
}
