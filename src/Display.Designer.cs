using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using TIS.Imaging;

namespace menu
{
    public partial class Display : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Display));
            this.menuStrip2 = new System.Windows.Forms.MenuStrip();
            this.tsmiDatei = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMli_oeffnen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZuletztGeoeffneteMlis = new System.Windows.Forms.ToolStripMenuItem();
            this.bildImportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSchliessen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEinfrieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlsJpgKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlsJpegSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlsBitmapSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlsTiffSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBildSpeichern = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBilderstapel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsbtnStack = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVideo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiBearbeiten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKameraeinstellungen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEntrauschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi0 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi8 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi16 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi32 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeshading = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeshadingStarten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDeshadingDeaktivieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDynamicEnhancer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMonochrom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_BildspiegelHoriz = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_BildspiegelVert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_cvdKompensation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMessen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaßstab = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZweipunkt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLaengenmessung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFlaechenmessung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKreismessung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWinkelmessung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKalibrieren = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiText = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkierungspfeil = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDatum = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUhrzeit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.linienoptionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLinienfarbe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmelinienstaerke = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi1px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi2px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi3px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi4px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi6px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi7px = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSchriftoptionen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmischriftauswahl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmihintergrundfarbe = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmihintergrundfarbeVerwenden = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiInaktiveAusblenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_MesswerteAusblenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmilaengenangaben = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiµm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmimm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMessungenLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZaehlen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZaehlung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKreuze = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiKreise = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSymbolWechsel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAktiveZaehlungLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiGroesse = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi5pix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi10pix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi20pix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi30pix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi40pix = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi50pix = new System.Windows.Forms.ToolStripMenuItem();
            this.schriftauswahlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMarkierungsfarbe = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsminurAktiveZaehlungZeigen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNeueZaehlungMitNamen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAlleZaehlungenLoeschen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAnsicht = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDatenansicht = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHistogramm = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZoom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi25Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi30Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi40Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi50Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi60Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi70Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi80Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi90Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi100Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi110Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi120Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi130Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi140Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi150Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi175Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm200Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi250Prozent = new System.Windows.Forms.ToolStripMenuItem();
            this.bestFitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiVollbild = new System.Windows.Forms.ToolStripMenuItem();
            this.TSMI_Bildausschnitt = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAntiAlias = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMeasure = new System.Windows.Forms.ToolStrip();
            this.tsbtnMaßstab = new System.Windows.Forms.ToolStripButton();
            this.tsbtnZweipunkt = new System.Windows.Forms.ToolStripButton();
            this.tsbtnLaengenmessung = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPolygon = new System.Windows.Forms.ToolStripButton();
            this.tsbtnKreismessung = new System.Windows.Forms.ToolStripButton();
            this.tsbtnWinkelmessung = new System.Windows.Forms.ToolStripButton();
            this.tsbtnKalibrieren = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAlleAnnotationenLoeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripCount = new System.Windows.Forms.ToolStrip();
            this.tsbtnZaehlung_mit_kreuz = new System.Windows.Forms.ToolStripButton();
            this.tsbtnZaehlung_mit_kreis = new System.Windows.Forms.ToolStripButton();
            this.tsbtnZaehlsymbol_wechseln = new System.Windows.Forms.ToolStripButton();
            this.tsbtnZaehlung_loeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbtnAlle_zaehlungen_loeschen = new System.Windows.Forms.ToolStripButton();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.speichernUnterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctxtAufnahme = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtVideo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripAnnot = new System.Windows.Forms.ToolStrip();
            this.tSbtnAnnotation = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPfeil = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDatum = new System.Windows.Forms.ToolStripButton();
            this.tsbtnTime = new System.Windows.Forms.ToolStripButton();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.mainPanel = new MyPanel();
            this.btmControlFS = new bottomControl();
            this.topControlFS = new TopControl();
            this.btnControlFS = new btnControl();
            this.btn_Frame = new System.Windows.Forms.Button();
            this.btn_Stack = new System.Windows.Forms.Button();
            this.btn_Video = new System.Windows.Forms.Button();
            this.btn_Camera = new System.Windows.Forms.Button();
            this.transp = new UCtransp();
            this.icImagingControl2 = new menu.myImagingControl();
            this.leftPanel = new UserRulerPanel();
            this.topPanel = new UserRulerPanel();
            this.btnLineal = new System.Windows.Forms.Button();
            this.menuStrip2.SuspendLayout();
            this.toolStripMeasure.SuspendLayout();
            this.toolStripCount.SuspendLayout();
            this.ctxtAufnahme.SuspendLayout();
            this.ctxtVideo.SuspendLayout();
            this.toolStripAnnot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.mainPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl2)).BeginInit();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip2
            // 
            this.menuStrip2.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDatei,
            this.tsmiBearbeiten,
            this.tsmiMessen,
            this.tsmiZaehlen,
            this.tsmiAnsicht});
            resources.ApplyResources(this.menuStrip2, "menuStrip2");
            this.menuStrip2.Name = "menuStrip2";
            this.menuStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip2_ItemClicked);
            // 
            // tsmiDatei
            // 
            this.tsmiDatei.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMli_oeffnen,
            this.tsmiZuletztGeoeffneteMlis,
            this.bildImportierenToolStripMenuItem,
            this.tsmiSchliessen,
            this.toolStripSeparator5,
            this.tsmiEinfrieren,
            this.tsmiKopieren,
            this.tsmiAlsJpgKopieren,
            this.tsmiAlsJpegSpeichern,
            this.tsmiAlsBitmapSpeichern,
            this.tsmiAlsTiffSpeichern,
            this.tsmiBildSpeichern,
            this.tsmiBilderstapel,
            this.tsbtnStack,
            this.tsmiVideo,
            this.toolStripSeparator6});
            this.tsmiDatei.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmiDatei.MergeIndex = 0;
            this.tsmiDatei.Name = "tsmiDatei";
            resources.ApplyResources(this.tsmiDatei, "tsmiDatei");
            this.tsmiDatei.EnabledChanged += new System.EventHandler(this.tsmiDatei_EnabledChanged);
            // 
            // tsmiMli_oeffnen
            // 
            this.tsmiMli_oeffnen.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiMli_oeffnen.MergeIndex = 1;
            this.tsmiMli_oeffnen.Name = "tsmiMli_oeffnen";
            resources.ApplyResources(this.tsmiMli_oeffnen, "tsmiMli_oeffnen");
            this.tsmiMli_oeffnen.Click += new System.EventHandler(this.tsmiMli_oeffnen_Click);
            this.tsmiMli_oeffnen.EnabledChanged += new System.EventHandler(this.tsmiMli_oeffnen_EnabledChanged);
            // 
            // tsmiZuletztGeoeffneteMlis
            // 
            this.tsmiZuletztGeoeffneteMlis.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiZuletztGeoeffneteMlis.MergeIndex = 2;
            this.tsmiZuletztGeoeffneteMlis.Name = "tsmiZuletztGeoeffneteMlis";
            resources.ApplyResources(this.tsmiZuletztGeoeffneteMlis, "tsmiZuletztGeoeffneteMlis");
            this.tsmiZuletztGeoeffneteMlis.EnabledChanged += new System.EventHandler(this.tsmiZuletztGeoeffneteMlis_EnabledChanged);
            // 
            // bildImportierenToolStripMenuItem
            // 
            this.bildImportierenToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.bildImportierenToolStripMenuItem.MergeIndex = 3;
            this.bildImportierenToolStripMenuItem.Name = "bildImportierenToolStripMenuItem";
            resources.ApplyResources(this.bildImportierenToolStripMenuItem, "bildImportierenToolStripMenuItem");
            this.bildImportierenToolStripMenuItem.Click += new System.EventHandler(this.bildImportierenToolStripMenuItem_Click);
            this.bildImportierenToolStripMenuItem.EnabledChanged += new System.EventHandler(this.bildImportierenToolStripMenuItem_EnabledChanged);
            // 
            // tsmiSchliessen
            // 
            this.tsmiSchliessen.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiSchliessen.MergeIndex = 4;
            this.tsmiSchliessen.Name = "tsmiSchliessen";
            resources.ApplyResources(this.tsmiSchliessen, "tsmiSchliessen");
            this.tsmiSchliessen.Click += new System.EventHandler(this.tsmiSchliessen_Click_1);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator5.MergeIndex = 4;
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsmiEinfrieren
            // 
            this.tsmiEinfrieren.Checked = true;
            this.tsmiEinfrieren.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.tsmiEinfrieren, "tsmiEinfrieren");
            this.tsmiEinfrieren.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiEinfrieren.MergeIndex = 5;
            this.tsmiEinfrieren.Name = "tsmiEinfrieren";
            this.tsmiEinfrieren.Click += new System.EventHandler(this.tsmiEinfrieren_Click);
            this.tsmiEinfrieren.EnabledChanged += new System.EventHandler(this.tsmiEinfrieren_EnabledChanged);
            // 
            // tsmiKopieren
            // 
            this.tsmiKopieren.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiKopieren.MergeIndex = 6;
            this.tsmiKopieren.Name = "tsmiKopieren";
            resources.ApplyResources(this.tsmiKopieren, "tsmiKopieren");
            this.tsmiKopieren.Click += new System.EventHandler(this.tsmiKopieren_Click);
            // 
            // tsmiAlsJpgKopieren
            // 
            this.tsmiAlsJpgKopieren.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiAlsJpgKopieren.MergeIndex = 7;
            this.tsmiAlsJpgKopieren.Name = "tsmiAlsJpgKopieren";
            resources.ApplyResources(this.tsmiAlsJpgKopieren, "tsmiAlsJpgKopieren");
            this.tsmiAlsJpgKopieren.Click += new System.EventHandler(this.tsmiAlsJpgKopieren_Click);
            // 
            // tsmiAlsJpegSpeichern
            // 
            resources.ApplyResources(this.tsmiAlsJpegSpeichern, "tsmiAlsJpegSpeichern");
            this.tsmiAlsJpegSpeichern.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiAlsJpegSpeichern.MergeIndex = 8;
            this.tsmiAlsJpegSpeichern.Name = "tsmiAlsJpegSpeichern";
            this.tsmiAlsJpegSpeichern.Click += new System.EventHandler(this.tsmiAlsJpegSpeichern_Click);
            // 
            // tsmiAlsBitmapSpeichern
            // 
            resources.ApplyResources(this.tsmiAlsBitmapSpeichern, "tsmiAlsBitmapSpeichern");
            this.tsmiAlsBitmapSpeichern.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiAlsBitmapSpeichern.MergeIndex = 9;
            this.tsmiAlsBitmapSpeichern.Name = "tsmiAlsBitmapSpeichern";
            this.tsmiAlsBitmapSpeichern.Click += new System.EventHandler(this.tsmiAlsBitmapSpeichern_Click);
            // 
            // tsmiAlsTiffSpeichern
            // 
            resources.ApplyResources(this.tsmiAlsTiffSpeichern, "tsmiAlsTiffSpeichern");
            this.tsmiAlsTiffSpeichern.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiAlsTiffSpeichern.MergeIndex = 10;
            this.tsmiAlsTiffSpeichern.Name = "tsmiAlsTiffSpeichern";
            this.tsmiAlsTiffSpeichern.Click += new System.EventHandler(this.tsmiAlsTiffSpeichern_Click);
            // 
            // tsmiBildSpeichern
            // 
            resources.ApplyResources(this.tsmiBildSpeichern, "tsmiBildSpeichern");
            this.tsmiBildSpeichern.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiBildSpeichern.MergeIndex = 11;
            this.tsmiBildSpeichern.Name = "tsmiBildSpeichern";
            this.tsmiBildSpeichern.Click += new System.EventHandler(this.tsmiBildSpeichern_Click);
            this.tsmiBildSpeichern.EnabledChanged += new System.EventHandler(this.tsmiBildSpeichern_EnabledChanged);
            // 
            // tsmiBilderstapel
            // 
            this.tsmiBilderstapel.Image = global::menu.Properties.Resources.s_grau_klein;
            resources.ApplyResources(this.tsmiBilderstapel, "tsmiBilderstapel");
            this.tsmiBilderstapel.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiBilderstapel.MergeIndex = 12;
            this.tsmiBilderstapel.Name = "tsmiBilderstapel";
            this.tsmiBilderstapel.Click += new System.EventHandler(this.tsmiBilderstapel_Click);
            this.tsmiBilderstapel.VisibleChanged += new System.EventHandler(this.tsmiBilderstapel_VisibleChanged);
            // 
            // tsbtnStack
            // 
            resources.ApplyResources(this.tsbtnStack, "tsbtnStack");
            this.tsbtnStack.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsbtnStack.MergeIndex = 13;
            this.tsbtnStack.Name = "tsbtnStack";
            this.tsbtnStack.Click += new System.EventHandler(this.tsbtnStack_Click);
            // 
            // tsmiVideo
            // 
            resources.ApplyResources(this.tsmiVideo, "tsmiVideo");
            this.tsmiVideo.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiVideo.MergeIndex = 14;
            this.tsmiVideo.Name = "tsmiVideo";
            this.tsmiVideo.Click += new System.EventHandler(this.tsmiVideo_Click);
            this.tsmiVideo.EnabledChanged += new System.EventHandler(this.tsmiVideo_EnabledChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator6.MergeIndex = 13;
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // tsmiBearbeiten
            // 
            this.tsmiBearbeiten.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKameraeinstellungen,
            this.toolStripSeparator7,
            this.tsmiEntrauschen,
            this.tsmiDeshading,
            this.tsmiDynamicEnhancer,
            this.tsmiMonochrom,
            this.tsmi_BildspiegelHoriz,
            this.tsmi_BildspiegelVert,
            this.tsmi_cvdKompensation});
            this.tsmiBearbeiten.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmiBearbeiten.MergeIndex = 1;
            this.tsmiBearbeiten.Name = "tsmiBearbeiten";
            resources.ApplyResources(this.tsmiBearbeiten, "tsmiBearbeiten");
            // 
            // tsmiKameraeinstellungen
            // 
            resources.ApplyResources(this.tsmiKameraeinstellungen, "tsmiKameraeinstellungen");
            this.tsmiKameraeinstellungen.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiKameraeinstellungen.MergeIndex = 5;
            this.tsmiKameraeinstellungen.Name = "tsmiKameraeinstellungen";
            this.tsmiKameraeinstellungen.Click += new System.EventHandler(this.tsmiKameraeinstellungen_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator7.MergeIndex = 5;
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsmiEntrauschen
            // 
            this.tsmiEntrauschen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi0,
            this.tsmi2,
            this.tsmi4,
            this.tsmi8,
            this.tsmi16,
            this.tsmi32});
            this.tsmiEntrauschen.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiEntrauschen.MergeIndex = 7;
            this.tsmiEntrauschen.Name = "tsmiEntrauschen";
            resources.ApplyResources(this.tsmiEntrauschen, "tsmiEntrauschen");
            // 
            // tsmi0
            // 
            this.tsmi0.Checked = true;
            this.tsmi0.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi0.Name = "tsmi0";
            resources.ApplyResources(this.tsmi0, "tsmi0");
            this.tsmi0.Click += new System.EventHandler(this.tsmi0_Click);
            // 
            // tsmi2
            // 
            this.tsmi2.Checked = true;
            this.tsmi2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi2.Name = "tsmi2";
            resources.ApplyResources(this.tsmi2, "tsmi2");
            this.tsmi2.Click += new System.EventHandler(this.tsmi2_Click);
            // 
            // tsmi4
            // 
            this.tsmi4.Checked = true;
            this.tsmi4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi4.Name = "tsmi4";
            resources.ApplyResources(this.tsmi4, "tsmi4");
            this.tsmi4.Click += new System.EventHandler(this.tsmi4_Click);
            // 
            // tsmi8
            // 
            this.tsmi8.Checked = true;
            this.tsmi8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi8.Name = "tsmi8";
            resources.ApplyResources(this.tsmi8, "tsmi8");
            this.tsmi8.Click += new System.EventHandler(this.tsmi8_Click);
            // 
            // tsmi16
            // 
            this.tsmi16.Checked = true;
            this.tsmi16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi16.Name = "tsmi16";
            resources.ApplyResources(this.tsmi16, "tsmi16");
            this.tsmi16.Click += new System.EventHandler(this.tsmi16_Click);
            // 
            // tsmi32
            // 
            this.tsmi32.Checked = true;
            this.tsmi32.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi32.Name = "tsmi32";
            resources.ApplyResources(this.tsmi32, "tsmi32");
            this.tsmi32.Click += new System.EventHandler(this.tsmi32_Click);
            // 
            // tsmiDeshading
            // 
            this.tsmiDeshading.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDeshadingStarten,
            this.tsmiDeshadingDeaktivieren});
            this.tsmiDeshading.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiDeshading.MergeIndex = 8;
            this.tsmiDeshading.Name = "tsmiDeshading";
            resources.ApplyResources(this.tsmiDeshading, "tsmiDeshading");
            // 
            // tsmiDeshadingStarten
            // 
            this.tsmiDeshadingStarten.Name = "tsmiDeshadingStarten";
            resources.ApplyResources(this.tsmiDeshadingStarten, "tsmiDeshadingStarten");
            this.tsmiDeshadingStarten.Click += new System.EventHandler(this.tsmiDeshadingStarten_Click);
            // 
            // tsmiDeshadingDeaktivieren
            // 
            resources.ApplyResources(this.tsmiDeshadingDeaktivieren, "tsmiDeshadingDeaktivieren");
            this.tsmiDeshadingDeaktivieren.Name = "tsmiDeshadingDeaktivieren";
            this.tsmiDeshadingDeaktivieren.Click += new System.EventHandler(this.tsmiDeshadingDeaktivieren_Click);
            // 
            // tsmiDynamicEnhancer
            // 
            resources.ApplyResources(this.tsmiDynamicEnhancer, "tsmiDynamicEnhancer");
            this.tsmiDynamicEnhancer.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiDynamicEnhancer.MergeIndex = 9;
            this.tsmiDynamicEnhancer.Name = "tsmiDynamicEnhancer";
            this.tsmiDynamicEnhancer.Click += new System.EventHandler(this.tsmiDynamicEnhancer_Click);
            this.tsmiDynamicEnhancer.VisibleChanged += new System.EventHandler(this.tsmiDynamicEnhancer_VisibleChanged);
            // 
            // tsmiMonochrom
            // 
            this.tsmiMonochrom.Image = global::menu.Properties.Resources.monoc;
            resources.ApplyResources(this.tsmiMonochrom, "tsmiMonochrom");
            this.tsmiMonochrom.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiMonochrom.MergeIndex = 10;
            this.tsmiMonochrom.Name = "tsmiMonochrom";
            this.tsmiMonochrom.Click += new System.EventHandler(this.tsmiMonochrom_Click);
            this.tsmiMonochrom.VisibleChanged += new System.EventHandler(this.tsmiMonochrom_VisibleChanged);
            // 
            // tsmi_BildspiegelHoriz
            // 
            this.tsmi_BildspiegelHoriz.Image = global::menu.Properties.Resources.fliphorizontal;
            resources.ApplyResources(this.tsmi_BildspiegelHoriz, "tsmi_BildspiegelHoriz");
            this.tsmi_BildspiegelHoriz.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmi_BildspiegelHoriz.MergeIndex = 11;
            this.tsmi_BildspiegelHoriz.Name = "tsmi_BildspiegelHoriz";
            this.tsmi_BildspiegelHoriz.Click += new System.EventHandler(this.tsmi_BildspiegelHoriz_Click);
            // 
            // tsmi_BildspiegelVert
            // 
            this.tsmi_BildspiegelVert.Image = global::menu.Properties.Resources.flipvertical;
            resources.ApplyResources(this.tsmi_BildspiegelVert, "tsmi_BildspiegelVert");
            this.tsmi_BildspiegelVert.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmi_BildspiegelVert.MergeIndex = 12;
            this.tsmi_BildspiegelVert.Name = "tsmi_BildspiegelVert";
            this.tsmi_BildspiegelVert.Click += new System.EventHandler(this.tsmi_BildspiegelVert_Click);
            // 
            // tsmi_cvdKompensation
            // 
            resources.ApplyResources(this.tsmi_cvdKompensation, "tsmi_cvdKompensation");
            this.tsmi_cvdKompensation.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmi_cvdKompensation.MergeIndex = 8;
            this.tsmi_cvdKompensation.Name = "tsmi_cvdKompensation";
            this.tsmi_cvdKompensation.Click += new System.EventHandler(this.tsmi_cvdKompensation_Click);
            // 
            // tsmiMessen
            // 
            this.tsmiMessen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMaßstab,
            this.tsmiZweipunkt,
            this.tsmiLaengenmessung,
            this.tsmiFlaechenmessung,
            this.tsmiKreismessung,
            this.tsmiWinkelmessung,
            this.tsmiKalibrieren,
            this.toolStripSeparator8,
            this.tsmiText,
            this.tsmiMarkierungspfeil,
            this.tsmiDatum,
            this.tsmiUhrzeit,
            this.toolStripSeparator9,
            this.linienoptionenToolStripMenuItem,
            this.tsmiSchriftoptionen,
            this.toolStripSeparator10,
            this.tsmiInaktiveAusblenden,
            this.tsmi_MesswerteAusblenden,
            this.tsmilaengenangaben,
            this.tsmiMessungenLoeschen});
            this.tsmiMessen.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiMessen.MergeIndex = 3;
            this.tsmiMessen.Name = "tsmiMessen";
            resources.ApplyResources(this.tsmiMessen, "tsmiMessen");
            // 
            // tsmiMaßstab
            // 
            resources.ApplyResources(this.tsmiMaßstab, "tsmiMaßstab");
            this.tsmiMaßstab.Name = "tsmiMaßstab";
            this.tsmiMaßstab.CheckedChanged += new System.EventHandler(this.tsmiMaßstab_CheckedChanged);
            this.tsmiMaßstab.Click += new System.EventHandler(this.tsmiMaßstab_Click);
            this.tsmiMaßstab.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsmiMaßstab_MouseDown);
            // 
            // tsmiZweipunkt
            // 
            resources.ApplyResources(this.tsmiZweipunkt, "tsmiZweipunkt");
            this.tsmiZweipunkt.Name = "tsmiZweipunkt";
            this.tsmiZweipunkt.Click += new System.EventHandler(this.tsmiZweipunkt_Click);
            // 
            // tsmiLaengenmessung
            // 
            resources.ApplyResources(this.tsmiLaengenmessung, "tsmiLaengenmessung");
            this.tsmiLaengenmessung.Name = "tsmiLaengenmessung";
            this.tsmiLaengenmessung.Click += new System.EventHandler(this.tsmiLaengenmessung_Click);
            // 
            // tsmiFlaechenmessung
            // 
            resources.ApplyResources(this.tsmiFlaechenmessung, "tsmiFlaechenmessung");
            this.tsmiFlaechenmessung.Name = "tsmiFlaechenmessung";
            this.tsmiFlaechenmessung.Click += new System.EventHandler(this.tsmiFlaechenmessung_Click);
            // 
            // tsmiKreismessung
            // 
            resources.ApplyResources(this.tsmiKreismessung, "tsmiKreismessung");
            this.tsmiKreismessung.Name = "tsmiKreismessung";
            this.tsmiKreismessung.Click += new System.EventHandler(this.tsmiKreismessung_Click);
            // 
            // tsmiWinkelmessung
            // 
            resources.ApplyResources(this.tsmiWinkelmessung, "tsmiWinkelmessung");
            this.tsmiWinkelmessung.Name = "tsmiWinkelmessung";
            this.tsmiWinkelmessung.Click += new System.EventHandler(this.tsmiWinkelmessung_Click);
            // 
            // tsmiKalibrieren
            // 
            resources.ApplyResources(this.tsmiKalibrieren, "tsmiKalibrieren");
            this.tsmiKalibrieren.Name = "tsmiKalibrieren";
            this.tsmiKalibrieren.Click += new System.EventHandler(this.tsmiKalibrieren_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsmiText
            // 
            resources.ApplyResources(this.tsmiText, "tsmiText");
            this.tsmiText.Name = "tsmiText";
            this.tsmiText.Click += new System.EventHandler(this.tsmiText_Click);
            // 
            // tsmiMarkierungspfeil
            // 
            resources.ApplyResources(this.tsmiMarkierungspfeil, "tsmiMarkierungspfeil");
            this.tsmiMarkierungspfeil.Name = "tsmiMarkierungspfeil";
            this.tsmiMarkierungspfeil.Click += new System.EventHandler(this.tsmiMarkierungspfeil_Click);
            // 
            // tsmiDatum
            // 
            this.tsmiDatum.CheckOnClick = true;
            this.tsmiDatum.Name = "tsmiDatum";
            resources.ApplyResources(this.tsmiDatum, "tsmiDatum");
            this.tsmiDatum.Click += new System.EventHandler(this.tsmiDatum_Click);
            // 
            // tsmiUhrzeit
            // 
            this.tsmiUhrzeit.CheckOnClick = true;
            this.tsmiUhrzeit.Name = "tsmiUhrzeit";
            resources.ApplyResources(this.tsmiUhrzeit, "tsmiUhrzeit");
            this.tsmiUhrzeit.Click += new System.EventHandler(this.tsmiUhrzeit_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // linienoptionenToolStripMenuItem
            // 
            this.linienoptionenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLinienfarbe,
            this.tsmelinienstaerke});
            this.linienoptionenToolStripMenuItem.Name = "linienoptionenToolStripMenuItem";
            resources.ApplyResources(this.linienoptionenToolStripMenuItem, "linienoptionenToolStripMenuItem");
            this.linienoptionenToolStripMenuItem.Click += new System.EventHandler(this.linienoptionenToolStripMenuItem_Click);
            // 
            // tsmiLinienfarbe
            // 
            this.tsmiLinienfarbe.Name = "tsmiLinienfarbe";
            resources.ApplyResources(this.tsmiLinienfarbe, "tsmiLinienfarbe");
            // 
            // tsmelinienstaerke
            // 
            this.tsmelinienstaerke.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi1px,
            this.tsmi2px,
            this.tsmi3px,
            this.tsmi4px,
            this.tsmi5px,
            this.tsmi6px,
            this.tsmi7px});
            this.tsmelinienstaerke.Name = "tsmelinienstaerke";
            resources.ApplyResources(this.tsmelinienstaerke, "tsmelinienstaerke");
            // 
            // tsmi1px
            // 
            this.tsmi1px.CheckOnClick = true;
            this.tsmi1px.Name = "tsmi1px";
            resources.ApplyResources(this.tsmi1px, "tsmi1px");
            this.tsmi1px.CheckedChanged += new System.EventHandler(this.tsmi1px_CheckedChanged);
            // 
            // tsmi2px
            // 
            this.tsmi2px.Checked = true;
            this.tsmi2px.CheckOnClick = true;
            this.tsmi2px.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi2px.Name = "tsmi2px";
            resources.ApplyResources(this.tsmi2px, "tsmi2px");
            this.tsmi2px.CheckedChanged += new System.EventHandler(this.tsmi2px_CheckedChanged);
            // 
            // tsmi3px
            // 
            this.tsmi3px.CheckOnClick = true;
            this.tsmi3px.Name = "tsmi3px";
            resources.ApplyResources(this.tsmi3px, "tsmi3px");
            this.tsmi3px.CheckedChanged += new System.EventHandler(this.tsmi3px_CheckedChanged);
            // 
            // tsmi4px
            // 
            this.tsmi4px.CheckOnClick = true;
            this.tsmi4px.Name = "tsmi4px";
            resources.ApplyResources(this.tsmi4px, "tsmi4px");
            this.tsmi4px.CheckedChanged += new System.EventHandler(this.tsmi4px_CheckedChanged);
            // 
            // tsmi5px
            // 
            this.tsmi5px.CheckOnClick = true;
            this.tsmi5px.Name = "tsmi5px";
            resources.ApplyResources(this.tsmi5px, "tsmi5px");
            this.tsmi5px.CheckedChanged += new System.EventHandler(this.tsmi5px_CheckedChanged);
            // 
            // tsmi6px
            // 
            this.tsmi6px.CheckOnClick = true;
            this.tsmi6px.Name = "tsmi6px";
            resources.ApplyResources(this.tsmi6px, "tsmi6px");
            this.tsmi6px.CheckedChanged += new System.EventHandler(this.tsmi6px_CheckedChanged);
            // 
            // tsmi7px
            // 
            this.tsmi7px.CheckOnClick = true;
            this.tsmi7px.Name = "tsmi7px";
            resources.ApplyResources(this.tsmi7px, "tsmi7px");
            this.tsmi7px.CheckedChanged += new System.EventHandler(this.tsmi7px_CheckedChanged);
            // 
            // tsmiSchriftoptionen
            // 
            this.tsmiSchriftoptionen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmischriftauswahl,
            this.tsmihintergrundfarbe,
            this.tsmihintergrundfarbeVerwenden});
            this.tsmiSchriftoptionen.Name = "tsmiSchriftoptionen";
            resources.ApplyResources(this.tsmiSchriftoptionen, "tsmiSchriftoptionen");
            // 
            // tsmischriftauswahl
            // 
            this.tsmischriftauswahl.Name = "tsmischriftauswahl";
            resources.ApplyResources(this.tsmischriftauswahl, "tsmischriftauswahl");
            // 
            // tsmihintergrundfarbe
            // 
            this.tsmihintergrundfarbe.Name = "tsmihintergrundfarbe";
            resources.ApplyResources(this.tsmihintergrundfarbe, "tsmihintergrundfarbe");
            // 
            // tsmihintergrundfarbeVerwenden
            // 
            this.tsmihintergrundfarbeVerwenden.Checked = true;
            this.tsmihintergrundfarbeVerwenden.CheckOnClick = true;
            this.tsmihintergrundfarbeVerwenden.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmihintergrundfarbeVerwenden.Name = "tsmihintergrundfarbeVerwenden";
            resources.ApplyResources(this.tsmihintergrundfarbeVerwenden, "tsmihintergrundfarbeVerwenden");
            this.tsmihintergrundfarbeVerwenden.CheckedChanged += new System.EventHandler(this.tsmihintergrundfarbeVerwenden_CheckedChanged);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // tsmiInaktiveAusblenden
            // 
            this.tsmiInaktiveAusblenden.CheckOnClick = true;
            this.tsmiInaktiveAusblenden.Name = "tsmiInaktiveAusblenden";
            resources.ApplyResources(this.tsmiInaktiveAusblenden, "tsmiInaktiveAusblenden");
            this.tsmiInaktiveAusblenden.CheckedChanged += new System.EventHandler(this.tsmiInaktiveAusblenden_CheckedChanged);
            // 
            // tsmi_MesswerteAusblenden
            // 
            this.tsmi_MesswerteAusblenden.CheckOnClick = true;
            this.tsmi_MesswerteAusblenden.Name = "tsmi_MesswerteAusblenden";
            resources.ApplyResources(this.tsmi_MesswerteAusblenden, "tsmi_MesswerteAusblenden");
            this.tsmi_MesswerteAusblenden.CheckedChanged += new System.EventHandler(this.messwerteAusblendenToolStripMenuItem1_CheckedChanged);
            // 
            // tsmilaengenangaben
            // 
            this.tsmilaengenangaben.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiµm,
            this.tsmimm});
            this.tsmilaengenangaben.Name = "tsmilaengenangaben";
            resources.ApplyResources(this.tsmilaengenangaben, "tsmilaengenangaben");
            // 
            // tsmiµm
            // 
            this.tsmiµm.Checked = true;
            this.tsmiµm.CheckOnClick = true;
            this.tsmiµm.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiµm.Name = "tsmiµm";
            resources.ApplyResources(this.tsmiµm, "tsmiµm");
            this.tsmiµm.CheckedChanged += new System.EventHandler(this.µmToolStripMenuItem_CheckedChanged);
            // 
            // tsmimm
            // 
            this.tsmimm.CheckOnClick = true;
            this.tsmimm.Name = "tsmimm";
            resources.ApplyResources(this.tsmimm, "tsmimm");
            this.tsmimm.CheckedChanged += new System.EventHandler(this.tsmimm_CheckedChanged);
            // 
            // tsmiMessungenLoeschen
            // 
            resources.ApplyResources(this.tsmiMessungenLoeschen, "tsmiMessungenLoeschen");
            this.tsmiMessungenLoeschen.Name = "tsmiMessungenLoeschen";
            this.tsmiMessungenLoeschen.Click += new System.EventHandler(this.tSpBtnRemoveDrawings_Click);
            this.tsmiMessungenLoeschen.EnabledChanged += new System.EventHandler(this.tsmiMessungenLoeschen_EnabledChanged);
            // 
            // tsmiZaehlen
            // 
            this.tsmiZaehlen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZaehlung,
            this.tsmiSymbolWechsel,
            this.tsmiAktiveZaehlungLoeschen,
            this.toolStripSeparator11,
            this.tsmiGroesse,
            this.schriftauswahlToolStripMenuItem,
            this.tsmiMarkierungsfarbe,
            this.toolStripSeparator13,
            this.tsminurAktiveZaehlungZeigen,
            this.tsmiNeueZaehlungMitNamen,
            this.tsmiAlleZaehlungenLoeschen});
            this.tsmiZaehlen.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.tsmiZaehlen.MergeIndex = 4;
            this.tsmiZaehlen.Name = "tsmiZaehlen";
            resources.ApplyResources(this.tsmiZaehlen, "tsmiZaehlen");
            // 
            // tsmiZaehlung
            // 
            this.tsmiZaehlung.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKreuze,
            this.tsmiKreise});
            this.tsmiZaehlung.Name = "tsmiZaehlung";
            resources.ApplyResources(this.tsmiZaehlung, "tsmiZaehlung");
            this.tsmiZaehlung.Click += new System.EventHandler(this.tsmiZaehlung_Click);
            // 
            // tsmiKreuze
            // 
            resources.ApplyResources(this.tsmiKreuze, "tsmiKreuze");
            this.tsmiKreuze.Name = "tsmiKreuze";
            this.tsmiKreuze.Click += new System.EventHandler(this.tsmiKreuze_Click);
            // 
            // tsmiKreise
            // 
            resources.ApplyResources(this.tsmiKreise, "tsmiKreise");
            this.tsmiKreise.Name = "tsmiKreise";
            this.tsmiKreise.Click += new System.EventHandler(this.tsmiKreise_Click);
            // 
            // tsmiSymbolWechsel
            // 
            resources.ApplyResources(this.tsmiSymbolWechsel, "tsmiSymbolWechsel");
            this.tsmiSymbolWechsel.Name = "tsmiSymbolWechsel";
            this.tsmiSymbolWechsel.Click += new System.EventHandler(this.tSBtn_changeMark_Click);
            // 
            // tsmiAktiveZaehlungLoeschen
            // 
            resources.ApplyResources(this.tsmiAktiveZaehlungLoeschen, "tsmiAktiveZaehlungLoeschen");
            this.tsmiAktiveZaehlungLoeschen.Name = "tsmiAktiveZaehlungLoeschen";
            this.tsmiAktiveZaehlungLoeschen.Click += new System.EventHandler(this.tSBtn_Delete_Messung_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsmiGroesse
            // 
            this.tsmiGroesse.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi5pix,
            this.tsmi10pix,
            this.tsmi20pix,
            this.tsmi30pix,
            this.tsmi40pix,
            this.tsmi50pix});
            this.tsmiGroesse.Name = "tsmiGroesse";
            resources.ApplyResources(this.tsmiGroesse, "tsmiGroesse");
            // 
            // tsmi5pix
            // 
            this.tsmi5pix.CheckOnClick = true;
            this.tsmi5pix.Name = "tsmi5pix";
            resources.ApplyResources(this.tsmi5pix, "tsmi5pix");
            this.tsmi5pix.Click += new System.EventHandler(this.tsmi5pix_Click);
            // 
            // tsmi10pix
            // 
            this.tsmi10pix.CheckOnClick = true;
            this.tsmi10pix.Name = "tsmi10pix";
            resources.ApplyResources(this.tsmi10pix, "tsmi10pix");
            this.tsmi10pix.Click += new System.EventHandler(this.tsmi10pix_Click);
            // 
            // tsmi20pix
            // 
            this.tsmi20pix.CheckOnClick = true;
            this.tsmi20pix.Name = "tsmi20pix";
            resources.ApplyResources(this.tsmi20pix, "tsmi20pix");
            this.tsmi20pix.Click += new System.EventHandler(this.tsmi20pix_Click);
            // 
            // tsmi30pix
            // 
            this.tsmi30pix.CheckOnClick = true;
            this.tsmi30pix.Name = "tsmi30pix";
            resources.ApplyResources(this.tsmi30pix, "tsmi30pix");
            this.tsmi30pix.Click += new System.EventHandler(this.tsmi30pix_Click);
            // 
            // tsmi40pix
            // 
            this.tsmi40pix.CheckOnClick = true;
            this.tsmi40pix.Name = "tsmi40pix";
            resources.ApplyResources(this.tsmi40pix, "tsmi40pix");
            this.tsmi40pix.Click += new System.EventHandler(this.tsmi40pix_Click);
            // 
            // tsmi50pix
            // 
            this.tsmi50pix.CheckOnClick = true;
            this.tsmi50pix.Name = "tsmi50pix";
            resources.ApplyResources(this.tsmi50pix, "tsmi50pix");
            this.tsmi50pix.Click += new System.EventHandler(this.tsmi50pix_Click);
            // 
            // schriftauswahlToolStripMenuItem
            // 
            this.schriftauswahlToolStripMenuItem.Name = "schriftauswahlToolStripMenuItem";
            resources.ApplyResources(this.schriftauswahlToolStripMenuItem, "schriftauswahlToolStripMenuItem");
            this.schriftauswahlToolStripMenuItem.Click += new System.EventHandler(this.schriftauswahlToolStripMenuItem_Click);
            // 
            // tsmiMarkierungsfarbe
            // 
            this.tsmiMarkierungsfarbe.Name = "tsmiMarkierungsfarbe";
            resources.ApplyResources(this.tsmiMarkierungsfarbe, "tsmiMarkierungsfarbe");
            this.tsmiMarkierungsfarbe.Click += new System.EventHandler(this.tsmiMarkierungsfarbe_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsminurAktiveZaehlungZeigen
            // 
            this.tsminurAktiveZaehlungZeigen.CheckOnClick = true;
            this.tsminurAktiveZaehlungZeigen.Name = "tsminurAktiveZaehlungZeigen";
            resources.ApplyResources(this.tsminurAktiveZaehlungZeigen, "tsminurAktiveZaehlungZeigen");
            this.tsminurAktiveZaehlungZeigen.CheckedChanged += new System.EventHandler(this.tsminurAktiveZaehlungZeigen_CheckedChanged);
            // 
            // tsmiNeueZaehlungMitNamen
            // 
            this.tsmiNeueZaehlungMitNamen.CheckOnClick = true;
            this.tsmiNeueZaehlungMitNamen.Name = "tsmiNeueZaehlungMitNamen";
            resources.ApplyResources(this.tsmiNeueZaehlungMitNamen, "tsmiNeueZaehlungMitNamen");
            this.tsmiNeueZaehlungMitNamen.CheckedChanged += new System.EventHandler(this.tsmiNeueZaehlungMitNamen_CheckedChanged);
            // 
            // tsmiAlleZaehlungenLoeschen
            // 
            resources.ApplyResources(this.tsmiAlleZaehlungenLoeschen, "tsmiAlleZaehlungenLoeschen");
            this.tsmiAlleZaehlungenLoeschen.Name = "tsmiAlleZaehlungenLoeschen";
            this.tsmiAlleZaehlungenLoeschen.Click += new System.EventHandler(this.tSBtnCountDelete_Click);
            // 
            // tsmiAnsicht
            // 
            this.tsmiAnsicht.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator12,
            this.tsmiDatenansicht,
            this.tsmiHistogramm,
            this.tsmiZoom,
            this.tsmiVollbild,
            this.TSMI_Bildausschnitt,
            this.toolStripSeparator14,
            this.tsmiAntiAlias});
            this.tsmiAnsicht.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.tsmiAnsicht.MergeIndex = 2;
            this.tsmiAnsicht.Name = "tsmiAnsicht";
            resources.ApplyResources(this.tsmiAnsicht, "tsmiAnsicht");
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsmiDatenansicht
            // 
            resources.ApplyResources(this.tsmiDatenansicht, "tsmiDatenansicht");
            this.tsmiDatenansicht.Name = "tsmiDatenansicht";
            this.tsmiDatenansicht.Click += new System.EventHandler(this.tsmiDatenansicht_Click);
            // 
            // tsmiHistogramm
            // 
            resources.ApplyResources(this.tsmiHistogramm, "tsmiHistogramm");
            this.tsmiHistogramm.Name = "tsmiHistogramm";
            this.tsmiHistogramm.Click += new System.EventHandler(this.tsmiHistogramm_Click);
            // 
            // tsmiZoom
            // 
            this.tsmiZoom.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi25Prozent,
            this.tsmi30Prozent,
            this.tsmi40Prozent,
            this.tsmi50Prozent,
            this.tsmi60Prozent,
            this.tsmi70Prozent,
            this.tsmi80Prozent,
            this.tsmi90Prozent,
            this.tsmi100Prozent,
            this.tsmi110Prozent,
            this.tsmi120Prozent,
            this.tsmi130Prozent,
            this.tsmi140Prozent,
            this.tsmi150Prozent,
            this.tsmi175Prozent,
            this.tsm200Prozent,
            this.tsmi250Prozent,
            this.bestFitToolStripMenuItem});
            this.tsmiZoom.Name = "tsmiZoom";
            resources.ApplyResources(this.tsmiZoom, "tsmiZoom");
            // 
            // tsmi25Prozent
            // 
            this.tsmi25Prozent.Name = "tsmi25Prozent";
            resources.ApplyResources(this.tsmi25Prozent, "tsmi25Prozent");
            this.tsmi25Prozent.Click += new System.EventHandler(this.tsmi25Prozent_Click);
            // 
            // tsmi30Prozent
            // 
            this.tsmi30Prozent.CheckOnClick = true;
            this.tsmi30Prozent.Name = "tsmi30Prozent";
            resources.ApplyResources(this.tsmi30Prozent, "tsmi30Prozent");
            this.tsmi30Prozent.Click += new System.EventHandler(this.tsmi30Prozent_Click);
            // 
            // tsmi40Prozent
            // 
            this.tsmi40Prozent.CheckOnClick = true;
            this.tsmi40Prozent.Name = "tsmi40Prozent";
            resources.ApplyResources(this.tsmi40Prozent, "tsmi40Prozent");
            this.tsmi40Prozent.Click += new System.EventHandler(this.tsmi40Prozent_Click);
            // 
            // tsmi50Prozent
            // 
            this.tsmi50Prozent.CheckOnClick = true;
            this.tsmi50Prozent.Name = "tsmi50Prozent";
            resources.ApplyResources(this.tsmi50Prozent, "tsmi50Prozent");
            this.tsmi50Prozent.Click += new System.EventHandler(this.tsmi50Prozent_Click);
            // 
            // tsmi60Prozent
            // 
            this.tsmi60Prozent.CheckOnClick = true;
            this.tsmi60Prozent.Name = "tsmi60Prozent";
            resources.ApplyResources(this.tsmi60Prozent, "tsmi60Prozent");
            this.tsmi60Prozent.Click += new System.EventHandler(this.tsmi60Prozent_Click);
            // 
            // tsmi70Prozent
            // 
            this.tsmi70Prozent.CheckOnClick = true;
            this.tsmi70Prozent.Name = "tsmi70Prozent";
            resources.ApplyResources(this.tsmi70Prozent, "tsmi70Prozent");
            this.tsmi70Prozent.Click += new System.EventHandler(this.tsmi70Prozent_Click);
            // 
            // tsmi80Prozent
            // 
            this.tsmi80Prozent.CheckOnClick = true;
            this.tsmi80Prozent.Name = "tsmi80Prozent";
            resources.ApplyResources(this.tsmi80Prozent, "tsmi80Prozent");
            this.tsmi80Prozent.Click += new System.EventHandler(this.tsmi80Prozent_Click);
            // 
            // tsmi90Prozent
            // 
            this.tsmi90Prozent.CheckOnClick = true;
            this.tsmi90Prozent.Name = "tsmi90Prozent";
            resources.ApplyResources(this.tsmi90Prozent, "tsmi90Prozent");
            this.tsmi90Prozent.Click += new System.EventHandler(this.tsmi90Prozent_Click);
            // 
            // tsmi100Prozent
            // 
            this.tsmi100Prozent.Checked = true;
            this.tsmi100Prozent.CheckOnClick = true;
            this.tsmi100Prozent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmi100Prozent.Name = "tsmi100Prozent";
            resources.ApplyResources(this.tsmi100Prozent, "tsmi100Prozent");
            this.tsmi100Prozent.Click += new System.EventHandler(this.tsmi100Prozent_Click);
            // 
            // tsmi110Prozent
            // 
            this.tsmi110Prozent.CheckOnClick = true;
            this.tsmi110Prozent.Name = "tsmi110Prozent";
            resources.ApplyResources(this.tsmi110Prozent, "tsmi110Prozent");
            this.tsmi110Prozent.Click += new System.EventHandler(this.tsmi110Prozent_Click);
            // 
            // tsmi120Prozent
            // 
            this.tsmi120Prozent.CheckOnClick = true;
            this.tsmi120Prozent.Name = "tsmi120Prozent";
            resources.ApplyResources(this.tsmi120Prozent, "tsmi120Prozent");
            this.tsmi120Prozent.Click += new System.EventHandler(this.tsmi120Prozent_Click);
            // 
            // tsmi130Prozent
            // 
            this.tsmi130Prozent.CheckOnClick = true;
            this.tsmi130Prozent.Name = "tsmi130Prozent";
            resources.ApplyResources(this.tsmi130Prozent, "tsmi130Prozent");
            this.tsmi130Prozent.Click += new System.EventHandler(this.tsmi130Prozent_Click);
            // 
            // tsmi140Prozent
            // 
            this.tsmi140Prozent.CheckOnClick = true;
            this.tsmi140Prozent.Name = "tsmi140Prozent";
            resources.ApplyResources(this.tsmi140Prozent, "tsmi140Prozent");
            this.tsmi140Prozent.Click += new System.EventHandler(this.tsmi140Prozent_Click);
            // 
            // tsmi150Prozent
            // 
            this.tsmi150Prozent.CheckOnClick = true;
            this.tsmi150Prozent.Name = "tsmi150Prozent";
            resources.ApplyResources(this.tsmi150Prozent, "tsmi150Prozent");
            this.tsmi150Prozent.Click += new System.EventHandler(this.tsmi150Prozent_Click);
            // 
            // tsmi175Prozent
            // 
            this.tsmi175Prozent.CheckOnClick = true;
            this.tsmi175Prozent.Name = "tsmi175Prozent";
            resources.ApplyResources(this.tsmi175Prozent, "tsmi175Prozent");
            this.tsmi175Prozent.Click += new System.EventHandler(this.tsmi175Prozent_Click);
            // 
            // tsm200Prozent
            // 
            this.tsm200Prozent.CheckOnClick = true;
            this.tsm200Prozent.Name = "tsm200Prozent";
            resources.ApplyResources(this.tsm200Prozent, "tsm200Prozent");
            this.tsm200Prozent.Click += new System.EventHandler(this.tsm200Prozent_Click);
            // 
            // tsmi250Prozent
            // 
            this.tsmi250Prozent.CheckOnClick = true;
            this.tsmi250Prozent.Name = "tsmi250Prozent";
            resources.ApplyResources(this.tsmi250Prozent, "tsmi250Prozent");
            this.tsmi250Prozent.Click += new System.EventHandler(this.tsmi250Prozent_Click);
            // 
            // bestFitToolStripMenuItem
            // 
            this.bestFitToolStripMenuItem.Name = "bestFitToolStripMenuItem";
            resources.ApplyResources(this.bestFitToolStripMenuItem, "bestFitToolStripMenuItem");
            this.bestFitToolStripMenuItem.Click += new System.EventHandler(this.bestFitToolStripMenuItem_Click);
            // 
            // tsmiVollbild
            // 
            resources.ApplyResources(this.tsmiVollbild, "tsmiVollbild");
            this.tsmiVollbild.Name = "tsmiVollbild";
            this.tsmiVollbild.Click += new System.EventHandler(this.tsmiVollbild_Click);
            // 
            // TSMI_Bildausschnitt
            // 
            this.TSMI_Bildausschnitt.Image = global::menu.Properties.Resources.auswahl6;
            resources.ApplyResources(this.TSMI_Bildausschnitt, "TSMI_Bildausschnitt");
            this.TSMI_Bildausschnitt.Name = "TSMI_Bildausschnitt";
            this.TSMI_Bildausschnitt.Click += new System.EventHandler(this.TSMI_Bildausschnitt_Click);
            this.TSMI_Bildausschnitt.TextChanged += new System.EventHandler(this.TSMI_Bildausschnitt_TextChanged);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // tsmiAntiAlias
            // 
            this.tsmiAntiAlias.CheckOnClick = true;
            this.tsmiAntiAlias.Name = "tsmiAntiAlias";
            resources.ApplyResources(this.tsmiAntiAlias, "tsmiAntiAlias");
            this.tsmiAntiAlias.CheckedChanged += new System.EventHandler(this.tsmiAntiAlias_CheckedChanged);
            // 
            // toolStripMeasure
            // 
            this.toolStripMeasure.BackColor = System.Drawing.Color.FromArgb(204, 240, 255);
            this.toolStripMeasure.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripMeasure.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnMaßstab,
            this.tsbtnZweipunkt,
            this.tsbtnLaengenmessung,
            this.tsbtnPolygon,
            this.tsbtnKreismessung,
            this.tsbtnWinkelmessung,
            this.tsbtnKalibrieren,
            this.toolStripSeparator2,
            this.tsbtnAlleAnnotationenLoeschen});
            resources.ApplyResources(this.toolStripMeasure, "toolStripMeasure");
            this.toolStripMeasure.Name = "toolStripMeasure";
            this.toolStripMeasure.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripMeasure.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMeasure_ItemClicked);
            // 
            // tsbtnMaßstab
            // 
            this.tsbtnMaßstab.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnMaßstab, "tsbtnMaßstab");
            this.tsbtnMaßstab.Name = "tsbtnMaßstab";
            this.tsbtnMaßstab.CheckedChanged += new System.EventHandler(this.tSBtn_Lineal_CheckedChanged);
            this.tsbtnMaßstab.Click += new System.EventHandler(this.tSBtn_Lineal_Click);
            this.tsbtnMaßstab.EnabledChanged += new System.EventHandler(this.tSBtn_Lineal_EnabledChanged);
            // 
            // tsbtnZweipunkt
            // 
            this.tsbtnZweipunkt.CheckOnClick = true;
            this.tsbtnZweipunkt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZweipunkt, "tsbtnZweipunkt");
            this.tsbtnZweipunkt.Name = "tsbtnZweipunkt";
            this.tsbtnZweipunkt.CheckedChanged += new System.EventHandler(this.tsbtnZweipunkt_CheckedChanged);
            this.tsbtnZweipunkt.Click += new System.EventHandler(this.tsbtnZweipunkt_Click);
            this.tsbtnZweipunkt.EnabledChanged += new System.EventHandler(this.tsbtnZweipunkt_EnabledChanged);
            this.tsbtnZweipunkt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbtnZweipunkt_MouseDown);
            this.tsbtnZweipunkt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tsbtnZweipunkt_MouseUp);
            // 
            // tsbtnLaengenmessung
            // 
            this.tsbtnLaengenmessung.CheckOnClick = true;
            this.tsbtnLaengenmessung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnLaengenmessung, "tsbtnLaengenmessung");
            this.tsbtnLaengenmessung.Name = "tsbtnLaengenmessung";
            this.tsbtnLaengenmessung.CheckedChanged += new System.EventHandler(this.TSBtnLength_CheckedChanged);
            this.tsbtnLaengenmessung.EnabledChanged += new System.EventHandler(this.TSBtnLength_EnabledChanged);
            this.tsbtnLaengenmessung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbtnLaengenmessung_MouseDown);
            // 
            // tsbtnPolygon
            // 
            this.tsbtnPolygon.CheckOnClick = true;
            this.tsbtnPolygon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnPolygon, "tsbtnPolygon");
            this.tsbtnPolygon.Name = "tsbtnPolygon";
            this.tsbtnPolygon.CheckedChanged += new System.EventHandler(this.TSBtnArea_CheckedChanged);
            this.tsbtnPolygon.EnabledChanged += new System.EventHandler(this.TSBtnArea_EnabledChanged);
            this.tsbtnPolygon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbtnPolygon_MouseDown);
            // 
            // tsbtnKreismessung
            // 
            this.tsbtnKreismessung.CheckOnClick = true;
            this.tsbtnKreismessung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnKreismessung, "tsbtnKreismessung");
            this.tsbtnKreismessung.Name = "tsbtnKreismessung";
            this.tsbtnKreismessung.CheckedChanged += new System.EventHandler(this.tsbtnKreismessung_CheckedChanged);
            this.tsbtnKreismessung.EnabledChanged += new System.EventHandler(this.tsbtnKreismessung_EnabledChanged);
            this.tsbtnKreismessung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbtnKreismessung_MouseDown);
            // 
            // tsbtnWinkelmessung
            // 
            this.tsbtnWinkelmessung.CheckOnClick = true;
            this.tsbtnWinkelmessung.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnWinkelmessung, "tsbtnWinkelmessung");
            this.tsbtnWinkelmessung.Name = "tsbtnWinkelmessung";
            this.tsbtnWinkelmessung.CheckedChanged += new System.EventHandler(this.TSBAngle_CheckedChanged);
            this.tsbtnWinkelmessung.EnabledChanged += new System.EventHandler(this.TSBAngle_EnabledChanged);
            this.tsbtnWinkelmessung.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbtnWinkelmessung_MouseDown);
            // 
            // tsbtnKalibrieren
            // 
            this.tsbtnKalibrieren.CheckOnClick = true;
            this.tsbtnKalibrieren.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnKalibrieren, "tsbtnKalibrieren");
            this.tsbtnKalibrieren.Name = "tsbtnKalibrieren";
            this.tsbtnKalibrieren.CheckedChanged += new System.EventHandler(this.tButtonCalibrate_CheckedChanged);
            this.tsbtnKalibrieren.EnabledChanged += new System.EventHandler(this.tButtonCalibrate_EnabledChanged);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbtnAlleAnnotationenLoeschen
            // 
            this.tsbtnAlleAnnotationenLoeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnAlleAnnotationenLoeschen, "tsbtnAlleAnnotationenLoeschen");
            this.tsbtnAlleAnnotationenLoeschen.Name = "tsbtnAlleAnnotationenLoeschen";
            this.tsbtnAlleAnnotationenLoeschen.Click += new System.EventHandler(this.tSpBtnRemoveDrawings_Click);
            this.tsbtnAlleAnnotationenLoeschen.EnabledChanged += new System.EventHandler(this.tSpBtnRemoveDrawings_EnabledChanged);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // toolStripCount
            // 
            this.toolStripCount.BackColor = System.Drawing.Color.FromArgb(204, 240, 255);
            this.toolStripCount.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripCount.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnZaehlung_mit_kreuz,
            this.tsbtnZaehlung_mit_kreis,
            this.tsbtnZaehlsymbol_wechseln,
            this.tsbtnZaehlung_loeschen,
            this.toolStripSeparator3,
            this.tsbtnAlle_zaehlungen_loeschen});
            resources.ApplyResources(this.toolStripCount, "toolStripCount");
            this.toolStripCount.Name = "toolStripCount";
            this.toolStripCount.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripCount.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripCount_ItemClicked);
            // 
            // tsbtnZaehlung_mit_kreuz
            // 
            this.tsbtnZaehlung_mit_kreuz.CheckOnClick = true;
            this.tsbtnZaehlung_mit_kreuz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZaehlung_mit_kreuz, "tsbtnZaehlung_mit_kreuz");
            this.tsbtnZaehlung_mit_kreuz.Name = "tsbtnZaehlung_mit_kreuz";
            this.tsbtnZaehlung_mit_kreuz.CheckedChanged += new System.EventHandler(this.tSBtnCountButtons_CheckedChanged);
            this.tsbtnZaehlung_mit_kreuz.Click += new System.EventHandler(this.tSBtnCrossCount_Click);
            // 
            // tsbtnZaehlung_mit_kreis
            // 
            this.tsbtnZaehlung_mit_kreis.CheckOnClick = true;
            this.tsbtnZaehlung_mit_kreis.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZaehlung_mit_kreis, "tsbtnZaehlung_mit_kreis");
            this.tsbtnZaehlung_mit_kreis.Name = "tsbtnZaehlung_mit_kreis";
            this.tsbtnZaehlung_mit_kreis.CheckedChanged += new System.EventHandler(this.tSBtnCountButtons_CheckedChanged);
            this.tsbtnZaehlung_mit_kreis.Click += new System.EventHandler(this.tSBtnCircleCount_Click);
            // 
            // tsbtnZaehlsymbol_wechseln
            // 
            this.tsbtnZaehlsymbol_wechseln.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZaehlsymbol_wechseln, "tsbtnZaehlsymbol_wechseln");
            this.tsbtnZaehlsymbol_wechseln.Name = "tsbtnZaehlsymbol_wechseln";
            this.tsbtnZaehlsymbol_wechseln.Click += new System.EventHandler(this.tSBtn_changeMark_Click);
            this.tsbtnZaehlsymbol_wechseln.EnabledChanged += new System.EventHandler(this.tSBtn_changeMark_EnabledChanged);
            // 
            // tsbtnZaehlung_loeschen
            // 
            this.tsbtnZaehlung_loeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnZaehlung_loeschen, "tsbtnZaehlung_loeschen");
            this.tsbtnZaehlung_loeschen.Name = "tsbtnZaehlung_loeschen";
            this.tsbtnZaehlung_loeschen.Click += new System.EventHandler(this.tSBtn_Delete_Messung_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbtnAlle_zaehlungen_loeschen
            // 
            this.tsbtnAlle_zaehlungen_loeschen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbtnAlle_zaehlungen_loeschen, "tsbtnAlle_zaehlungen_loeschen");
            this.tsbtnAlle_zaehlungen_loeschen.Name = "tsbtnAlle_zaehlungen_loeschen";
            this.tsbtnAlle_zaehlungen_loeschen.Click += new System.EventHandler(this.tSBtnCountDelete_Click);
            this.tsbtnAlle_zaehlungen_loeschen.EnabledChanged += new System.EventHandler(this.tsbtnAlle_zaehlungen_loeschen_EnabledChanged_1);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripMenuItem1.MergeIndex = 1;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // speichernUnterToolStripMenuItem
            // 
            this.speichernUnterToolStripMenuItem.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.speichernUnterToolStripMenuItem.MergeIndex = 3;
            this.speichernUnterToolStripMenuItem.Name = "speichernUnterToolStripMenuItem";
            resources.ApplyResources(this.speichernUnterToolStripMenuItem, "speichernUnterToolStripMenuItem");
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.MergeAction = System.Windows.Forms.MergeAction.Insert;
            this.toolStripSeparator1.MergeIndex = 4;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ctxtAufnahme
            // 
            this.ctxtAufnahme.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxtAufnahme.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5});
            this.ctxtAufnahme.Name = "contextMenuStrip1";
            resources.ApplyResources(this.ctxtAufnahme, "ctxtAufnahme");
            this.ctxtAufnahme.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // ctxtVideo
            // 
            this.ctxtVideo.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.ctxtVideo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6});
            this.ctxtVideo.Name = "contextMenuStrip2";
            resources.ApplyResources(this.ctxtVideo, "ctxtVideo");
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // toolStripAnnot
            // 
            this.toolStripAnnot.BackColor = System.Drawing.Color.FromArgb(204, 240, 255);
            this.toolStripAnnot.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStripAnnot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSbtnAnnotation,
            this.tsbtnPfeil,
            this.tsbtnDatum,
            this.tsbtnTime});
            resources.ApplyResources(this.toolStripAnnot, "toolStripAnnot");
            this.toolStripAnnot.Name = "toolStripAnnot";
            this.toolStripAnnot.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripAnnot.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripAnnot_ItemClicked);
            // 
            // tSbtnAnnotation
            // 
            this.tSbtnAnnotation.CheckOnClick = true;
            this.tSbtnAnnotation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tSbtnAnnotation.Image = global::menu.Properties.Resources.annotation;
            resources.ApplyResources(this.tSbtnAnnotation, "tSbtnAnnotation");
            this.tSbtnAnnotation.Name = "tSbtnAnnotation";
            this.tSbtnAnnotation.CheckedChanged += new System.EventHandler(this.tSBtn_Annotate_CheckedChanged);
            this.tSbtnAnnotation.EnabledChanged += new System.EventHandler(this.tSBtn_Annotate_EnabledChanged);
            // 
            // tsbtnPfeil
            // 
            this.tsbtnPfeil.CheckOnClick = true;
            this.tsbtnPfeil.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPfeil.Image = global::menu.Properties.Resources.arrow;
            resources.ApplyResources(this.tsbtnPfeil, "tsbtnPfeil");
            this.tsbtnPfeil.Name = "tsbtnPfeil";
            this.tsbtnPfeil.CheckedChanged += new System.EventHandler(this.tSBtn_Arrow_CheckedChanged);
            this.tsbtnPfeil.EnabledChanged += new System.EventHandler(this.tSBtn_Arrow_EnabledChanged);
            this.tsbtnPfeil.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tsbtnPfeil_MouseDown);
            // 
            // tsbtnDatum
            // 
            this.tsbtnDatum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnDatum.Image = global::menu.Properties.Resources.cal4;
            resources.ApplyResources(this.tsbtnDatum, "tsbtnDatum");
            this.tsbtnDatum.Name = "tsbtnDatum";
            this.tsbtnDatum.Click += new System.EventHandler(this.tsbtnDatum_Click);
            this.tsbtnDatum.EnabledChanged += new System.EventHandler(this.tsbtnDatum_EnabledChanged);
            // 
            // tsbtnTime
            // 
            this.tsbtnTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnTime.Image = global::menu.Properties.Resources.clock;
            resources.ApplyResources(this.tsbtnTime, "tsbtnTime");
            this.tsbtnTime.Name = "tsbtnTime";
            this.tsbtnTime.Click += new System.EventHandler(this.tsbtnTime_Click);
            this.tsbtnTime.EnabledChanged += new System.EventHandler(this.tsbtnTime_EnabledChanged);
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.BackColor = System.Drawing.Color.FromArgb(132, 132, 132);
            this.mainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mainPanel.CausesValidation = false;
            this.mainPanel.Controls.Add(this.btmControlFS);
            this.mainPanel.Controls.Add(this.topControlFS);
            this.mainPanel.Controls.Add(this.btnControlFS);
            this.mainPanel.Controls.Add(this.btn_Frame);
            this.mainPanel.Controls.Add(this.btn_Stack);
            this.mainPanel.Controls.Add(this.btn_Video);
            this.mainPanel.Controls.Add(this.btn_Camera);
            this.mainPanel.Controls.Add(this.transp);
            this.mainPanel.Controls.Add(this.icImagingControl2);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Scroll += new System.Windows.Forms.ScrollEventHandler(this.mainPanel_Scroll);
            this.mainPanel.BackColorChanged += new System.EventHandler(this.mainPanel_BackColorChanged);
            this.mainPanel.SizeChanged += new System.EventHandler(this.mainPanel_SizeChanged);
            this.mainPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.mainPanel_Paint);
            this.mainPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainPanel_MouseDown);
            this.mainPanel.MouseLeave += new System.EventHandler(this.mainPanel_MouseLeave);
            this.mainPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mainPanel_MouseMove);
            this.mainPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mainPanel_MouseUp);
            this.mainPanel.Resize += new System.EventHandler(this.mainPanel_Resize);
            // 
            // btmControlFS
            // 
            resources.ApplyResources(this.btmControlFS, "btmControlFS");
            this.btmControlFS.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.btmControlFS.Name = "btmControlFS";
            this.btmControlFS.Load += new System.EventHandler(this.btmControlFS_Load);
            this.btmControlFS.LocationChanged += new System.EventHandler(this.btmControlFS_LocationChanged);
            this.btmControlFS.VisibleChanged += new System.EventHandler(this.btmControlFS_VisibleChanged);
            // 
            // topControlFS
            // 
            resources.ApplyResources(this.topControlFS, "topControlFS");
            this.topControlFS.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.topControlFS.Name = "topControlFS";
            this.topControlFS.TabStop = false;
            this.topControlFS.EnabledChanged += new System.EventHandler(this.topControlFS_EnabledChanged);
            this.topControlFS.LocationChanged += new System.EventHandler(this.topControlFS_LocationChanged);
            this.topControlFS.SizeChanged += new System.EventHandler(this.topControlFS_SizeChanged);
            this.topControlFS.VisibleChanged += new System.EventHandler(this.topControlFS_VisibleChanged);
            // 
            // btnControlFS
            // 
            resources.ApplyResources(this.btnControlFS, "btnControlFS");
            this.btnControlFS.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.btnControlFS.Name = "btnControlFS";
            this.btnControlFS.TabStop = false;
            this.btnControlFS.LocationChanged += new System.EventHandler(this.btnControlFS_LocationChanged);
            this.btnControlFS.SizeChanged += new System.EventHandler(this.btnControlFS_SizeChanged);
            this.btnControlFS.VisibleChanged += new System.EventHandler(this.btnControlFS_VisibleChanged);
            // 
            // btn_Frame
            // 
            resources.ApplyResources(this.btn_Frame, "btn_Frame");
            this.btn_Frame.BackgroundImage = global::menu.Properties.Resources.frame;
            this.btn_Frame.FlatAppearance.BorderSize = 2;
            this.btn_Frame.ForeColor = System.Drawing.SystemColors.Window;
            this.btn_Frame.Name = "btn_Frame";
            this.btn_Frame.TabStop = false;
            this.btn_Frame.UseVisualStyleBackColor = true;
            this.btn_Frame.VisibleChanged += new System.EventHandler(this.btn_Frame_VisibleChanged);
            this.btn_Frame.Click += new System.EventHandler(this.btn_Frame_Click);
            // 
            // btn_Stack
            // 
            resources.ApplyResources(this.btn_Stack, "btn_Stack");
            this.btn_Stack.BackgroundImage = global::menu.Properties.Resources.stack;
            this.btn_Stack.FlatAppearance.BorderSize = 2;
            this.btn_Stack.ForeColor = System.Drawing.SystemColors.Window;
            this.btn_Stack.Name = "btn_Stack";
            this.btn_Stack.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Stack, resources.GetString("btn_Stack.ToolTip"));
            this.btn_Stack.UseVisualStyleBackColor = true;
            this.btn_Stack.BackgroundImageChanged += new System.EventHandler(this.btn_Stack_BackgroundImageChanged_1);
            this.btn_Stack.VisibleChanged += new System.EventHandler(this.btn_Stack_VisibleChanged);
            this.btn_Stack.Click += new System.EventHandler(this.btn_Stack_Click);
            // 
            // btn_Video
            // 
            resources.ApplyResources(this.btn_Video, "btn_Video");
            this.btn_Video.BackgroundImage = global::menu.Properties.Resources.video_C;
            this.btn_Video.ContextMenuStrip = this.ctxtVideo;
            this.btn_Video.FlatAppearance.BorderSize = 2;
            this.btn_Video.ForeColor = System.Drawing.SystemColors.Window;
            this.btn_Video.Name = "btn_Video";
            this.btn_Video.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Video, resources.GetString("btn_Video.ToolTip"));
            this.btn_Video.UseVisualStyleBackColor = true;
            this.btn_Video.BackgroundImageChanged += new System.EventHandler(this.btn_Video_BackgroundImageChanged);
            this.btn_Video.VisibleChanged += new System.EventHandler(this.btn_Video_VisibleChanged);
            this.btn_Video.Click += new System.EventHandler(this.btn_Video_Click);
            // 
            // btn_Camera
            // 
            resources.ApplyResources(this.btn_Camera, "btn_Camera");
            this.btn_Camera.BackgroundImage = global::menu.Properties.Resources.camc_NEU;
            this.btn_Camera.ContextMenuStrip = this.ctxtAufnahme;
            this.btn_Camera.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Camera.FlatAppearance.BorderSize = 2;
            this.btn_Camera.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btn_Camera.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.btn_Camera.ForeColor = System.Drawing.SystemColors.Window;
            this.btn_Camera.Name = "btn_Camera";
            this.btn_Camera.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Camera, resources.GetString("btn_Camera.ToolTip"));
            this.btn_Camera.UseVisualStyleBackColor = true;
            this.btn_Camera.SizeChanged += new System.EventHandler(this.btn_Camera_SizeChanged);
            this.btn_Camera.VisibleChanged += new System.EventHandler(this.btn_Camera_VisibleChanged);
            this.btn_Camera.Click += new System.EventHandler(this.btn_Camera_Click);
            this.btn_Camera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btn_Camera_MouseDown);
            this.btn_Camera.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btn_Camera_MouseUp);
            // 
            // transp
            // 
            this.transp.BackColor = System.Drawing.Color.FromArgb(132, 132, 132);
            resources.ApplyResources(this.transp, "transp");
            this.transp.Name = "transp";
            // 
            // icImagingControl2
            // 
            this.icImagingControl2.BackColor = System.Drawing.Color.FromArgb(132, 132, 132);
            this.icImagingControl2.CausesValidation = false;
            this.icImagingControl2.DeviceListChangedExecutionMode = TIS.Imaging.EventExecutionMode.Invoke;
            this.icImagingControl2.DeviceLostExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
            this.icImagingControl2.ImageAvailableExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
            this.icImagingControl2.LiveDisplayPosition = new System.Drawing.Point(0, 0);
            resources.ApplyResources(this.icImagingControl2, "icImagingControl2");
            this.icImagingControl2.Name = "icImagingControl2";
            // 
            // leftPanel
            // 
            this.leftPanel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.leftPanel.CausesValidation = false;
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Name = "leftPanel";
            this.leftPanel.SizeChanged += new System.EventHandler(this.leftPanel_SizeChanged);
            this.leftPanel.VisibleChanged += new System.EventHandler(this.leftPanel_VisibleChanged);
            this.leftPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.leftPanel_Paint);
            this.leftPanel.Resize += new System.EventHandler(this.leftPanel_Resize);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.topPanel.CausesValidation = false;
            this.topPanel.Controls.Add(this.btnLineal);
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Name = "topPanel";
            this.topPanel.VisibleChanged += new System.EventHandler(this.topPanel_VisibleChanged);
            this.topPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.topPanel_Paint);
            // 
            // btnLineal
            // 
            resources.ApplyResources(this.btnLineal, "btnLineal");
            this.btnLineal.BackColor = System.Drawing.Color.FromArgb(183, 224, 255);
            this.btnLineal.CausesValidation = false;
            this.btnLineal.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(24, 224, 224);
            this.btnLineal.FlatAppearance.BorderSize = 0;
            this.btnLineal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.btnLineal.Name = "btnLineal";
            this.btnLineal.UseVisualStyleBackColor = false;
            this.btnLineal.Click += new System.EventHandler(this.btnLineal_Click);
            // 
            // Display
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(132, 132, 132);
            this.ControlBox = false;
            this.Controls.Add(this.toolStripAnnot);
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.menuStrip2);
            this.Controls.Add(this.toolStripCount);
            this.Controls.Add(this.toolStripMeasure);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Display";
            this.Activated += new System.EventHandler(this.Display_Enter);
            this.Deactivate += new System.EventHandler(this.Display_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Display_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Display_FormClosed);
            this.Load += new System.EventHandler(this.Display_Load);
            this.Shown += new System.EventHandler(this.Display_Shown);
            this.TextChanged += new System.EventHandler(this.Display_TextChanged);
            this.VisibleChanged += new System.EventHandler(this.Display_VisibleChanged);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Display_MouseDown);
            this.Resize += new System.EventHandler(this.Display_Resize);
            this.menuStrip2.ResumeLayout(false);
            this.menuStrip2.PerformLayout();
            this.toolStripMeasure.ResumeLayout(false);
            this.toolStripMeasure.PerformLayout();
            this.toolStripCount.ResumeLayout(false);
            this.toolStripCount.PerformLayout();
            this.ctxtAufnahme.ResumeLayout(false);
            this.ctxtVideo.ResumeLayout(false);
            this.toolStripAnnot.ResumeLayout(false);
            this.toolStripAnnot.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl2)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
