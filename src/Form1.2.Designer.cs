namespace menu
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(menu.Form1));
            this.SpContainer = new System.Windows.Forms.SplitContainer();
            this.panel1 = new menu.UserPanel();
            this.groupBox4 = new menu.CustomGroupBox();
            this.TbControlKamera = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbl_dB = new System.Windows.Forms.Label();
            this.btn_belichtung_one_push = new System.Windows.Forms.Button();
            this.nudBelichtungsautomatik = new System.Windows.Forms.NumericUpDown();
            this.cbxBelichtungsautomatik = new System.Windows.Forms.CheckBox();
            this.tbrBelichtungsauto = new System.Windows.Forms.TrackBar();
            this.nudAutoMax = new menu.HistoryNumericUpDown();
            this.btnEinhundertstel = new System.Windows.Forms.Button();
            this.btnEinfunfzigstel = new System.Windows.Forms.Button();
            this.nudBelichtung = new menu.HistoryNumericUpDown();
            this.tbrBelichtung = new System.Windows.Forms.TrackBar();
            this.tbrVerstaerkung = new System.Windows.Forms.TrackBar();
            this.tbrAutoMax = new System.Windows.Forms.TrackBar();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.Btn_WB_Pipette = new System.Windows.Forms.Button();
            this.cbxAuto_white_balance = new System.Windows.Forms.CheckBox();
            this.BtnWhiteBalance = new System.Windows.Forms.Button();
            this.lbl_FTon = new System.Windows.Forms.Label();
            this.TbrWb_rot = new System.Windows.Forms.TrackBar();
            this.tbrWb_gruen = new System.Windows.Forms.TrackBar();
            this.btnSaturation_neutral = new System.Windows.Forms.Button();
            this.lbl_Saettigung = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.tbrWb_blau = new System.Windows.Forms.TrackBar();
            this.tbrFarbton = new System.Windows.Forms.TrackBar();
            this.cbxFarbaufbesserung = new System.Windows.Forms.CheckBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tbrSaettigung_dfk41 = new System.Windows.Forms.TrackBar();
            this.label29 = new System.Windows.Forms.Label();
            this.picBoxBlue = new System.Windows.Forms.PictureBox();
            this.picBoxGreen = new System.Windows.Forms.PictureBox();
            this.picBoxRed = new System.Windows.Forms.PictureBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label30 = new System.Windows.Forms.Label();
            this.lbl_Farbton = new System.Windows.Forms.Label();
            this.btnHue_180 = new System.Windows.Forms.Button();
            this.Btn_Wb_OnePush_dfk41 = new System.Windows.Forms.Button();
            this.cbxAuto_wb_dfk41 = new System.Windows.Forms.CheckBox();
            this.tbrWb_rot_dfk41 = new System.Windows.Forms.TrackBar();
            this.tbrWb_blau_dfk41 = new System.Windows.Forms.TrackBar();
            this.tbrFarbton_dfk41 = new System.Windows.Forms.TrackBar();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lbl_Den = new System.Windows.Forms.Label();
            this.tbrDenoise = new System.Windows.Forms.TrackBar();
            this.lbl_Denoise = new System.Windows.Forms.Label();
            this.lbl_spt = new System.Windows.Forms.Label();
            this.tbrBlackpoint = new System.Windows.Forms.TrackBar();
            this.btn_Gamma045 = new System.Windows.Forms.Button();
            this.lbl_sharpness = new System.Windows.Forms.Label();
            this.tbrSchaerfe = new System.Windows.Forms.TrackBar();
            this.Lbl_Gamma = new System.Windows.Forms.Label();
            this.btnGamma_eins = new System.Windows.Forms.Button();
            this.tbrGamma = new System.Windows.Forms.TrackBar();
            this.lblGamma = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_schaerfe = new System.Windows.Forms.Label();
            this.btnExpand4 = new menu.SizeChangeButton();
            this.grbx = new menu.CustomGroupBox();
            this.btnCloseArbeitsBereich = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new menu.CustomGroupBox();
            this.tsAnnot = new System.Windows.Forms.ToolStrip();
            this.cbx_Messswerte_ausblenden = new System.Windows.Forms.CheckBox();
            this.lbl_LineThickness = new System.Windows.Forms.Label();
            this.tbrLinienstaerke = new System.Windows.Forms.TrackBar();
            this.btnExpand1 = new menu.SizeChangeButton();
            this.rbtn_mm = new System.Windows.Forms.RadioButton();
            this.rbtn_µm = new System.Windows.Forms.RadioButton();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxHintergrundfarbe_verwenden_messen = new System.Windows.Forms.CheckBox();
            this.btn_Hintergrundfarbe = new System.Windows.Forms.Button();
            this.cbxAktive_messung_einblenden = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tsMessen = new System.Windows.Forms.ToolStrip();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnLinienfarbe = new System.Windows.Forms.Button();
            this.btnSchriftauswahl_messen = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new menu.CustomGroupBox();
            this.btnCVD = new System.Windows.Forms.Button();
            this.btnDeshading_deaktivieren = new System.Windows.Forms.Button();
            this.btnDeshading = new System.Windows.Forms.Button();
            this.cbxEntrauschen = new System.Windows.Forms.ComboBox();
            this.cbx_Antialiasing = new System.Windows.Forms.CheckBox();
            this.btnExpand3 = new menu.SizeChangeButton();
            this.label7 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.groupBox2 = new menu.CustomGroupBox();
            this.btnExpand2 = new menu.SizeChangeButton();
            this.btnSchriftauswahl_zaehlen = new System.Windows.Forms.Button();
            this.cbxZaehlung_benennen = new System.Windows.Forms.CheckBox();
            this.cbxAktive_zaehlung_einblenden = new System.Windows.Forms.CheckBox();
            this.btnMarkierungsfarbe = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tBrDurchmesser_Markierungen = new menu.CustomTrackBar();
            this.tsZaehlen = new System.Windows.Forms.ToolStrip();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.icImagingControl1 = new menu.myImagingControl();
            this.toolStripPanel1 = new System.Windows.Forms.ToolStripPanel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tSpLabelFrequenz = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspLabelModus = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tspLabelRam = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.msHauptmenu = new System.Windows.Forms.MenuStrip();
            this.tsmiDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKamera = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKamerawechsel = new System.Windows.Forms.ToolStripMenuItem();
            this.bendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMikroskopkonfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.neuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKamerakonfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAufnahmeoptionen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBilder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideos = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHeliconFocus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRendereinstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Einstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Ausgangskonfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnsicht = new System.Windows.Forms.ToolStripMenuItem();
            this.linealToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statuszeileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiArbeitsbereich = new System.Windows.Forms.ToolStripMenuItem();
            this.symbolleisteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_einstellungenZurücksetzen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_konfigurationExportieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_konfigurationImportieren = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.anleitungZuMikroLivepdfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_sprache = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_english = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_deutsch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMain = new menu.UserToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tslblCam = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.cbxKamera = new menu.myTsCombobox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbxFormat = new menu.myTsCombobox();
            this.lblFramerate = new System.Windows.Forms.ToolStripLabel();
            this.cbxFramerate = new menu.myTsCombobox();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.labelMikroskop = new System.Windows.Forms.ToolStripLabel();
            this.cbxMikroskop = new menu.myTsCombobox();
            this.labelZwischenvergrößerung = new System.Windows.Forms.ToolStripLabel();
            this.cbxZusatzfaktor = new menu.myTsCombobox();
            this.labelObjektiv = new System.Windows.Forms.ToolStripLabel();
            this.cbxObjektiv = new menu.myTsCombobox();
            this.labelObjektivDescr = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnDynamicEnhancer = new System.Windows.Forms.ToolStripButton();
            this.tsbtnJPG = new System.Windows.Forms.ToolStripButton();
            this.tsbtnBMP = new System.Windows.Forms.ToolStripButton();
            this.tsbtnTIF = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStandbild = new System.Windows.Forms.ToolStripButton();
            this.tsbtnEinzelbild_speichern = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStapel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStack = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_Videosequenz_speichern = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMonochromator = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_HorizontalSpiegel = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_VertikalSpiegel = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDatenansicht = new System.Windows.Forms.ToolStripButton();
            this.tsbtnHistogramm = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPixelinfo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnZoom_plus = new System.Windows.Forms.ToolStripButton();
            this.cbxzoom = new menu.myTsCombobox();
            this.tsbtnZoom_minus = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVollbild = new System.Windows.Forms.ToolStripButton();
            this.tsbtn_StatROI = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnRestore = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPlay = new System.Windows.Forms.ToolStripButton();
            this.tsbtnStck = new System.Windows.Forms.ToolStripButton();
            this.tsbtnHoriz = new System.Windows.Forms.ToolStripButton();
            this.tsbtnVert = new System.Windows.Forms.ToolStripButton();
            this.tsbtnMono = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAuswahl = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPixInfo = new System.Windows.Forms.ToolStripButton();
            this.tsbtnAufnahmeAus = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.SpContainer)).BeginInit();
            this.SpContainer.Panel1.SuspendLayout();
            this.SpContainer.Panel2.SuspendLayout();
            this.SpContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.TbControlKamera.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBelichtungsautomatik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBelichtungsauto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBelichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBelichtung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrVerstaerkung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrAutoMax)).BeginInit();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbrWb_rot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_gruen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_blau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrFarbton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrSaettigung_dfk41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRed)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_rot_dfk41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_blau_dfk41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrFarbton_dfk41)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrDenoise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBlackpoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrSchaerfe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrGamma)).BeginInit();
            this.grbx.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrLinienstaerke)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBrDurchmesser_Markierungen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl1)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.msHauptmenu.SuspendLayout();
            this.tsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // SpContainer
            // 
            resources.ApplyResources(this.SpContainer, "SpContainer");
            this.SpContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(214)))));
            this.SpContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SpContainer.Name = "SpContainer";
            // 
            // SpContainer.Panel1
            // 
            resources.ApplyResources(this.SpContainer.Panel1, "SpContainer.Panel1");
            this.SpContainer.Panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(214)))));
            this.SpContainer.Panel1.Controls.Add(this.panel1);
            this.SpContainer.Panel1.SizeChanged += new System.EventHandler(this.SpContainer_Panel1_SizeChanged);
            this.SpContainer.Panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.SpContainer_Panel1_Paint);
            // 
            // SpContainer.Panel2
            // 
            resources.ApplyResources(this.SpContainer.Panel2, "SpContainer.Panel2");
            this.SpContainer.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(132)))), ((int)(((byte)(132)))));
            this.SpContainer.Panel2.Controls.Add(this.icImagingControl1);
            this.SpContainer.Panel2.ForeColor = System.Drawing.Color.DarkOrchid;
            this.SpContainer.Panel2.SizeChanged += new System.EventHandler(this.SpContainer_Panel2_SizeChanged);
            this.SpContainer.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.SpContainer_Panel2_Paint);
            this.SpContainer.TabStop = false;
            this.SpContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SpContainer_SplitterMoved);
            this.SpContainer.SizeChanged += new System.EventHandler(this.SpContainer_SizeChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.panel1.Controls.Add(this.groupBox4);
            this.panel1.Controls.Add(this.grbx);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Name = "panel1";
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged_1);
            this.panel1.VisibleChanged += new System.EventHandler(this.panel1_VisibleChanged);
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.BackColor = System.Drawing.Color.Transparent;
            this.groupBox4.Controls.Add(this.TbControlKamera);
            this.groupBox4.Controls.Add(this.btnExpand4);
            this.groupBox4.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.groupBox4.EnabledChanged += new System.EventHandler(this.groupBox4_EnabledChanged);
            this.groupBox4.LocationChanged += new System.EventHandler(this.groupBox4_LocationChanged);
            this.groupBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox4_Paint_1);
            // 
            // TbControlKamera
            // 
            resources.ApplyResources(this.TbControlKamera, "TbControlKamera");
            this.TbControlKamera.Controls.Add(this.tabPage2);
            this.TbControlKamera.Controls.Add(this.tabPage1);
            this.TbControlKamera.Controls.Add(this.tabPage3);
            this.TbControlKamera.Controls.Add(this.tabPage4);
            this.TbControlKamera.Name = "TbControlKamera";
            this.TbControlKamera.SelectedIndex = 0;
            this.TbControlKamera.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.TbControlKamera_DrawItem);
            this.TbControlKamera.SelectedIndexChanged += new System.EventHandler(this.TbControlKamera_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.tabPage2.Controls.Add(this.lbl_dB);
            this.tabPage2.Controls.Add(this.btn_belichtung_one_push);
            this.tabPage2.Controls.Add(this.nudBelichtungsautomatik);
            this.tabPage2.Controls.Add(this.cbxBelichtungsautomatik);
            this.tabPage2.Controls.Add(this.tbrBelichtungsauto);
            this.tabPage2.Controls.Add(this.nudAutoMax);
            this.tabPage2.Controls.Add(this.btnEinhundertstel);
            this.tabPage2.Controls.Add(this.btnEinfunfzigstel);
            this.tabPage2.Controls.Add(this.nudBelichtung);
            this.tabPage2.Controls.Add(this.tbrBelichtung);
            this.tabPage2.Controls.Add(this.tbrVerstaerkung);
            this.tabPage2.Controls.Add(this.tbrAutoMax);
            this.tabPage2.Controls.Add(this.label18);
            this.tabPage2.Controls.Add(this.label15);
            this.tabPage2.Controls.Add(this.label20);
            this.tabPage2.Controls.Add(this.label19);
            this.tabPage2.Controls.Add(this.label32);
            this.tabPage2.Controls.Add(this.label24);
            this.tabPage2.Name = "tabPage2";
            // 
            // lbl_dB
            // 
            resources.ApplyResources(this.lbl_dB, "lbl_dB");
            this.lbl_dB.Name = "lbl_dB";
            this.lbl_dB.TextChanged += new System.EventHandler(this.lbl_dB_TextChanged);
            // 
            // btn_belichtung_one_push
            // 
            resources.ApplyResources(this.btn_belichtung_one_push, "btn_belichtung_one_push");
            this.btn_belichtung_one_push.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_belichtung_one_push.Name = "btn_belichtung_one_push";
            this.btn_belichtung_one_push.UseVisualStyleBackColor = false;
            this.btn_belichtung_one_push.Click += new System.EventHandler(this.btn_belichtung_one_push_Click);
            // 
            // nudBelichtungsautomatik
            // 
            resources.ApplyResources(this.nudBelichtungsautomatik, "nudBelichtungsautomatik");
            this.nudBelichtungsautomatik.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBelichtungsautomatik.Name = "nudBelichtungsautomatik";
            this.nudBelichtungsautomatik.ReadOnly = true;
            this.nudBelichtungsautomatik.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudBelichtungsautomatik.ValueChanged += new System.EventHandler(this.Num_UDBelichtungsAUto_ValueChanged);
            // 
            // cbxBelichtungsautomatik
            // 
            resources.ApplyResources(this.cbxBelichtungsautomatik, "cbxBelichtungsautomatik");
            this.cbxBelichtungsautomatik.BackColor = System.Drawing.Color.Transparent;
            this.cbxBelichtungsautomatik.Name = "cbxBelichtungsautomatik";
            this.cbxBelichtungsautomatik.UseVisualStyleBackColor = false;
            this.cbxBelichtungsautomatik.CheckedChanged += new System.EventHandler(this.Cbx_Auto_Belichtung_CheckedChanged);
            // 
            // tbrBelichtungsauto
            // 
            this.tbrBelichtungsauto.LargeChange = 6;
            resources.ApplyResources(this.tbrBelichtungsauto, "tbrBelichtungsauto");
            this.tbrBelichtungsauto.Maximum = 255;
            this.tbrBelichtungsauto.Name = "tbrBelichtungsauto";
            this.tbrBelichtungsauto.TickFrequency = 0;
            this.tbrBelichtungsauto.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrBelichtungsauto.Scroll += new System.EventHandler(this.Tbr_Belichtungsauto_Scroll);
            // 
            // nudAutoMax
            // 
            this.nudAutoMax.BackColor = System.Drawing.SystemColors.Window;
            this.nudAutoMax.DecimalPlaces = 4;
            resources.ApplyResources(this.nudAutoMax, "nudAutoMax");
            this.nudAutoMax.LastValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudAutoMax.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudAutoMax.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.nudAutoMax.Name = "nudAutoMax";
            this.nudAutoMax.ReadOnly = true;
            this.nudAutoMax.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAutoMax.ValueChanged += new System.EventHandler(this.nudAutoMax_ValueChanged);
            // 
            // btnEinhundertstel
            // 
            resources.ApplyResources(this.btnEinhundertstel, "btnEinhundertstel");
            this.btnEinhundertstel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEinhundertstel.Name = "btnEinhundertstel";
            this.btnEinhundertstel.UseVisualStyleBackColor = false;
            this.btnEinhundertstel.Click += new System.EventHandler(this.btnEinhundertstel_Click);
            // 
            // btnEinfunfzigstel
            // 
            resources.ApplyResources(this.btnEinfunfzigstel, "btnEinfunfzigstel");
            this.btnEinfunfzigstel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnEinfunfzigstel.Name = "btnEinfunfzigstel";
            this.btnEinfunfzigstel.UseVisualStyleBackColor = false;
            this.btnEinfunfzigstel.Click += new System.EventHandler(this.btnEinfunfzigstel_Click);
            // 
            // nudBelichtung
            // 
            this.nudBelichtung.BackColor = System.Drawing.SystemColors.Window;
            this.nudBelichtung.DecimalPlaces = 4;
            resources.ApplyResources(this.nudBelichtung, "nudBelichtung");
            this.nudBelichtung.LastValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudBelichtung.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudBelichtung.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            262144});
            this.nudBelichtung.Name = "nudBelichtung";
            this.nudBelichtung.ReadOnly = true;
            this.nudBelichtung.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBelichtung.ValueChanged += new System.EventHandler(this.NumUD_Belichtung_ValueChanged);
            // 
            // tbrBelichtung
            // 
            resources.ApplyResources(this.tbrBelichtung, "tbrBelichtung");
            this.tbrBelichtung.LargeChange = 1;
            this.tbrBelichtung.Maximum = 24;
            this.tbrBelichtung.Minimum = -65;
            this.tbrBelichtung.Name = "tbrBelichtung";
            this.tbrBelichtung.TickFrequency = 0;
            this.tbrBelichtung.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrBelichtung.Value = 20;
            this.tbrBelichtung.Scroll += new System.EventHandler(this.Tbr_Belichtung_Scroll);
            this.tbrBelichtung.ValueChanged += new System.EventHandler(this.tbrBelichtung_ValueChanged);
            // 
            // tbrVerstaerkung
            // 
            resources.ApplyResources(this.tbrVerstaerkung, "tbrVerstaerkung");
            this.tbrVerstaerkung.Maximum = 1023;
            this.tbrVerstaerkung.Name = "tbrVerstaerkung";
            this.tbrVerstaerkung.TickFrequency = 0;
            this.tbrVerstaerkung.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrVerstaerkung.Scroll += new System.EventHandler(this.Tbr_Verstaerkung_Scroll);
            this.tbrVerstaerkung.ValueChanged += new System.EventHandler(this.tbrVerstaerkung_ValueChanged);
            this.tbrVerstaerkung.MarginChanged += new System.EventHandler(this.tbrVerstaerkung_MarginChanged);
            // 
            // tbrAutoMax
            // 
            resources.ApplyResources(this.tbrAutoMax, "tbrAutoMax");
            this.tbrAutoMax.LargeChange = 1;
            this.tbrAutoMax.Maximum = 24;
            this.tbrAutoMax.Minimum = -65;
            this.tbrAutoMax.Name = "tbrAutoMax";
            this.tbrAutoMax.TickFrequency = 0;
            this.tbrAutoMax.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrAutoMax.Value = -60;
            this.tbrAutoMax.Scroll += new System.EventHandler(this.tbrAutoMax_Scroll);
            this.tbrAutoMax.ValueChanged += new System.EventHandler(this.tbrAutoMax_ValueChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(222)))));
            this.tabPage1.Controls.Add(this.Btn_WB_Pipette);
            this.tabPage1.Controls.Add(this.cbxAuto_white_balance);
            this.tabPage1.Controls.Add(this.BtnWhiteBalance);
            this.tabPage1.Controls.Add(this.lbl_FTon);
            this.tabPage1.Controls.Add(this.TbrWb_rot);
            this.tabPage1.Controls.Add(this.tbrWb_gruen);
            this.tabPage1.Controls.Add(this.btnSaturation_neutral);
            this.tabPage1.Controls.Add(this.lbl_Saettigung);
            this.tabPage1.Controls.Add(this.label16);
            this.tabPage1.Controls.Add(this.label22);
            this.tabPage1.Controls.Add(this.label21);
            this.tabPage1.Controls.Add(this.label17);
            this.tabPage1.Controls.Add(this.label34);
            this.tabPage1.Controls.Add(this.tbrWb_blau);
            this.tabPage1.Controls.Add(this.tbrFarbton);
            this.tabPage1.Controls.Add(this.cbxFarbaufbesserung);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.tbrSaettigung_dfk41);
            this.tabPage1.Controls.Add(this.label29);
            this.tabPage1.Controls.Add(this.picBoxBlue);
            this.tabPage1.Controls.Add(this.picBoxGreen);
            this.tabPage1.Controls.Add(this.picBoxRed);
            this.tabPage1.Name = "tabPage1";
            // 
            // Btn_WB_Pipette
            // 
            resources.ApplyResources(this.Btn_WB_Pipette, "Btn_WB_Pipette");
            this.Btn_WB_Pipette.BackgroundImage = global::menu.Properties.Resources.pipetteb;
            this.Btn_WB_Pipette.Name = "Btn_WB_Pipette";
            this.Btn_WB_Pipette.UseVisualStyleBackColor = true;
            this.Btn_WB_Pipette.EnabledChanged += new System.EventHandler(this.Btn_WB_Pipette_EnabledChanged);
            this.Btn_WB_Pipette.Click += new System.EventHandler(this.Btn_WB_Pipette_Click);
            // 
            // cbxAuto_white_balance
            // 
            resources.ApplyResources(this.cbxAuto_white_balance, "cbxAuto_white_balance");
            this.cbxAuto_white_balance.BackColor = System.Drawing.Color.Transparent;
            this.cbxAuto_white_balance.Name = "cbxAuto_white_balance";
            this.cbxAuto_white_balance.UseVisualStyleBackColor = false;
            this.cbxAuto_white_balance.CheckedChanged += new System.EventHandler(this.Cbx_Auto_WhiteBalance_CheckedChanged);
            // 
            // BtnWhiteBalance
            // 
            resources.ApplyResources(this.BtnWhiteBalance, "BtnWhiteBalance");
            this.BtnWhiteBalance.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BtnWhiteBalance.Name = "BtnWhiteBalance";
            this.BtnWhiteBalance.UseVisualStyleBackColor = false;
            this.BtnWhiteBalance.Click += new System.EventHandler(this.BtnWhiteBalance_Click);
            // 
            // lbl_FTon
            // 
            resources.ApplyResources(this.lbl_FTon, "lbl_FTon");
            this.lbl_FTon.Name = "lbl_FTon";
            // 
            // TbrWb_rot
            // 
            this.TbrWb_rot.Maximum = 255;
            resources.ApplyResources(this.TbrWb_rot, "TbrWb_rot");
            this.TbrWb_rot.Name = "TbrWb_rot";
            this.TbrWb_rot.SmallChange = 2;
            this.TbrWb_rot.TickFrequency = 0;
            this.TbrWb_rot.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.TbrWb_rot.Value = 3;
            this.TbrWb_rot.Scroll += new System.EventHandler(this.Tbr_Wb_Rot_Scroll);
            this.TbrWb_rot.ValueChanged += new System.EventHandler(this.TbrWb_rot_ValueChanged);
            // 
            // tbrWb_gruen
            // 
            this.tbrWb_gruen.Maximum = 255;
            resources.ApplyResources(this.tbrWb_gruen, "tbrWb_gruen");
            this.tbrWb_gruen.Name = "tbrWb_gruen";
            this.tbrWb_gruen.SmallChange = 2;
            this.tbrWb_gruen.TickFrequency = 0;
            this.tbrWb_gruen.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrWb_gruen.Value = 3;
            this.tbrWb_gruen.Scroll += new System.EventHandler(this.Tbr_Wb_Gruen_Scroll);
            this.tbrWb_gruen.ValueChanged += new System.EventHandler(this.tbrWb_gruen_ValueChanged);
            // 
            // btnSaturation_neutral
            // 
            resources.ApplyResources(this.btnSaturation_neutral, "btnSaturation_neutral");
            this.btnSaturation_neutral.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSaturation_neutral.Name = "btnSaturation_neutral";
            this.btnSaturation_neutral.UseVisualStyleBackColor = false;
            this.btnSaturation_neutral.Click += new System.EventHandler(this.btn_Saturation_Click);
            // 
            // lbl_Saettigung
            // 
            resources.ApplyResources(this.lbl_Saettigung, "lbl_Saettigung");
            this.lbl_Saettigung.Name = "lbl_Saettigung";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.label34.VisibleChanged += new System.EventHandler(this.label34_VisibleChanged);
            // 
            // tbrWb_blau
            // 
            this.tbrWb_blau.Maximum = 255;
            resources.ApplyResources(this.tbrWb_blau, "tbrWb_blau");
            this.tbrWb_blau.Name = "tbrWb_blau";
            this.tbrWb_blau.SmallChange = 2;
            this.tbrWb_blau.TickFrequency = 0;
            this.tbrWb_blau.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrWb_blau.Value = 3;
            this.tbrWb_blau.Scroll += new System.EventHandler(this.Tbr_Wb_Blau_Scroll);
            this.tbrWb_blau.ValueChanged += new System.EventHandler(this.tbrWb_blau_ValueChanged);
            // 
            // tbrFarbton
            // 
            this.tbrFarbton.Maximum = 31;
            this.tbrFarbton.Minimum = -9;
            resources.ApplyResources(this.tbrFarbton, "tbrFarbton");
            this.tbrFarbton.Name = "tbrFarbton";
            this.tbrFarbton.SmallChange = 2;
            this.tbrFarbton.TickFrequency = 0;
            this.tbrFarbton.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrFarbton.Scroll += new System.EventHandler(this.tbrFarbton_Scroll);
            this.tbrFarbton.ValueChanged += new System.EventHandler(this.tbrFarbton_ValueChanged);
            // 
            // cbxFarbaufbesserung
            // 
            resources.ApplyResources(this.cbxFarbaufbesserung, "cbxFarbaufbesserung");
            this.cbxFarbaufbesserung.BackColor = System.Drawing.Color.Transparent;
            this.cbxFarbaufbesserung.Name = "cbxFarbaufbesserung";
            this.cbxFarbaufbesserung.UseVisualStyleBackColor = false;
            this.cbxFarbaufbesserung.CheckedChanged += new System.EventHandler(this.Cbx_Farbaufbesserung_CheckedChanged);
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.label23.VisibleChanged += new System.EventHandler(this.label23_VisibleChanged);
            // 
            // tbrSaettigung_dfk41
            // 
            this.tbrSaettigung_dfk41.Maximum = 255;
            resources.ApplyResources(this.tbrSaettigung_dfk41, "tbrSaettigung_dfk41");
            this.tbrSaettigung_dfk41.Name = "tbrSaettigung_dfk41";
            this.tbrSaettigung_dfk41.SmallChange = 2;
            this.tbrSaettigung_dfk41.TickFrequency = 0;
            this.tbrSaettigung_dfk41.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrSaettigung_dfk41.Value = 3;
            this.tbrSaettigung_dfk41.Scroll += new System.EventHandler(this.Tbr_Saettigung_dfk41_Scroll);
            this.tbrSaettigung_dfk41.ValueChanged += new System.EventHandler(this.tbrSaettigung_dfk41_ValueChanged);
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // picBoxBlue
            // 
            resources.ApplyResources(this.picBoxBlue, "picBoxBlue");
            this.picBoxBlue.Name = "picBoxBlue";
            this.picBoxBlue.TabStop = false;
            // 
            // picBoxGreen
            // 
            resources.ApplyResources(this.picBoxGreen, "picBoxGreen");
            this.picBoxGreen.Name = "picBoxGreen";
            this.picBoxGreen.TabStop = false;
            // 
            // picBoxRed
            // 
            resources.ApplyResources(this.picBoxRed, "picBoxRed");
            this.picBoxRed.Name = "picBoxRed";
            this.picBoxRed.TabStop = false;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(222)))));
            this.tabPage3.Controls.Add(this.label30);
            this.tabPage3.Controls.Add(this.lbl_Farbton);
            this.tabPage3.Controls.Add(this.btnHue_180);
            this.tabPage3.Controls.Add(this.Btn_Wb_OnePush_dfk41);
            this.tabPage3.Controls.Add(this.cbxAuto_wb_dfk41);
            this.tabPage3.Controls.Add(this.tbrWb_rot_dfk41);
            this.tabPage3.Controls.Add(this.tbrWb_blau_dfk41);
            this.tabPage3.Controls.Add(this.tbrFarbton_dfk41);
            this.tabPage3.Controls.Add(this.label28);
            this.tabPage3.Controls.Add(this.label27);
            this.tabPage3.Controls.Add(this.label26);
            this.tabPage3.Name = "tabPage3";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            // 
            // lbl_Farbton
            // 
            resources.ApplyResources(this.lbl_Farbton, "lbl_Farbton");
            this.lbl_Farbton.Name = "lbl_Farbton";
            // 
            // btnHue_180
            // 
            resources.ApplyResources(this.btnHue_180, "btnHue_180");
            this.btnHue_180.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnHue_180.Name = "btnHue_180";
            this.btnHue_180.UseVisualStyleBackColor = false;
            this.btnHue_180.Click += new System.EventHandler(this.btn_Hue_Click);
            // 
            // Btn_Wb_OnePush_dfk41
            // 
            resources.ApplyResources(this.Btn_Wb_OnePush_dfk41, "Btn_Wb_OnePush_dfk41");
            this.Btn_Wb_OnePush_dfk41.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Btn_Wb_OnePush_dfk41.Name = "Btn_Wb_OnePush_dfk41";
            this.Btn_Wb_OnePush_dfk41.UseVisualStyleBackColor = false;
            this.Btn_Wb_OnePush_dfk41.Click += new System.EventHandler(this.Btn_Wb_OnePush_dfk41_Click);
            // 
            // cbxAuto_wb_dfk41
            // 
            resources.ApplyResources(this.cbxAuto_wb_dfk41, "cbxAuto_wb_dfk41");
            this.cbxAuto_wb_dfk41.BackColor = System.Drawing.Color.Transparent;
            this.cbxAuto_wb_dfk41.Name = "cbxAuto_wb_dfk41";
            this.cbxAuto_wb_dfk41.UseVisualStyleBackColor = false;
            this.cbxAuto_wb_dfk41.CheckedChanged += new System.EventHandler(this.Cbx_Wb_Auto_dfk41_CheckedChanged);
            // 
            // tbrWb_rot_dfk41
            // 
            this.tbrWb_rot_dfk41.Maximum = 95;
            resources.ApplyResources(this.tbrWb_rot_dfk41, "tbrWb_rot_dfk41");
            this.tbrWb_rot_dfk41.Name = "tbrWb_rot_dfk41";
            this.tbrWb_rot_dfk41.TickFrequency = 0;
            this.tbrWb_rot_dfk41.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrWb_rot_dfk41.Value = 3;
            this.tbrWb_rot_dfk41.Scroll += new System.EventHandler(this.Tbr_Wb_Rot_dfk41_Scroll);
            // 
            // tbrWb_blau_dfk41
            // 
            this.tbrWb_blau_dfk41.Maximum = 95;
            resources.ApplyResources(this.tbrWb_blau_dfk41, "tbrWb_blau_dfk41");
            this.tbrWb_blau_dfk41.Name = "tbrWb_blau_dfk41";
            this.tbrWb_blau_dfk41.TickFrequency = 0;
            this.tbrWb_blau_dfk41.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrWb_blau_dfk41.Value = 3;
            this.tbrWb_blau_dfk41.Scroll += new System.EventHandler(this.Tbr_Wb_Blau_dfk41_Scroll);
            // 
            // tbrFarbton_dfk41
            // 
            this.tbrFarbton_dfk41.Maximum = 359;
            resources.ApplyResources(this.tbrFarbton_dfk41, "tbrFarbton_dfk41");
            this.tbrFarbton_dfk41.Name = "tbrFarbton_dfk41";
            this.tbrFarbton_dfk41.SmallChange = 2;
            this.tbrFarbton_dfk41.TickFrequency = 0;
            this.tbrFarbton_dfk41.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrFarbton_dfk41.Value = 3;
            this.tbrFarbton_dfk41.Scroll += new System.EventHandler(this.Tbr_Farbton_dfk41_Scroll);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // tabPage4
            // 
            resources.ApplyResources(this.tabPage4, "tabPage4");
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(222)))));
            this.tabPage4.Controls.Add(this.lbl_Den);
            this.tabPage4.Controls.Add(this.tbrDenoise);
            this.tabPage4.Controls.Add(this.lbl_Denoise);
            this.tabPage4.Controls.Add(this.lbl_spt);
            this.tabPage4.Controls.Add(this.tbrBlackpoint);
            this.tabPage4.Controls.Add(this.btn_Gamma045);
            this.tabPage4.Controls.Add(this.lbl_sharpness);
            this.tabPage4.Controls.Add(this.tbrSchaerfe);
            this.tabPage4.Controls.Add(this.Lbl_Gamma);
            this.tabPage4.Controls.Add(this.btnGamma_eins);
            this.tabPage4.Controls.Add(this.tbrGamma);
            this.tabPage4.Controls.Add(this.lblGamma);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.lbl_schaerfe);
            this.tabPage4.Name = "tabPage4";
            // 
            // lbl_Den
            // 
            resources.ApplyResources(this.lbl_Den, "lbl_Den");
            this.lbl_Den.Name = "lbl_Den";
            // 
            // tbrDenoise
            // 
            this.tbrDenoise.LargeChange = 6;
            resources.ApplyResources(this.tbrDenoise, "tbrDenoise");
            this.tbrDenoise.Maximum = 25;
            this.tbrDenoise.Name = "tbrDenoise";
            this.tbrDenoise.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrDenoise.Scroll += new System.EventHandler(this.tbrDenoise_Scroll);
            this.tbrDenoise.VisibleChanged += new System.EventHandler(this.tbrDenoise_VisibleChanged);
            // 
            // lbl_Denoise
            // 
            resources.ApplyResources(this.lbl_Denoise, "lbl_Denoise");
            this.lbl_Denoise.Name = "lbl_Denoise";
            // 
            // lbl_spt
            // 
            resources.ApplyResources(this.lbl_spt, "lbl_spt");
            this.lbl_spt.Name = "lbl_spt";
            // 
            // tbrBlackpoint
            // 
            this.tbrBlackpoint.LargeChange = 6;
            resources.ApplyResources(this.tbrBlackpoint, "tbrBlackpoint");
            this.tbrBlackpoint.Maximum = 40;
            this.tbrBlackpoint.Name = "tbrBlackpoint";
            this.tbrBlackpoint.TickFrequency = 0;
            this.tbrBlackpoint.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrBlackpoint.Scroll += new System.EventHandler(this.tbrBlackpoint_Scroll);
            // 
            // btn_Gamma045
            // 
            resources.ApplyResources(this.btn_Gamma045, "btn_Gamma045");
            this.btn_Gamma045.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Gamma045.Name = "btn_Gamma045";
            this.btn_Gamma045.UseVisualStyleBackColor = false;
            this.btn_Gamma045.Click += new System.EventHandler(this.Btn_Gamma_045_Click);
            // 
            // lbl_sharpness
            // 
            resources.ApplyResources(this.lbl_sharpness, "lbl_sharpness");
            this.lbl_sharpness.Name = "lbl_sharpness";
            // 
            // tbrSchaerfe
            // 
            this.tbrSchaerfe.LargeChange = 6;
            resources.ApplyResources(this.tbrSchaerfe, "tbrSchaerfe");
            this.tbrSchaerfe.Maximum = 14;
            this.tbrSchaerfe.Name = "tbrSchaerfe";
            this.tbrSchaerfe.TickFrequency = 0;
            this.tbrSchaerfe.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrSchaerfe.Value = 1;
            this.tbrSchaerfe.Scroll += new System.EventHandler(this.tbrSchaerfe_Scroll);
            this.tbrSchaerfe.LocationChanged += new System.EventHandler(this.tbrSchaerfe_LocationChanged);
            // 
            // Lbl_Gamma
            // 
            resources.ApplyResources(this.Lbl_Gamma, "Lbl_Gamma");
            this.Lbl_Gamma.Name = "Lbl_Gamma";
            // 
            // btnGamma_eins
            // 
            resources.ApplyResources(this.btnGamma_eins, "btnGamma_eins");
            this.btnGamma_eins.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGamma_eins.Name = "btnGamma_eins";
            this.btnGamma_eins.UseVisualStyleBackColor = false;
            this.btnGamma_eins.Click += new System.EventHandler(this.Btn_Gamma_eins_Click);
            // 
            // tbrGamma
            // 
            this.tbrGamma.LargeChange = 6;
            resources.ApplyResources(this.tbrGamma, "tbrGamma");
            this.tbrGamma.Maximum = 125;
            this.tbrGamma.Minimum = 25;
            this.tbrGamma.Name = "tbrGamma";
            this.tbrGamma.TickFrequency = 0;
            this.tbrGamma.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrGamma.Value = 25;
            this.tbrGamma.Scroll += new System.EventHandler(this.Tbr_Gamma_Scroll);
            // 
            // lblGamma
            // 
            resources.ApplyResources(this.lblGamma, "lblGamma");
            this.lblGamma.Name = "lblGamma";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbl_schaerfe
            // 
            resources.ApplyResources(this.lbl_schaerfe, "lbl_schaerfe");
            this.lbl_schaerfe.Name = "lbl_schaerfe";
            // 
            // btnExpand4
            // 
            resources.ApplyResources(this.btnExpand4, "btnExpand4");
            this.btnExpand4.BackColor = System.Drawing.Color.Transparent;
            this.btnExpand4.FlatAppearance.BorderSize = 0;
            this.btnExpand4.Name = "btnExpand4";
            this.btnExpand4.UseVisualStyleBackColor = true;
            this.btnExpand4.Click += new System.EventHandler(this.btnExpand4_Click);
            // 
            // grbx
            // 
            resources.ApplyResources(this.grbx, "grbx");
            this.grbx.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(210)))), ((int)(((byte)(222)))));
            this.grbx.Controls.Add(this.btnCloseArbeitsBereich);
            this.grbx.Controls.Add(this.label8);
            this.grbx.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grbx.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.grbx.Name = "grbx";
            this.grbx.TabStop = false;
            // 
            // btnCloseArbeitsBereich
            // 
            resources.ApplyResources(this.btnCloseArbeitsBereich, "btnCloseArbeitsBereich");
            this.btnCloseArbeitsBereich.BackgroundImage = global::menu.Properties.Resources.closewkg;
            this.btnCloseArbeitsBereich.FlatAppearance.BorderSize = 0;
            this.btnCloseArbeitsBereich.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Chocolate;
            this.btnCloseArbeitsBereich.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnCloseArbeitsBereich.Name = "btnCloseArbeitsBereich";
            this.btnCloseArbeitsBereich.UseVisualStyleBackColor = true;
            this.btnCloseArbeitsBereich.Click += new System.EventHandler(this.btnCloseArbeitsBereich_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.tsAnnot);
            this.groupBox1.Controls.Add(this.cbx_Messswerte_ausblenden);
            this.groupBox1.Controls.Add(this.lbl_LineThickness);
            this.groupBox1.Controls.Add(this.tbrLinienstaerke);
            this.groupBox1.Controls.Add(this.btnExpand1);
            this.groupBox1.Controls.Add(this.rbtn_mm);
            this.groupBox1.Controls.Add(this.rbtn_µm);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.cbxHintergrundfarbe_verwenden_messen);
            this.groupBox1.Controls.Add(this.btn_Hintergrundfarbe);
            this.groupBox1.Controls.Add(this.cbxAktive_messung_einblenden);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.tsMessen);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnLinienfarbe);
            this.groupBox1.Controls.Add(this.btnSchriftauswahl_messen);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.groupBox1.LocationChanged += new System.EventHandler(this.groupBox1_LocationChanged);
            this.groupBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.groupBox1_Paint);
            // 
            // tsAnnot
            // 
            resources.ApplyResources(this.tsAnnot, "tsAnnot");
            this.tsAnnot.BackColor = System.Drawing.Color.Transparent;
            this.tsAnnot.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAnnot.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsAnnot.Name = "tsAnnot";
            this.tsAnnot.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // cbx_Messswerte_ausblenden
            // 
            resources.ApplyResources(this.cbx_Messswerte_ausblenden, "cbx_Messswerte_ausblenden");
            this.cbx_Messswerte_ausblenden.Name = "cbx_Messswerte_ausblenden";
            this.cbx_Messswerte_ausblenden.UseVisualStyleBackColor = true;
            this.cbx_Messswerte_ausblenden.CheckedChanged += new System.EventHandler(this.cbx_Messswerte_ausblenden_CheckedChanged);
            // 
            // lbl_LineThickness
            // 
            resources.ApplyResources(this.lbl_LineThickness, "lbl_LineThickness");
            this.lbl_LineThickness.Name = "lbl_LineThickness";
            // 
            // tbrLinienstaerke
            // 
            this.tbrLinienstaerke.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.tbrLinienstaerke.Maximum = 7;
            this.tbrLinienstaerke.Minimum = 1;
            resources.ApplyResources(this.tbrLinienstaerke, "tbrLinienstaerke");
            this.tbrLinienstaerke.Name = "tbrLinienstaerke";
            this.tbrLinienstaerke.TickFrequency = 20;
            this.tbrLinienstaerke.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrLinienstaerke.Value = 1;
            this.tbrLinienstaerke.ValueChanged += new System.EventHandler(this.tbr_LineThicknes_ValueChanged);
            this.tbrLinienstaerke.MouseEnter += new System.EventHandler(this.feature_MouseEnter);
            this.tbrLinienstaerke.MouseLeave += new System.EventHandler(this.feature_MouseLeave);
            // 
            // btnExpand1
            // 
            resources.ApplyResources(this.btnExpand1, "btnExpand1");
            this.btnExpand1.BackColor = System.Drawing.Color.Transparent;
            this.btnExpand1.FlatAppearance.BorderSize = 0;
            this.btnExpand1.Image = global::menu.Properties.Resources.exp_upb;
            this.btnExpand1.Name = "btnExpand1";
            this.btnExpand1.UseVisualStyleBackColor = true;
            this.btnExpand1.Click += new System.EventHandler(this.btnExpand_Click);
            // 
            // rbtn_mm
            // 
            resources.ApplyResources(this.rbtn_mm, "rbtn_mm");
            this.rbtn_mm.BackColor = System.Drawing.Color.Transparent;
            this.rbtn_mm.Name = "rbtn_mm";
            this.rbtn_mm.TabStop = true;
            this.rbtn_mm.UseVisualStyleBackColor = false;
            this.rbtn_mm.CheckedChanged += new System.EventHandler(this.rbtn_µm_CheckedChanged);
            // 
            // rbtn_µm
            // 
            resources.ApplyResources(this.rbtn_µm, "rbtn_µm");
            this.rbtn_µm.BackColor = System.Drawing.Color.Transparent;
            this.rbtn_µm.Checked = true;
            this.rbtn_µm.Name = "rbtn_µm";
            this.rbtn_µm.TabStop = true;
            this.rbtn_µm.UseVisualStyleBackColor = false;
            this.rbtn_µm.CheckedChanged += new System.EventHandler(this.rbtn_µm_CheckedChanged);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // cbxHintergrundfarbe_verwenden_messen
            // 
            resources.ApplyResources(this.cbxHintergrundfarbe_verwenden_messen, "cbxHintergrundfarbe_verwenden_messen");
            this.cbxHintergrundfarbe_verwenden_messen.BackColor = System.Drawing.Color.Transparent;
            this.cbxHintergrundfarbe_verwenden_messen.Name = "cbxHintergrundfarbe_verwenden_messen";
            this.cbxHintergrundfarbe_verwenden_messen.UseVisualStyleBackColor = false;
            this.cbxHintergrundfarbe_verwenden_messen.CheckedChanged += new System.EventHandler(this.cb_TextBackGround_CheckedChanged);
            this.cbxHintergrundfarbe_verwenden_messen.MouseEnter += new System.EventHandler(this.feature_MouseEnter);
            this.cbxHintergrundfarbe_verwenden_messen.MouseLeave += new System.EventHandler(this.feature_MouseLeave);
            // 
            // btn_Hintergrundfarbe
            // 
            resources.ApplyResources(this.btn_Hintergrundfarbe, "btn_Hintergrundfarbe");
            this.btn_Hintergrundfarbe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btn_Hintergrundfarbe.Name = "btn_Hintergrundfarbe";
            this.btn_Hintergrundfarbe.UseVisualStyleBackColor = false;
            this.btn_Hintergrundfarbe.Click += new System.EventHandler(this.btn_FontbgColor_Click);
            this.btn_Hintergrundfarbe.Paint += new System.Windows.Forms.PaintEventHandler(this.btn_Hintergrundfarbe_Paint);
            this.btn_Hintergrundfarbe.MouseEnter += new System.EventHandler(this.feature_MouseEnter);
            this.btn_Hintergrundfarbe.MouseLeave += new System.EventHandler(this.feature_MouseLeave);
            // 
            // cbxAktive_messung_einblenden
            // 
            resources.ApplyResources(this.cbxAktive_messung_einblenden, "cbxAktive_messung_einblenden");
            this.cbxAktive_messung_einblenden.BackColor = System.Drawing.Color.Transparent;
            this.cbxAktive_messung_einblenden.Name = "cbxAktive_messung_einblenden";
            this.cbxAktive_messung_einblenden.UseVisualStyleBackColor = false;
            this.cbxAktive_messung_einblenden.CheckedChanged += new System.EventHandler(this.cB_Measures_CheckedChanged);
            this.cbxAktive_messung_einblenden.MouseEnter += new System.EventHandler(this.feature_MouseEnter);
            this.cbxAktive_messung_einblenden.MouseLeave += new System.EventHandler(this.feature_MouseLeave);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tsMessen
            // 
            resources.ApplyResources(this.tsMessen, "tsMessen");
            this.tsMessen.BackColor = System.Drawing.Color.Transparent;
            this.tsMessen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMessen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMessen.Name = "tsMessen";
            this.tsMessen.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsMessen.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMainMeasure_ItemClicked_1);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnLinienfarbe
            // 
            resources.ApplyResources(this.btnLinienfarbe, "btnLinienfarbe");
            this.btnLinienfarbe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnLinienfarbe.Name = "btnLinienfarbe";
            this.btnLinienfarbe.UseVisualStyleBackColor = false;
            this.btnLinienfarbe.Click += new System.EventHandler(this.btnLine_Click);
            this.btnLinienfarbe.MouseEnter += new System.EventHandler(this.feature_MouseEnter);
            this.btnLinienfarbe.MouseLeave += new System.EventHandler(this.feature_MouseLeave);
            // 
            // btnSchriftauswahl_messen
            // 
            resources.ApplyResources(this.btnSchriftauswahl_messen, "btnSchriftauswahl_messen");
            this.btnSchriftauswahl_messen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSchriftauswahl_messen.Name = "btnSchriftauswahl_messen";
            this.btnSchriftauswahl_messen.UseVisualStyleBackColor = false;
            this.btnSchriftauswahl_messen.Click += new System.EventHandler(this.btnSchrift_Click);
            this.btnSchriftauswahl_messen.MouseEnter += new System.EventHandler(this.feature_MouseEnter);
            this.btnSchriftauswahl_messen.MouseLeave += new System.EventHandler(this.feature_MouseLeave);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.btnCVD);
            this.groupBox3.Controls.Add(this.btnDeshading_deaktivieren);
            this.groupBox3.Controls.Add(this.btnDeshading);
            this.groupBox3.Controls.Add(this.cbxEntrauschen);
            this.groupBox3.Controls.Add(this.cbx_Antialiasing);
            this.groupBox3.Controls.Add(this.btnExpand3);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label31);
            this.groupBox3.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.groupBox3.LocationChanged += new System.EventHandler(this.groupBox3_LocationChanged);
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // btnCVD
            // 
            resources.ApplyResources(this.btnCVD, "btnCVD");
            this.btnCVD.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCVD.Name = "btnCVD";
            this.btnCVD.UseVisualStyleBackColor = false;
            this.btnCVD.EnabledChanged += new System.EventHandler(this.btnCVD_EnabledChanged);
            this.btnCVD.Click += new System.EventHandler(this.btnCVD_Click);
            // 
            // btnDeshading_deaktivieren
            // 
            resources.ApplyResources(this.btnDeshading_deaktivieren, "btnDeshading_deaktivieren");
            this.btnDeshading_deaktivieren.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeshading_deaktivieren.Name = "btnDeshading_deaktivieren";
            this.btnDeshading_deaktivieren.UseVisualStyleBackColor = false;
            this.btnDeshading_deaktivieren.EnabledChanged += new System.EventHandler(this.btnDeshading_deaktivieren_EnabledChanged);
            this.btnDeshading_deaktivieren.TextChanged += new System.EventHandler(this.btnDeshading_deaktivieren_TextChanged);
            this.btnDeshading_deaktivieren.Click += new System.EventHandler(this.btnDeshadeActive_Click);
            // 
            // btnDeshading
            // 
            resources.ApplyResources(this.btnDeshading, "btnDeshading");
            this.btnDeshading.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeshading.Name = "btnDeshading";
            this.btnDeshading.UseVisualStyleBackColor = false;
            this.btnDeshading.EnabledChanged += new System.EventHandler(this.btnDeshading_EnabledChanged);
            this.btnDeshading.TextChanged += new System.EventHandler(this.btnDeshading_TextChanged);
            this.btnDeshading.Click += new System.EventHandler(this.btnDeshade_Click);
            // 
            // cbxEntrauschen
            // 
            resources.ApplyResources(this.cbxEntrauschen, "cbxEntrauschen");
            this.cbxEntrauschen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxEntrauschen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEntrauschen.FormattingEnabled = true;
            this.cbxEntrauschen.Items.AddRange(new object[] {
            resources.GetString("cbxEntrauschen.Items"),
            resources.GetString("cbxEntrauschen.Items1"),
            resources.GetString("cbxEntrauschen.Items2"),
            resources.GetString("cbxEntrauschen.Items3"),
            resources.GetString("cbxEntrauschen.Items4"),
            resources.GetString("cbxEntrauschen.Items5")});
            this.cbxEntrauschen.Name = "cbxEntrauschen";
            this.cbxEntrauschen.SelectedIndexChanged += new System.EventHandler(this.comboBox_Entrauschen_SelectedIndexChanged);
            this.cbxEntrauschen.EnabledChanged += new System.EventHandler(this.cbxEntrauschen_EnabledChanged);
            // 
            // cbx_Antialiasing
            // 
            resources.ApplyResources(this.cbx_Antialiasing, "cbx_Antialiasing");
            this.cbx_Antialiasing.BackColor = System.Drawing.Color.Transparent;
            this.cbx_Antialiasing.Name = "cbx_Antialiasing";
            this.cbx_Antialiasing.UseVisualStyleBackColor = false;
            this.cbx_Antialiasing.CheckStateChanged += new System.EventHandler(this.cBx_Antialias_CheckedChanged);
            // 
            // btnExpand3
            // 
            resources.ApplyResources(this.btnExpand3, "btnExpand3");
            this.btnExpand3.BackColor = System.Drawing.Color.Transparent;
            this.btnExpand3.FlatAppearance.BorderSize = 0;
            this.btnExpand3.Name = "btnExpand3";
            this.btnExpand3.UseVisualStyleBackColor = true;
            this.btnExpand3.Click += new System.EventHandler(this.btnExpand3_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.btnExpand2);
            this.groupBox2.Controls.Add(this.btnSchriftauswahl_zaehlen);
            this.groupBox2.Controls.Add(this.cbxZaehlung_benennen);
            this.groupBox2.Controls.Add(this.cbxAktive_zaehlung_einblenden);
            this.groupBox2.Controls.Add(this.btnMarkierungsfarbe);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tBrDurchmesser_Markierungen);
            this.groupBox2.Controls.Add(this.tsZaehlen);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.groupBox2.LocationChanged += new System.EventHandler(this.groupBox2_LocationChanged);
            this.groupBox2.SizeChanged += new System.EventHandler(this.groupBox2_SizeChanged);
            // 
            // btnExpand2
            // 
            resources.ApplyResources(this.btnExpand2, "btnExpand2");
            this.btnExpand2.BackColor = System.Drawing.Color.Transparent;
            this.btnExpand2.FlatAppearance.BorderSize = 0;
            this.btnExpand2.Image = global::menu.Properties.Resources.exp_up;
            this.btnExpand2.Name = "btnExpand2";
            this.btnExpand2.UseVisualStyleBackColor = true;
            this.btnExpand2.Click += new System.EventHandler(this.btnExpand2_Click);
            // 
            // btnSchriftauswahl_zaehlen
            // 
            resources.ApplyResources(this.btnSchriftauswahl_zaehlen, "btnSchriftauswahl_zaehlen");
            this.btnSchriftauswahl_zaehlen.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSchriftauswahl_zaehlen.Name = "btnSchriftauswahl_zaehlen";
            this.btnSchriftauswahl_zaehlen.UseVisualStyleBackColor = false;
            this.btnSchriftauswahl_zaehlen.Click += new System.EventHandler(this.btnSchriftZaehlen_Click);
            // 
            // cbxZaehlung_benennen
            // 
            resources.ApplyResources(this.cbxZaehlung_benennen, "cbxZaehlung_benennen");
            this.cbxZaehlung_benennen.BackColor = System.Drawing.Color.Transparent;
            this.cbxZaehlung_benennen.Name = "cbxZaehlung_benennen";
            this.cbxZaehlung_benennen.UseVisualStyleBackColor = false;
            this.cbxZaehlung_benennen.CheckedChanged += new System.EventHandler(this.cB_CountigName_CheckedChanged);
            // 
            // cbxAktive_zaehlung_einblenden
            // 
            resources.ApplyResources(this.cbxAktive_zaehlung_einblenden, "cbxAktive_zaehlung_einblenden");
            this.cbxAktive_zaehlung_einblenden.BackColor = System.Drawing.Color.Transparent;
            this.cbxAktive_zaehlung_einblenden.Name = "cbxAktive_zaehlung_einblenden";
            this.cbxAktive_zaehlung_einblenden.UseVisualStyleBackColor = false;
            this.cbxAktive_zaehlung_einblenden.CheckedChanged += new System.EventHandler(this.cB_Countings_CheckedChanged);
            // 
            // btnMarkierungsfarbe
            // 
            resources.ApplyResources(this.btnMarkierungsfarbe, "btnMarkierungsfarbe");
            this.btnMarkierungsfarbe.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnMarkierungsfarbe.Name = "btnMarkierungsfarbe";
            this.btnMarkierungsfarbe.UseVisualStyleBackColor = false;
            this.btnMarkierungsfarbe.Click += new System.EventHandler(this.btnMarkColor_Click);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.label9.Click += new System.EventHandler(this.label9_Click);
            // 
            // tBrDurchmesser_Markierungen
            // 
            this.tBrDurchmesser_Markierungen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.tBrDurchmesser_Markierungen.LargeChange = 6;
            resources.ApplyResources(this.tBrDurchmesser_Markierungen, "tBrDurchmesser_Markierungen");
            this.tBrDurchmesser_Markierungen.Maximum = 75;
            this.tBrDurchmesser_Markierungen.Minimum = 3;
            this.tBrDurchmesser_Markierungen.Name = "tBrDurchmesser_Markierungen";
            this.tBrDurchmesser_Markierungen.SmallChange = 2;
            this.tBrDurchmesser_Markierungen.TickFrequency = 0;
            this.tBrDurchmesser_Markierungen.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tBrDurchmesser_Markierungen.Value = 10;
            this.tBrDurchmesser_Markierungen.Scroll += new System.EventHandler(this.tBr_Mark_Size_Scroll);
            this.tBrDurchmesser_Markierungen.ValueChanged += new System.EventHandler(this.tBr_Mark_Size_ValueChanged);
            // 
            // tsZaehlen
            // 
            resources.ApplyResources(this.tsZaehlen, "tsZaehlen");
            this.tsZaehlen.BackColor = System.Drawing.Color.Transparent;
            this.tsZaehlen.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsZaehlen.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsZaehlen.Name = "tsZaehlen";
            this.tsZaehlen.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // icImagingControl1
            // 
            resources.ApplyResources(this.icImagingControl1, "icImagingControl1");
            ((System.Windows.Forms.Control)(this.icImagingControl1)).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(132)))), ((int)(((byte)(132)))), ((int)(((byte)(132)))));
            ((System.Windows.Forms.Control)(this.icImagingControl1)).CausesValidation = false;
            this.icImagingControl1.DeviceListChangedExecutionMode = TIS.Imaging.EventExecutionMode.Invoke;
            this.icImagingControl1.DeviceLostExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
            this.icImagingControl1.ImageAvailableExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
            this.icImagingControl1.LiveDisplay = false;
            this.icImagingControl1.LiveDisplayPosition = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)(this.icImagingControl1)).Name = "icImagingControl1";
            // 
            // toolStripPanel1
            // 
            resources.ApplyResources(this.toolStripPanel1, "toolStripPanel1");
            this.toolStripPanel1.Name = "toolStripPanel1";
            this.toolStripPanel1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanel1.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // statusStrip
            // 
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(237)))));
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.tSpLabelFrequenz,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel6,
            this.tspLabelModus,
            this.toolStripStatusLabel5,
            this.tspLabelRam,
            this.toolStripStatusLabel7});
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel1
            // 
            resources.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
            this.toolStripStatusLabel1.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Click += new System.EventHandler(this.toolStripStatusLabel1_Click);
            this.toolStripStatusLabel1.TextChanged += new System.EventHandler(this.toolStripStatusLabel1_TextChanged);
            // 
            // toolStripStatusLabel2
            // 
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            // 
            // toolStripStatusLabel3
            // 
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // tSpLabelFrequenz
            // 
            resources.ApplyResources(this.tSpLabelFrequenz, "tSpLabelFrequenz");
            this.tSpLabelFrequenz.BackColor = System.Drawing.Color.Transparent;
            this.tSpLabelFrequenz.Name = "tSpLabelFrequenz";
            this.tSpLabelFrequenz.ForeColorChanged += new System.EventHandler(this.tSpLabelFrequenz_ForeColorChanged);
            this.tSpLabelFrequenz.TextChanged += new System.EventHandler(this.tSpLabelFrequenz_TextChanged);
            // 
            // toolStripStatusLabel4
            // 
            resources.ApplyResources(this.toolStripStatusLabel4, "toolStripStatusLabel4");
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            // 
            // toolStripStatusLabel6
            // 
            resources.ApplyResources(this.toolStripStatusLabel6, "toolStripStatusLabel6");
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            // 
            // tspLabelModus
            // 
            resources.ApplyResources(this.tspLabelModus, "tspLabelModus");
            this.tspLabelModus.Name = "tspLabelModus";
            // 
            // toolStripStatusLabel5
            // 
            resources.ApplyResources(this.toolStripStatusLabel5, "toolStripStatusLabel5");
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            // 
            // tspLabelRam
            // 
            resources.ApplyResources(this.tspLabelRam, "tspLabelRam");
            this.tspLabelRam.Name = "tspLabelRam";
            // 
            // toolStripStatusLabel7
            // 
            resources.ApplyResources(this.toolStripStatusLabel7, "toolStripStatusLabel7");
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            // 
            // msHauptmenu
            // 
            resources.ApplyResources(this.msHauptmenu, "msHauptmenu");
            this.msHauptmenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(237)))));
            this.msHauptmenu.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.msHauptmenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.msHauptmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDatei,
            this.tsmiBearbeiten,
            this.tsmiAnsicht,
            this.hilfeToolStripMenuItem});
            this.msHauptmenu.Name = "msHauptmenu";
            this.msHauptmenu.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.msHauptmenu_ItemClicked);
            // 
            // tsmiDatei
            // 
            resources.ApplyResources(this.tsmiDatei, "tsmiDatei");
            this.tsmiDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKamera,
            this.tsmiKamerawechsel,
            this.bendenToolStripMenuItem});
            this.tsmiDatei.Name = "tsmiDatei";
            this.tsmiDatei.Click += new System.EventHandler(this.dateiToolStripMenuItem_Click);
            this.tsmiDatei.EnabledChanged += new System.EventHandler(this.tsmiDatei_EnabledChanged);
            // 
            // tsmiKamera
            // 
            resources.ApplyResources(this.tsmiKamera, "tsmiKamera");
            this.tsmiKamera.Name = "tsmiKamera";
            this.tsmiKamera.Click += new System.EventHandler(this.OpenCamToolStripMenuItem_Click);
            // 
            // tsmiKamerawechsel
            // 
            resources.ApplyResources(this.tsmiKamerawechsel, "tsmiKamerawechsel");
            this.tsmiKamerawechsel.Name = "tsmiKamerawechsel";
            this.tsmiKamerawechsel.Click += new System.EventHandler(this.tsmiKamerawechsel_Click);
            this.tsmiKamerawechsel.EnabledChanged += new System.EventHandler(this.tsmiKamerawechsel_EnabledChanged);
            this.tsmiKamerawechsel.VisibleChanged += new System.EventHandler(this.tsmiKamerawechsel_VisibleChanged);
            // 
            // bendenToolStripMenuItem
            // 
            resources.ApplyResources(this.bendenToolStripMenuItem, "bendenToolStripMenuItem");
            this.bendenToolStripMenuItem.Name = "bendenToolStripMenuItem";
            this.bendenToolStripMenuItem.Click += new System.EventHandler(this.bendenToolStripMenuItem_Click);
            this.bendenToolStripMenuItem.EnabledChanged += new System.EventHandler(this.bendenToolStripMenuItem_EnabledChanged);
            // 
            // tsmiBearbeiten
            // 
            resources.ApplyResources(this.tsmiBearbeiten, "tsmiBearbeiten");
            this.tsmiBearbeiten.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMikroskopkonfiguration,
            this.tsmiKamerakonfiguration,
            this.tsmiAufnahmeoptionen,
            this.tsmiHeliconFocus,
            this.tsmiRendereinstellungen,
            this.toolStripSeparator1,
            this.tsmi_Einstellungen,
            this.tsmi_Ausgangskonfiguration});
            this.tsmiBearbeiten.Name = "tsmiBearbeiten";
            this.tsmiBearbeiten.EnabledChanged += new System.EventHandler(this.tsmiBearbeiten_EnabledChanged);
            // 
            // tsmiMikroskopkonfiguration
            // 
            resources.ApplyResources(this.tsmiMikroskopkonfiguration, "tsmiMikroskopkonfiguration");
            this.tsmiMikroskopkonfiguration.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuToolStripMenuItem});
            this.tsmiMikroskopkonfiguration.Name = "tsmiMikroskopkonfiguration";
            this.tsmiMikroskopkonfiguration.MouseLeave += new System.EventHandler(this.tsmiMikroskopkonfiguration_MouseLeave);
            // 
            // neuToolStripMenuItem
            // 
            resources.ApplyResources(this.neuToolStripMenuItem, "neuToolStripMenuItem");
            this.neuToolStripMenuItem.Name = "neuToolStripMenuItem";
            this.neuToolStripMenuItem.Click += new System.EventHandler(this.neuToolStripMenuItem_Click);
            // 
            // tsmiKamerakonfiguration
            // 
            resources.ApplyResources(this.tsmiKamerakonfiguration, "tsmiKamerakonfiguration");
            this.tsmiKamerakonfiguration.Name = "tsmiKamerakonfiguration";
            // 
            // tsmiAufnahmeoptionen
            // 
            resources.ApplyResources(this.tsmiAufnahmeoptionen, "tsmiAufnahmeoptionen");
            this.tsmiAufnahmeoptionen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiBilder,
            this.tsmiVideos});
            this.tsmiAufnahmeoptionen.Name = "tsmiAufnahmeoptionen";
            this.tsmiAufnahmeoptionen.MouseEnter += new System.EventHandler(this.tsmiAufnahmeoptionen_MouseEnter);
            // 
            // tsmiBilder
            // 
            resources.ApplyResources(this.tsmiBilder, "tsmiBilder");
            this.tsmiBilder.Name = "tsmiBilder";
            this.tsmiBilder.Click += new System.EventHandler(this.tsmiBilder_Click);
            // 
            // tsmiVideos
            // 
            resources.ApplyResources(this.tsmiVideos, "tsmiVideos");
            this.tsmiVideos.Name = "tsmiVideos";
            this.tsmiVideos.Click += new System.EventHandler(this.tsmiVideos_Click_1);
            // 
            // tsmiHeliconFocus
            // 
            resources.ApplyResources(this.tsmiHeliconFocus, "tsmiHeliconFocus");
            this.tsmiHeliconFocus.Name = "tsmiHeliconFocus";
            this.tsmiHeliconFocus.Click += new System.EventHandler(this.tsmiHeliconFocus_Click);
            // 
            // tsmiRendereinstellungen
            // 
            resources.ApplyResources(this.tsmiRendereinstellungen, "tsmiRendereinstellungen");
            this.tsmiRendereinstellungen.Name = "tsmiRendereinstellungen";
            this.tsmiRendereinstellungen.Click += new System.EventHandler(this.tsmiRendereinstellungen_Click);
            this.tsmiRendereinstellungen.VisibleChanged += new System.EventHandler(this.tsmiRendereinstellungen_VisibleChanged);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // tsmi_Einstellungen
            // 
            resources.ApplyResources(this.tsmi_Einstellungen, "tsmi_Einstellungen");
            this.tsmi_Einstellungen.Name = "tsmi_Einstellungen";
            this.tsmi_Einstellungen.Click += new System.EventHandler(this.tsmi_Einstellungen_Click);
            // 
            // tsmi_Ausgangskonfiguration
            // 
            resources.ApplyResources(this.tsmi_Ausgangskonfiguration, "tsmi_Ausgangskonfiguration");
            this.tsmi_Ausgangskonfiguration.Name = "tsmi_Ausgangskonfiguration";
            this.tsmi_Ausgangskonfiguration.Click += new System.EventHandler(this.tsmi_Ausgangskonfiguration_Click);
            // 
            // tsmiAnsicht
            // 
            resources.ApplyResources(this.tsmiAnsicht, "tsmiAnsicht");
            this.tsmiAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.linealToolStripMenuItem,
            this.statuszeileToolStripMenuItem,
            this.tsmiArbeitsbereich,
            this.symbolleisteToolStripMenuItem});
            this.tsmiAnsicht.Name = "tsmiAnsicht";
            this.tsmiAnsicht.Click += new System.EventHandler(this.tsmiAnsicht_Click);
            // 
            // linealToolStripMenuItem
            // 
            resources.ApplyResources(this.linealToolStripMenuItem, "linealToolStripMenuItem");
            this.linealToolStripMenuItem.Checked = true;
            this.linealToolStripMenuItem.CheckOnClick = true;
            this.linealToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.linealToolStripMenuItem.Name = "linealToolStripMenuItem";
            this.linealToolStripMenuItem.CheckedChanged += new System.EventHandler(this.linealToolStripMenuItem_CheckedChanged);
            // 
            // statuszeileToolStripMenuItem
            // 
            resources.ApplyResources(this.statuszeileToolStripMenuItem, "statuszeileToolStripMenuItem");
            this.statuszeileToolStripMenuItem.Checked = true;
            this.statuszeileToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.statuszeileToolStripMenuItem.Name = "statuszeileToolStripMenuItem";
            this.statuszeileToolStripMenuItem.Click += new System.EventHandler(this.statuszeileToolStripMenuItem_Click);
            // 
            // tsmiArbeitsbereich
            // 
            resources.ApplyResources(this.tsmiArbeitsbereich, "tsmiArbeitsbereich");
            this.tsmiArbeitsbereich.Checked = true;
            this.tsmiArbeitsbereich.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiArbeitsbereich.Name = "tsmiArbeitsbereich";
            this.tsmiArbeitsbereich.Click += new System.EventHandler(this.tsmiArbeitsbereich_Click);
            // 
            // symbolleisteToolStripMenuItem
            // 
            resources.ApplyResources(this.symbolleisteToolStripMenuItem, "symbolleisteToolStripMenuItem");
            this.symbolleisteToolStripMenuItem.Checked = true;
            this.symbolleisteToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.symbolleisteToolStripMenuItem.Name = "symbolleisteToolStripMenuItem";
            this.symbolleisteToolStripMenuItem.Click += new System.EventHandler(this.symbolleisteToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
            this.hilfeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_einstellungenZurücksetzen,
            this.tsmi_konfigurationExportieren,
            this.tsmi_konfigurationImportieren,
            this.toolStripSeparator2,
            this.anleitungZuMikroLivepdfToolStripMenuItem,
            this.überToolStripMenuItem,
            this.tsmi_sprache});
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            // 
            // tsmi_einstellungenZurücksetzen
            // 
            resources.ApplyResources(this.tsmi_einstellungenZurücksetzen, "tsmi_einstellungenZurücksetzen");
            this.tsmi_einstellungenZurücksetzen.Name = "tsmi_einstellungenZurücksetzen";
            this.tsmi_einstellungenZurücksetzen.Click += new System.EventHandler(this.tsmi_einstellungenZurücksetzen_Click);
            // 
            // tsmi_konfigurationExportieren
            // 
            resources.ApplyResources(this.tsmi_konfigurationExportieren, "tsmi_konfigurationExportieren");
            this.tsmi_konfigurationExportieren.Name = "tsmi_konfigurationExportieren";
            this.tsmi_konfigurationExportieren.Click += new System.EventHandler(this.tsmi_konfigurationExportieren_Click);
            // 
            // tsmi_konfigurationImportieren
            // 
            resources.ApplyResources(this.tsmi_konfigurationImportieren, "tsmi_konfigurationImportieren");
            this.tsmi_konfigurationImportieren.Name = "tsmi_konfigurationImportieren";
            this.tsmi_konfigurationImportieren.Click += new System.EventHandler(this.tsmi_konfigurationImportieren_Click);
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // anleitungZuMikroLivepdfToolStripMenuItem
            // 
            resources.ApplyResources(this.anleitungZuMikroLivepdfToolStripMenuItem, "anleitungZuMikroLivepdfToolStripMenuItem");
            this.anleitungZuMikroLivepdfToolStripMenuItem.Name = "anleitungZuMikroLivepdfToolStripMenuItem";
            this.anleitungZuMikroLivepdfToolStripMenuItem.Click += new System.EventHandler(this.anleitungZuMikroLivepdfToolStripMenuItem_Click);
            // 
            // überToolStripMenuItem
            // 
            resources.ApplyResources(this.überToolStripMenuItem, "überToolStripMenuItem");
            this.überToolStripMenuItem.Name = "überToolStripMenuItem";
            this.überToolStripMenuItem.Click += new System.EventHandler(this.überToolStripMenuItem_Click);
            // 
            // tsmi_sprache
            // 
            resources.ApplyResources(this.tsmi_sprache, "tsmi_sprache");
            this.tsmi_sprache.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_english,
            this.tsmi_deutsch});
            this.tsmi_sprache.Name = "tsmi_sprache";
            this.tsmi_sprache.Click += new System.EventHandler(this.tsmi_sprache_Click);
            // 
            // tsmi_english
            // 
            resources.ApplyResources(this.tsmi_english, "tsmi_english");
            this.tsmi_english.CheckOnClick = true;
            this.tsmi_english.Name = "tsmi_english";
            // 
            // tsmi_deutsch
            // 
            resources.ApplyResources(this.tsmi_deutsch, "tsmi_deutsch");
            this.tsmi_deutsch.CheckOnClick = true;
            this.tsmi_deutsch.Name = "tsmi_deutsch";
            // 
            // tsMain
            // 
            resources.ApplyResources(this.tsMain, "tsMain");
            this.tsMain.BackColor = System.Drawing.Color.Transparent;
            this.tsMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.tslblCam,
            this.toolStripSeparator4,
            this.cbxKamera,
            this.toolStripLabel2,
            this.cbxFormat,
            this.lblFramerate,
            this.cbxFramerate,
            this.toolStripSeparator12,
            this.labelMikroskop,
            this.cbxMikroskop,
            this.labelZwischenvergrößerung,
            this.cbxZusatzfaktor,
            this.labelObjektiv,
            this.cbxObjektiv,
            this.labelObjektivDescr,
            this.toolStripSeparator7,
            this.toolStripSeparator6,
            this.tsbtnDynamicEnhancer,
            this.tsbtnJPG,
            this.tsbtnBMP,
            this.tsbtnTIF,
            this.tsbtnStandbild,
            this.tsbtnEinzelbild_speichern,
            this.tsbtnStapel,
            this.tsbtnStack,
            this.tsbtn_Videosequenz_speichern,
            this.tsbtnMonochromator,
            this.tsbtn_HorizontalSpiegel,
            this.tsbtn_VertikalSpiegel,
            this.tsbtnDatenansicht,
            this.tsbtnHistogramm,
            this.tsbtnPixelinfo,
            this.tsbtnZoom_plus,
            this.cbxzoom,
            this.tsbtnZoom_minus,
            this.tsbtnVollbild,
            this.tsbtn_StatROI,
            this.toolStripSeparator5,
            this.tsbtnRestore,
            this.tsbtnPlay,
            this.tsbtnStck,
            this.tsbtnHoriz,
            this.tsbtnVert,
            this.tsbtnMono,
            this.tsbtnAuswahl,
            this.tsbtnPixInfo,
            this.tsbtnAufnahmeAus});
            this.tsMain.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.tsMain.Name = "tsMain";
            this.tsMain.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMeasure_ItemClicked);
            this.tsMain.EnabledChanged += new System.EventHandler(this.tsMain_EnabledChanged);
            this.tsMain.VisibleChanged += new System.EventHandler(this.tsMain_VisibleChanged);
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // tslblCam
            // 
            resources.ApplyResources(this.tslblCam, "tslblCam");
            this.tslblCam.Name = "tslblCam";
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // cbxKamera
            // 
            this.cbxKamera.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxKamera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxKamera, "cbxKamera");
            this.cbxKamera.Name = "cbxKamera";
            this.cbxKamera.SelectedIndexChanged += new System.EventHandler(this.comboBoxCamera_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            resources.ApplyResources(this.toolStripLabel2, "toolStripLabel2");
            this.toolStripLabel2.Name = "toolStripLabel2";
            // 
            // cbxFormat
            // 
            this.cbxFormat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxFormat, "cbxFormat");
            this.cbxFormat.Name = "cbxFormat";
            this.cbxFormat.SelectedIndexChanged += new System.EventHandler(this.comboBoxFormat_SelectedIndexChanged);
            this.cbxFormat.Click += new System.EventHandler(this.comboBoxFormat_Click);
            this.cbxFormat.EnabledChanged += new System.EventHandler(this.cbxFormat_EnabledChanged);
            // 
            // lblFramerate
            // 
            resources.ApplyResources(this.lblFramerate, "lblFramerate");
            this.lblFramerate.Name = "lblFramerate";
            // 
            // cbxFramerate
            // 
            this.cbxFramerate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxFramerate, "cbxFramerate");
            this.cbxFramerate.Name = "cbxFramerate";
            this.cbxFramerate.SelectedIndexChanged += new System.EventHandler(this.comboBoxFramerate_SelectedIndexChanged);
            this.cbxFramerate.Click += new System.EventHandler(this.cbxFramerate_Click);
            this.cbxFramerate.EnabledChanged += new System.EventHandler(this.cbxFramerate_EnabledChanged);
            // 
            // toolStripSeparator12
            // 
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // labelMikroskop
            // 
            resources.ApplyResources(this.labelMikroskop, "labelMikroskop");
            this.labelMikroskop.Name = "labelMikroskop";
            // 
            // cbxMikroskop
            // 
            this.cbxMikroskop.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxMikroskop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxMikroskop, "cbxMikroskop");
            this.cbxMikroskop.Name = "cbxMikroskop";
            this.cbxMikroskop.SelectedIndexChanged += new System.EventHandler(this.comboBoxMikroskop_SelectedIndexChanged);
            this.cbxMikroskop.Click += new System.EventHandler(this.cbxMikroskop_Click);
            this.cbxMikroskop.EnabledChanged += new System.EventHandler(this.cbxMikroskop_EnabledChanged);
            // 
            // labelZwischenvergrößerung
            // 
            resources.ApplyResources(this.labelZwischenvergrößerung, "labelZwischenvergrößerung");
            this.labelZwischenvergrößerung.Name = "labelZwischenvergrößerung";
            // 
            // cbxZusatzfaktor
            // 
            this.cbxZusatzfaktor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxZusatzfaktor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxZusatzfaktor.DropDownWidth = 50;
            resources.ApplyResources(this.cbxZusatzfaktor, "cbxZusatzfaktor");
            this.cbxZusatzfaktor.Name = "cbxZusatzfaktor";
            this.cbxZusatzfaktor.SelectedIndexChanged += new System.EventHandler(this.comboBoxZwischenVergroesserung_SelectedIndexChanged);
            this.cbxZusatzfaktor.Click += new System.EventHandler(this.cbxZusatzfaktor_Click);
            this.cbxZusatzfaktor.EnabledChanged += new System.EventHandler(this.cbxZusatzfaktor_EnabledChanged);
            // 
            // labelObjektiv
            // 
            resources.ApplyResources(this.labelObjektiv, "labelObjektiv");
            this.labelObjektiv.Name = "labelObjektiv";
            // 
            // cbxObjektiv
            // 
            this.cbxObjektiv.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxObjektiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxObjektiv.DropDownWidth = 40;
            resources.ApplyResources(this.cbxObjektiv, "cbxObjektiv");
            this.cbxObjektiv.Name = "cbxObjektiv";
            this.cbxObjektiv.SelectedIndexChanged += new System.EventHandler(this.comboBoxObjektiv_SelectedIndexChanged);
            this.cbxObjektiv.Click += new System.EventHandler(this.cbxObjektiv_Click_1);
            this.cbxObjektiv.EnabledChanged += new System.EventHandler(this.cbxObjektiv_EnabledChanged);
            // 
            // labelObjektivDescr
            // 
            resources.ApplyResources(this.labelObjektivDescr, "labelObjektivDescr");
            this.labelObjektivDescr.Name = "labelObjektivDescr";
            this.labelObjektivDescr.TextChanged += new System.EventHandler(this.labelObjektivDescr_TextChanged);
            // 
            // toolStripSeparator7
            // 
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // tsbtnDynamicEnhancer
            // 
            this.tsbtnDynamicEnhancer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnDynamicEnhancer, "tsbtnDynamicEnhancer");
            this.tsbtnDynamicEnhancer.Name = "tsbtnDynamicEnhancer";
            this.tsbtnDynamicEnhancer.Click += new System.EventHandler(this.tsbtnDynamicEnhancer_Click);
            this.tsbtnDynamicEnhancer.EnabledChanged += new System.EventHandler(this.tsbtnDynamicEnhancer_EnabledChanged);
            this.tsbtnDynamicEnhancer.VisibleChanged += new System.EventHandler(this.tsbtnDynamicEnhancer_VisibleChanged);
            // 
            // tsbtnJPG
            // 
            this.tsbtnJPG.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnJPG, "tsbtnJPG");
            this.tsbtnJPG.Name = "tsbtnJPG";
            this.tsbtnJPG.Click += new System.EventHandler(this.tsbtnJPG_Click);
            // 
            // tsbtnBMP
            // 
            this.tsbtnBMP.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnBMP, "tsbtnBMP");
            this.tsbtnBMP.Name = "tsbtnBMP";
            this.tsbtnBMP.Click += new System.EventHandler(this.tsbtnBMP_Click);
            this.tsbtnBMP.VisibleChanged += new System.EventHandler(this.tsbtnBMP_VisibleChanged);
            // 
            // tsbtnTIF
            // 
            this.tsbtnTIF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnTIF, "tsbtnTIF");
            this.tsbtnTIF.Name = "tsbtnTIF";
            this.tsbtnTIF.Click += new System.EventHandler(this.tsbtnTIF_Click);
            // 
            // tsbtnStandbild
            // 
            this.tsbtnStandbild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnStandbild, "tsbtnStandbild");
            this.tsbtnStandbild.Name = "tsbtnStandbild";
            this.tsbtnStandbild.Click += new System.EventHandler(this.tSBtn_Pause_Click);
            this.tsbtnStandbild.EnabledChanged += new System.EventHandler(this.tsbtnStandbild_EnabledChanged);
            this.tsbtnStandbild.TextChanged += new System.EventHandler(this.tsbtnStandbild_TextChanged);
            // 
            // tsbtnEinzelbild_speichern
            // 
            this.tsbtnEinzelbild_speichern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnEinzelbild_speichern, "tsbtnEinzelbild_speichern");
            this.tsbtnEinzelbild_speichern.Name = "tsbtnEinzelbild_speichern";
            this.tsbtnEinzelbild_speichern.Click += new System.EventHandler(this.tspBtnSavePic_Click);
            this.tsbtnEinzelbild_speichern.EnabledChanged += new System.EventHandler(this.tsbtnEinzelbild_speichern_EnabledChanged);
            this.tsbtnEinzelbild_speichern.TextChanged += new System.EventHandler(this.tsbtnEinzelbild_speichern_TextChanged);
            // 
            // tsbtnStapel
            // 
            this.tsbtnStapel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnStapel.Image = global::menu.Properties.Resources.s_grau_klein;
            resources.ApplyResources(this.tsbtnStapel, "tsbtnStapel");
            this.tsbtnStapel.Name = "tsbtnStapel";
            this.tsbtnStapel.Click += new System.EventHandler(this.tsbtnStapel_Click);
            this.tsbtnStapel.TextChanged += new System.EventHandler(this.tsbtnStapel_TextChanged);
            this.tsbtnStapel.VisibleChanged += new System.EventHandler(this.tsbtnStapel_VisibleChanged);
            // 
            // tsbtnStack
            // 
            this.tsbtnStack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnStack, "tsbtnStack");
            this.tsbtnStack.Name = "tsbtnStack";
            this.tsbtnStack.Click += new System.EventHandler(this.tsbtnStack_Click);
            this.tsbtnStack.EnabledChanged += new System.EventHandler(this.tsbtnStack_EnabledChanged);
            // 
            // tsbtn_Videosequenz_speichern
            // 
            this.tsbtn_Videosequenz_speichern.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_Videosequenz_speichern.Image = global::menu.Properties.Resources.videcam;
            resources.ApplyResources(this.tsbtn_Videosequenz_speichern, "tsbtn_Videosequenz_speichern");
            this.tsbtn_Videosequenz_speichern.Name = "tsbtn_Videosequenz_speichern";
            this.tsbtn_Videosequenz_speichern.Click += new System.EventHandler(this.tspBtnCaptureAvi_Click);
            this.tsbtn_Videosequenz_speichern.EnabledChanged += new System.EventHandler(this.tsbtn_Videosequenz_speichern_EnabledChanged);
            // 
            // tsbtnMonochromator
            // 
            this.tsbtnMonochromator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnMonochromator, "tsbtnMonochromator");
            this.tsbtnMonochromator.Name = "tsbtnMonochromator";
            this.tsbtnMonochromator.Click += new System.EventHandler(this.tsbtnMonochromator_Click);
            this.tsbtnMonochromator.EnabledChanged += new System.EventHandler(this.tsbtnMonochromator_EnabledChanged);
            this.tsbtnMonochromator.TextChanged += new System.EventHandler(this.tsbtnMonochromator_TextChanged);
            this.tsbtnMonochromator.VisibleChanged += new System.EventHandler(this.tsbtnMonochromator_VisibleChanged);
            // 
            // tsbtn_HorizontalSpiegel
            // 
            this.tsbtn_HorizontalSpiegel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtn_HorizontalSpiegel, "tsbtn_HorizontalSpiegel");
            this.tsbtn_HorizontalSpiegel.Name = "tsbtn_HorizontalSpiegel";
            this.tsbtn_HorizontalSpiegel.Click += new System.EventHandler(this.tsbtn_HorizontalSpiegel_Click);
            this.tsbtn_HorizontalSpiegel.EnabledChanged += new System.EventHandler(this.tsbtn_HorizontalSpiegel_EnabledChanged);
            this.tsbtn_HorizontalSpiegel.VisibleChanged += new System.EventHandler(this.tsbtn_HorizontalSpiegel_VisibleChanged);
            // 
            // tsbtn_VertikalSpiegel
            // 
            this.tsbtn_VertikalSpiegel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtn_VertikalSpiegel, "tsbtn_VertikalSpiegel");
            this.tsbtn_VertikalSpiegel.Name = "tsbtn_VertikalSpiegel";
            this.tsbtn_VertikalSpiegel.Click += new System.EventHandler(this.tsbtn_VertikalSpiegel_Click);
            this.tsbtn_VertikalSpiegel.EnabledChanged += new System.EventHandler(this.tsbtn_VertikalSpiegel_EnabledChanged);
            this.tsbtn_VertikalSpiegel.VisibleChanged += new System.EventHandler(this.tsbtn_VertikalSpiegel_VisibleChanged);
            // 
            // tsbtnDatenansicht
            // 
            this.tsbtnDatenansicht.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnDatenansicht, "tsbtnDatenansicht");
            this.tsbtnDatenansicht.Name = "tsbtnDatenansicht";
            this.tsbtnDatenansicht.Click += new System.EventHandler(this.tsbtnDatenansicht_Click);
            // 
            // tsbtnHistogramm
            // 
            this.tsbtnHistogramm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnHistogramm, "tsbtnHistogramm");
            this.tsbtnHistogramm.Name = "tsbtnHistogramm";
            this.tsbtnHistogramm.Click += new System.EventHandler(this.tspBtnHistogram_Click);
            this.tsbtnHistogramm.EnabledChanged += new System.EventHandler(this.tspBtnHistogram_EnabledChanged);
            // 
            // tsbtnPixelinfo
            // 
            this.tsbtnPixelinfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnPixelinfo, "tsbtnPixelinfo");
            this.tsbtnPixelinfo.Name = "tsbtnPixelinfo";
            this.tsbtnPixelinfo.Click += new System.EventHandler(this.tspBtnPixelInfp_Click);
            this.tsbtnPixelinfo.TextChanged += new System.EventHandler(this.tsbtnPixelinfo_TextChanged);
            // 
            // tsbtnZoom_plus
            // 
            this.tsbtnZoom_plus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZoom_plus, "tsbtnZoom_plus");
            this.tsbtnZoom_plus.Name = "tsbtnZoom_plus";
            this.tsbtnZoom_plus.Click += new System.EventHandler(this.tSBtn_Plus_Click);
            this.tsbtnZoom_plus.EnabledChanged += new System.EventHandler(this.tSBtn_Plus_EnabledChanged);
            // 
            // cbxzoom
            // 
            this.cbxzoom.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxzoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxzoom.DropDownWidth = 75;
            this.cbxzoom.Items.AddRange(new object[] {
            resources.GetString("cbxzoom.Items"),
            resources.GetString("cbxzoom.Items1"),
            resources.GetString("cbxzoom.Items2"),
            resources.GetString("cbxzoom.Items3"),
            resources.GetString("cbxzoom.Items4"),
            resources.GetString("cbxzoom.Items5"),
            resources.GetString("cbxzoom.Items6"),
            resources.GetString("cbxzoom.Items7"),
            resources.GetString("cbxzoom.Items8"),
            resources.GetString("cbxzoom.Items9"),
            resources.GetString("cbxzoom.Items10"),
            resources.GetString("cbxzoom.Items11"),
            resources.GetString("cbxzoom.Items12"),
            resources.GetString("cbxzoom.Items13"),
            resources.GetString("cbxzoom.Items14"),
            resources.GetString("cbxzoom.Items15"),
            resources.GetString("cbxzoom.Items16"),
            resources.GetString("cbxzoom.Items17")});
            resources.ApplyResources(this.cbxzoom, "cbxzoom");
            this.cbxzoom.Name = "cbxzoom";
            this.cbxzoom.SelectedIndexChanged += new System.EventHandler(this.comboBoxzoom_SelectedIndexChanged);
            this.cbxzoom.Click += new System.EventHandler(this.comboBoxzoom_Click);
            // 
            // tsbtnZoom_minus
            // 
            this.tsbtnZoom_minus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZoom_minus, "tsbtnZoom_minus");
            this.tsbtnZoom_minus.Name = "tsbtnZoom_minus";
            this.tsbtnZoom_minus.Click += new System.EventHandler(this.tSBtnMinus_Click);
            // 
            // tsbtnVollbild
            // 
            this.tsbtnVollbild.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnVollbild, "tsbtnVollbild");
            this.tsbtnVollbild.Name = "tsbtnVollbild";
            this.tsbtnVollbild.Click += new System.EventHandler(this.tSBn_Maximize_Click);
            // 
            // tsbtn_StatROI
            // 
            this.tsbtn_StatROI.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtn_StatROI.Image = global::menu.Properties.Resources.auswahl6;
            resources.ApplyResources(this.tsbtn_StatROI, "tsbtn_StatROI");
            this.tsbtn_StatROI.Name = "tsbtn_StatROI";
            this.tsbtn_StatROI.Click += new System.EventHandler(this.tsbtn_StatROI_Click);
            this.tsbtn_StatROI.EnabledChanged += new System.EventHandler(this.tsbtn_StatROI_EnabledChanged);
            this.tsbtn_StatROI.TextChanged += new System.EventHandler(this.tsbtn_StatROI_TextChanged);
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tsbtnRestore
            // 
            this.tsbtnRestore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnRestore, "tsbtnRestore");
            this.tsbtnRestore.Name = "tsbtnRestore";
            this.tsbtnRestore.Click += new System.EventHandler(this.tsbtnRestore_Click);
            // 
            // tsbtnPlay
            // 
            this.tsbtnPlay.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPlay.Image = global::menu.Properties.Resources.play;
            resources.ApplyResources(this.tsbtnPlay, "tsbtnPlay");
            this.tsbtnPlay.Name = "tsbtnPlay";
            // 
            // tsbtnStck
            // 
            this.tsbtnStck.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnStck.Image = global::menu.Properties.Resources.s_orange_klein;
            resources.ApplyResources(this.tsbtnStck, "tsbtnStck");
            this.tsbtnStck.Name = "tsbtnStck";
            this.tsbtnStck.TextChanged += new System.EventHandler(this.tsbtnStck_TextChanged);
            // 
            // tsbtnHoriz
            // 
            this.tsbtnHoriz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnHoriz.Image = global::menu.Properties.Resources.fliphorizontal_back;
            resources.ApplyResources(this.tsbtnHoriz, "tsbtnHoriz");
            this.tsbtnHoriz.Name = "tsbtnHoriz";
            // 
            // tsbtnVert
            // 
            this.tsbtnVert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnVert.Image = global::menu.Properties.Resources.flipvertica_back;
            resources.ApplyResources(this.tsbtnVert, "tsbtnVert");
            this.tsbtnVert.Name = "tsbtnVert";
            // 
            // tsbtnMono
            // 
            this.tsbtnMono.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnMono.Image = global::menu.Properties.Resources.color;
            resources.ApplyResources(this.tsbtnMono, "tsbtnMono");
            this.tsbtnMono.Name = "tsbtnMono";
            // 
            // tsbtnAuswahl
            // 
            this.tsbtnAuswahl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAuswahl.Image = global::menu.Properties.Resources.auswahl7;
            resources.ApplyResources(this.tsbtnAuswahl, "tsbtnAuswahl");
            this.tsbtnAuswahl.Name = "tsbtnAuswahl";
            this.tsbtnAuswahl.TextChanged += new System.EventHandler(this.tsbtnAuswahl_TextChanged);
            // 
            // tsbtnPixInfo
            // 
            this.tsbtnPixInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPixInfo.Image = global::menu.Properties.Resources.Information_2;
            resources.ApplyResources(this.tsbtnPixInfo, "tsbtnPixInfo");
            this.tsbtnPixInfo.Name = "tsbtnPixInfo";
            // 
            // tsbtnAufnahmeAus
            // 
            this.tsbtnAufnahmeAus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnAufnahmeAus.Image = global::menu.Properties.Resources.videcam_2;
            resources.ApplyResources(this.tsbtnAufnahmeAus, "tsbtnAufnahmeAus");
            this.tsbtnAufnahmeAus.Name = "tsbtnAufnahmeAus";
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(218)))), ((int)(((byte)(237)))));
            this.Controls.Add(this.SpContainer);
            this.Controls.Add(this.toolStripPanel1);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.msHauptmenu);
            this.Controls.Add(this.tsMain);
            this.DoubleBuffered = true;
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.msHauptmenu;
            this.Name = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.OpenCamToolStripMenuItem_Click);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.TextChanged += new System.EventHandler(this.Form1_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseDown);
            this.SpContainer.Panel1.ResumeLayout(false);
            this.SpContainer.Panel1.PerformLayout();
            this.SpContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SpContainer)).EndInit();
            this.SpContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.TbControlKamera.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBelichtungsautomatik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBelichtungsauto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAutoMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBelichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBelichtung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrVerstaerkung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrAutoMax)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbrWb_rot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_gruen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_blau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrFarbton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrSaettigung_dfk41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxBlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxRed)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_rot_dfk41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrWb_blau_dfk41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrFarbton_dfk41)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrDenoise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrBlackpoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrSchaerfe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrGamma)).EndInit();
            this.grbx.ResumeLayout(false);
            this.grbx.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrLinienstaerke)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tBrDurchmesser_Markierungen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl1)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.msHauptmenu.ResumeLayout(false);
            this.msHauptmenu.PerformLayout();
            this.tsMain.ResumeLayout(false);
            this.tsMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
