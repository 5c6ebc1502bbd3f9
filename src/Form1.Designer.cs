using System.Drawing;
using System;
using menu;
using System.Collections;
using TIS.Imaging;
using System.IO;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.ApplicationServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.VisualBasic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace menu
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        public Form1()
        {
            string ad = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MikroLive";
            if (!System.IO.Directory.Exists(ad))
            {
                System.IO.Directory.CreateDirectory(ad);
            }
            this.tempPath = ad;
            this.cfgpath = ad + @"\mikrolive6.cfg";
            this.myOldAppdata = ad + @"\mikrolive5.cfg";
            this.cfgBak = ad + @"\mikrolive6_bak.cfg";
            this.cfgBasis = ad + @"\standard6.cfg";
            this.BlineThickness = 5f;
            this.closedboxes = minimizedGroupboxes.allexpanded;

            //-- read cfg --//
            if (!System.IO.File.Exists(this.cfgpath) && System.IO.File.Exists(cfgBasis))
            {
                System.IO.File.Copy(this.cfgBasis, this.cfgpath, true);
            }
            this.btnSize = 60;
            if (!openConfiguration())
            {
                if (!valuesFromConfig)
                {
                    Microscopes = new System.Collections.ArrayList();
                    Cameras = new CameraList();
                    IEEECams = new IEEEList();
                    Calibrations = new CalList();
                }
                createStandards();
                allCVDs = new CVDList();
            }

            if (useEnglish)
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en");
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de");
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de");
            }

            activateContextOfToplayer = true;
            isStartCam = true;
            moveList = new System.Collections.Generic.List<ctrlValues>();
            tstBack = Color.FromArgb(188, 199, 216);

            InitializeComponent();
            //Sprache ueberpruefen/automatisch wechseln:
            if (useEnglish)
            {
                englishWasActive = true;
                tsmi_english.Checked = true;
            }
            else
            {
                englishWasActive = false;
                tsmi_deutsch.Checked = true;
            }
            tsmi_english.CheckedChanged += new System.EventHandler(this.tsmi_english_CheckedChanged);
            tsmi_deutsch.CheckedChanged += new System.EventHandler(this.tsmi_deutsch_CheckedChanged);
            standbySupressed = false;
            addMic();           //In das Menu Mikroskop-Konfiguration die eingelesenen Mikroskop Konfigurationen hinzufuegen

            //Wenn noch keine StandardKonfiguration erstellt wurde:
            if (!System.IO.File.Exists(this.cfgBasis))
            {
                tsmi_Ausgangskonfiguration.Visible = false;
                toolStripSeparator5.Visible = false;
            }
            btnCVD.Enabled = false;
            icIsVisible = true;
            noDoubleIndexCall = true;

            this.Text = this.Text + Application.ProductVersion.ToString();

            //Display correct color theme of toolbars:
            this.tsMain.Renderer = new menu.CustomToolStripRenderer();
            this.tsMessen.Renderer = new menu.CustomToolStripRenderer();
            this.tsAnnot.Renderer = new menu.CustomToolStripRenderer();
            this.tsZaehlen.Renderer = new menu.CustomToolStripRenderer();
            this.statusStrip.Renderer = new menu.CustomToolStripRenderer(); // Mono malt eine durchsichtige Statusleiste schwarz
            this.groupBox1.BackColor = menu.Formate.Arbeitsbereich;
            this.groupBox2.BackColor = menu.Formate.Arbeitsbereich;
            this.groupBox3.BackColor = menu.Formate.Arbeitsbereich;
            this.panel1.BackColor = menu.Formate.Arbeitsbereich;
            this.grbx.BackColor = menu.Formate.Arbeitsbereich;
            this.TbControlKamera.TabPages[0].BackColor = menu.Formate.Arbeitsbereich;
            this.TbControlKamera.TabPages[1].BackColor = menu.Formate.Arbeitsbereich;
            this.TbControlKamera.TabPages[2].BackColor = menu.Formate.Arbeitsbereich;
            this.TbControlKamera.TabPages[3].BackColor = menu.Formate.Arbeitsbereich;
            this.TbControlKamera.BackColor = System.Drawing.Color.Black;
            this.TbControlKamera.ForeColor = System.Drawing.Color.Black;
            this.tsMain.BackColor = tstBack;
            this.msHauptmenu.BackColor = tstBack;
            this.toolStripPanel1.BackColor = tstBack;
            this.SpContainer.Panel1.BackColor = menu.Formate.Arbeitsbereich;
            this.SpContainer.BackColor = menu.Formate.Arbeitsbereich;

            this.microscopeWasNone = true;
            this.lensWasNone = true;
            this.factorWasNone = true;
            this.cbxEntrauschen.SelectedIndex = 0;
            this.SpContainer.AutoScroll = false;
            this.toolStripPanel1.Controls.Add(msHauptmenu);
            this.toolStripPanel1.Controls.Add(tsMain);
            this.pixelInfoActive = false;

            //Find form's MdiClient and make sure it doesn't have a visible Scrollbars anymore:-------------
            foreach (System.Windows.Forms.Control c in this.Controls)
            {
                if (c is MdiClient)
                {
                    Background = (MdiClient)c;
                }
            }
            hideTheScrollbars = new mdiClientScrollbarHider();
            hideTheScrollbars.AssignHandle(Background.Handle);
            bindBackground = new Binding("Size", SpContainer.Panel2, "ClientSize");
            Background.DataBindings.Add(bindBackground);
            Background.Dock = DockStyle.None;
            Background.BringToFront();
            this.SpContainer.Panel2.LocationChanged += new System.EventHandler(this.Panel2_LocationChanged);
            this.SpContainer.Panel1Collapsed = true;

            this.UsedDevices = new System.Collections.ArrayList();
            this.isDirectFromComboBoxCamera = true;
            this.ChangeDispaly = false;
            this.Aufnahme = false;
            this.FrameGrabbers = new System.Collections.ArrayList();
            this.lastOpenedFiles = new List<string>(6);
            this.forceAntialias = voreinstellungen.forceAlwaysAntialiasing;

            //Wird aus gesicherter Datei abgelesen ...
            this.cfgVersion = 0;
            this.cfgVersion = 1;
            this.cfgVersion = 2;
            this.cfgVersion = 3;
            this.cfgVersion = 4;
            this.cfgVersion = 5;
            this.cfgVersion = 6;
            this.cfgVersion = 7;
            this.cfgVersion = 8;
            this.cfgVersion = 9;
            this.cfgVersion = 10;
            this.cfgVersion = 11;

            this.confirmSetup = voreinstellungen.ConfirmMicConfig;

            //UI - theme settings
            this.tsmiArbeitsbereich.Checked = voreinstellungen.ShowWorkBench;

            //Menuvisibility            
            linealToolStripMenuItem.Checked = voreinstellungen.ShowRuler;

            //bestimme die an den USB-Port angeschlossenen Kameras und fuege den ComboBox-Item's hinzu
            foreach (TIS.Imaging.Device d in this.icImagingControl1.Devices)
            {
                icImagingControl1.Device = d.ToString();
                if (!icImagingControl1.VideoNormAvailable)
                {
                    this.cbxKamera.Items.Add(icImagingControl1.Device);
                    string serial;
                    d.GetSerialNumber(out serial);
                    string dt = icImagingControl1.Device;
                    //TIS changed names for repeated cameras - adding " n" for continued index (useless):
                    if (dt.EndsWith(" 1"))
                    {
                        dt = dt.Remove((dt.Length) - 2);
                    }
                    if (!IEEECams.Contains(new IEEEDef(dt, serial)))
                    {
                        this.IEEECams.Add(new IEEEDef(dt, serial, icImagingControl1.VideoFormats));
                    }

                    int configItems = tsmiKamerakonfiguration.DropDownItems.Count;
                    switch (icImagingControl1.Device)
                    {
                        case "DFx 41AU02":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("DFK 41AU02 - " + Res2._0 + serial));
                            break;
                        case "DMx 72AUC02":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("DMK 72AUC02 - " + Res2._0 + serial));
                            break;
                        case "DFx 51AU02":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("DFK 51AU02 - " + Res2._0 + serial));
                            break;
                        case "USB29 QXC F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 5MP - " + Res2._0 + serial));
                            break;
                        case "USB39 UR0521 F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 5MP R2 - " + Res2._0 + serial));
                            break;
                        case "USB39 UR0521 F 1":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 5MP R2 - " + Res2._0 + serial));
                            break;
                        case "DFK 23UP031":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 5MP - " + Res2._0 + serial));
                            break;
                        case "DFK 72AUC02":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB2 5MP - " + Res2._0 + serial));
                            break;
                        case "A UCC2 QSX F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB2 5MP - " + Res2._0 + serial));
                            break;
                        case "USB39 UX178 F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 6MP - " + Res2._0 + serial));
                            break;
                        case "USB39 UX178 F 1":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 6MP - " + Res2._0 + serial));
                            break;
                        case "USB39 UX226 F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive USB3 12MP - " + Res2._0 + serial));
                            break;
                        case "DFK 23G274":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive CCD 2MP - " + Res2._0 + serial));
                            break;
                        case "USB39 UX265 F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive 3MP+ - " + Res2._0 + serial));
                            break;
                        case "USB39 UX264 F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive 5MP+ - " + Res2._0 + serial));
                            break;
                        case "USB39 UX265 M":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive Mono - " + Res2._0 + serial));
                            break;
                        case "USB39 X183 F":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive MultiFormat - " + Res2._0 + serial));
                            break;
                        case "USB39 X183 F 1":
                            tsmiKamerakonfiguration.DropDownItems.Insert(tsmiKamerakonfiguration.DropDownItems.Count, new System.Windows.Forms.ToolStripMenuItem("MikroLive MultiFormat - " + Res2._0 + serial));
                            break;
                    }
                    try
                    {
                        if (tsmiKamerakonfiguration.DropDownItems.Count > configItems)
                            tsmiKamerakonfiguration.DropDownItems[tsmiKamerakonfiguration.DropDownItems.Count - 1].Click += new System.EventHandler(this.configDigitalCam);
                    }
                    catch { }

                }
            }
            icImagingControl1.LiveDisplayDefault = false;
            this.cbxzoom.SelectedIndex = 8;
            this.panel1.BringToFront();
            this.btnExpand1.AppWnd = this;
            this.btnExpand1.delta = this.btnExpand1.Parent.Height - this.btnExpand1.collapsedHeight;
            this.btnExpand2.AppWnd = this;
            this.btnExpand2.delta = this.btnExpand2.Parent.Height - this.btnExpand1.collapsedHeight;
            this.btnExpand3.AppWnd = this;
            this.btnExpand3.delta = this.btnExpand3.Parent.Height - this.btnExpand1.collapsedHeight;
            this.btnExpand4.AppWnd = this;
            this.btnExpand4.delta = this.btnExpand4.Parent.Height - this.btnExpand1.collapsedHeight;

            //bei mousewheel fokussieren
            this.cbxObjektiv.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);
            this.cbxZusatzfaktor.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);
            this.cbxMikroskop.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);
            this.cbxFramerate.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);
            this.cbxKamera.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);
            this.cbxzoom.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);
            this.cbxFormat.ComboBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.EatMouseWheel);

            this.LastUsedDevice = "";

            //initialize Timer for ending the antialias blocking
            this.EndAntiAliasBlocker = new System.Windows.Forms.Timer();
            this.EndAntiAliasBlocker.Interval = 500;
            this.EndAntiAliasBlocker.Tick += new System.EventHandler(this.endAntialiasBlocking);

            //correct issues with different scales:
            Graphics formGraphics = this.CreateGraphics();
            DpiFaktor = formGraphics.DpiX / 96f; //Standardeinstellung ist 96DPI
            formGraphics.Dispose();
            Padding p;
            if (DpiFaktor > 1.5)
            {
                p = new Padding(2, 0, 2, 0);
            }
            else if (DpiFaktor > 1.2)
            {
                p = new Padding(1, 0, 1, 0);
            }
            else
            {
                p = new Padding(0, 0, 0, 0);
            }
            foreach (ToolStripItem tbaitem in tsMain.Items)
            {
                if (tbaitem is ToolStripButton)
                {
                    ((ToolStripButton)tbaitem).Margin = p;
                    tbaitem.ImageScaling = ToolStripItemImageScaling.None;
                }
            }

            panel1.Height = groupBox4.Location.Y + groupBox4.Height;

            saveConfiguration(); //nur zum Generieren der cfg-Datei

            littleByteArray = new byte[1];

            tsbtnBMP.Visible = false;
            tsbtnJPG.Visible = false;
            tsbtnTIF.Visible = false;
            comesFromEnhancer = false;
            imageStackFormIsOpened = false;
            this.transparentColor = Color.FromArgb(34, 67, 206);

            this.cbxKamera.Visible = false;

            this.stepper = 3; //0 means: go to max of slider value
            this.wbroundCounter = 0;
            this.isFirstExposureRound = true;
            this.setExposure_Pause = 2;
            this.old_ExpoVal = 500;
            this.exposureByButton = false;
            this.panel1.BringToFront();
            this.panel1.udate();
            this.AuswahlSelected = false;
            this.lbl_spt.Text = "0";
            this.adjustHighRes();
            this.createCamArrayList();
            this.penwdth = 0;
            this.nameOfDeshader = "na";
            if (voreinstellungen.deactivateStandby)
            {
                SuppressStandby();
            }
            this.supressDirectSaving = false;
            this.comesFromCombobox = false;
            this.isImportedImage = false;
            this.firstStackImage = false;
            this.boostValues = new booster();
            baseDir = null;
            this.atFSstart = false;
            Zoomfactors = new float[] { .25f, .3f, .4f, .5f, .6f, .7f, .8f, .9f, 1f, 1.1f, 1.2f, 1.3f, 1.4f, 1.5f, 1.75f, 2f, 2.5f }; 
            this.KeyDown += new KeyEventHandler(fullscreenZoom);
            this.saveCFGFile = true;
            this.HeliconLoader = new System.Windows.Forms.Timer();
            this.HeliconLoader.Enabled = false;
            this.HeliconLoader.Interval = 2000;
            this.HeliconLoader.Tick += new System.EventHandler(this.HeliconLoader_Tick);
            this.RenderOptsOpen = false;

            //Bitmaps für PlayPause-Button laden:
            tpPlay = (Bitmap)tsbtnPlay.Image;
            tsbtnPlay.Visible = false;
            tpStop = (Bitmap)tsbtnStandbild.Image;
            tpStopStack = (Bitmap)tsbtnStck.Image;
            tsbtnStck.Visible = false;
            tpStack = (Bitmap)tsbtnStapel.Image;
            tpHorizBack = (Bitmap)tsbtnHoriz.Image;
            tsbtnHoriz.Visible = false;
            tpHoriz = (Bitmap)tsbtn_HorizontalSpiegel.Image;
            tpVertBack = (Bitmap)tsbtnVert.Image;
            tsbtnVert.Visible = false;
            tpVert = (Bitmap)tsbtn_VertikalSpiegel.Image;

            tpColor = (Bitmap)tsbtnMono.Image;
            tsbtnMono.Visible = false;
            tpMono = (Bitmap)tsbtnMonochromator.Image;

            tpEndAuswahl = (Bitmap)tsbtnAuswahl.Image;
            tsbtnAuswahl.Visible = false;
            tpStartAuswahl = (Bitmap)tsbtn_StatROI.Image;

            tpPixInfoOff = (Bitmap)tsbtnPixInfo.Image;
            tsbtnPixInfo.Visible = false;
            tpPixInfoOn = (Bitmap)tsbtnPixelinfo.Image;

            tpAufnahmeAus = (Bitmap)tsbtnAufnahmeAus.Image;
            tsbtnAufnahmeAus.Visible = false;
            tpAufnahmeAn = (Bitmap)tsbtn_Videosequenz_speichern.Image;

            cfgChangedInSnippet = false;
        }

        public Form1(string mliFile) : this()
        {
            this.openWithMli = true;
            this.mliFileAtStart = mliFile;
            this.Shown += new System.EventHandler(this.openMliAtStart);
        }

        private void createStandards()
        {
            this.usedImageOptions = new imageOptions();
            this.lastUsedImageParams = new lastUsedSaveImageParams();
            this.usedVideoOptions = new videoOptions();
            this.voreinstellungen = new Preferences();
            this.preferredDirectory = "";
            this.lastOpenedFiles = new List<string>(6);
            this.degreeOfDynamic = 0.55f;
            this.dynClipping = 240;
            this.stackOptions = new imageStack();
            this.stackOptions.indexed = true;
            this.stackOptions.Praefix = "Image";
            this.wb_Blue = 152;
            this.wb_Green = 64;
            this.wb_Red = 122;
            this.prfsDateTime = new objectValues();
            this.usePrefsForDateTime = false;
            this.starvisFRIdx = 7;
            this.BlineThickness = 5f;
            this.BlineColor = Color.FromArgb(255, 0, 0, 0);
            this.BlineLength = 100d;
            this.showScaleValue = true;
            this.showScaleLimits = true;
            this.CamDefsWithBinning = new List<CamFormat>();
            this.CamDefsWithBinning.Add(new CamFormat(diags.none, formats.funf, 1920, 1080, true, false, 0, 0));
            this.CamDefsWithBinning.Add(new CamFormat(diags.none, formats.drei, 2736, 1824, true, false, 0, 0));
            this.CamDefsWithoutBinning = new List<CamFormat>();
            this.CamDefsWithoutBinning.Add(new CamFormat(diags.none, formats.funf, 3840, 2160, false, false, 0, 0));
            this.CamDefsWithoutBinning.Add(new CamFormat(diags.none, formats.drei, 5472, 3648, false, false, 0, 0));
            this.fwColor = System.Drawing.Color.Empty;
            this.prfsRuntime = new objectValues();
            this.boostValues = new booster();
            this.usePrefsForRuntime = false;
            this.saveMLIWithoutBorder = false;
            this.deleteAnnotsAfterFreeze = false;
            this.deleteCountingsAfterFreeze = false;
            this.HeliconFocus = new helicon_values();
            if (Thread.CurrentThread.CurrentUICulture.Parent.Name != "de")
            {
                //Nicht Deutsch - Sprache daher Englisch:
                this.useEnglish = true;
            }
            this.startDirect = "none";
            this.bottomControlVisible = true;
            this.topControlVisible = true;
            this.leftControlVisible = true;
            this.cameraButtonVisible = true;
            this.videoButtonVisible = true;
        }

        private void addMic()
        {
            for (int x = 0; x < Microscopes.Count; x++)
            {
                this.cbxMikroskop.Items.Add(((menu.Microscope)Microscopes[x]).Scope);
                this.tsmiMikroskopkonfiguration.DropDownItems.Insert(x, new System.Windows.Forms.ToolStripMenuItem(((menu.Microscope)Microscopes[x]).Scope + "..."));
                this.tsmiMikroskopkonfiguration.DropDownItems[x].Click += new System.EventHandler(this.mikauswahl);
            }
        }

        private void createCamArrayList()
        {
            serialnums = new System.Collections.ArrayList() {
                "51010113",
                "51010114",
                "10110132",
                "10110133",
                "36010546",
                "10110134",
                "12110023",
                "19110120",
                "19110121",
                "19110122",
                "34110255",
                "34110260",
                "45110263",
                "45110264",
                "45110265",
                "52110027",
                "52110028",
                "5210126",
                "5210128",
                "5210134",
                "5210138",
                "12210290",
                "12210293",
                "12210294",
                "17210036",
                "17210037",
                "17210038",
                "19210420",
                "19210421",
                "19210422",
                "23210219",
                "23210221",
                "23210224",
                "30210008",
                "30210009",
                "30210010",
                "33210143",
                "33210145",
                "27210191",
                "27210192",
                "27210196",
                "41210429",
                "41210430",
                "41210431",
                "51310036",
                "48310496",
                "43310024",
                "43310026",
                "39310020",
                "39310021",
                "32310477",
                "32310478",
                "22310134",
                "22310133",
                "14310408",
                "14310409",
                "10310296",
                "10310300",
                "6310091",
                "6310093",
                "6310440",
                "6310441",
                "2310474",
                "2310476",
                "2310477",
                "2310479",
                "51410031",
                "51410032",
                "41410038",
                "41410039",
                "41410040",
                "41410052",
                "41410054",
                "28410172",
                "28410173",
                "28410174",
                "2410358",
                "2410359",
                "2410360",
                "02410360",
                "2410361",
                "2410084",
                "29510126",
                "51510065",
                "51510064",
                "49510019",
                "45510222",
                "45510200",
                "46510266",
                "46510267",
                "46510268",
                "40510571",
                "40510572",
                "36510003",
                "36510001",
                "28510257",
                "28510256",
                "28510254",
                "28510255",
                "24510007",
                "23510405",
                "23510406",
                "23510403",
                "16510108",
                "16510107",
                "16510109",
                "10510089",
                "10510086",
                "10510087",
                "10510088",
                "4510028",
                "4510029",
                "4510030",
                "51610035",
                "51610036",
                "51610037",
                "37610449",
                "37610449",
                "37610447",
                "37610448",
                "29610178",
                "29610179",
                "29610180",
                "23610155",
                "23610177",
                "23610153",
                "9610593",
                "9610625",
                "9610623",
                "7610687",
                "7610690",
                "7610693",
                "7610695",
                "7610694",
                "1610342",
                "1610341",
                "51710032",
                "51710033",
                "51710034",
                "51710030",
                "46710051",
                "46710053",
                "46710052",
                "46710049",
                "36710073",
                "36710074",
                "26710148",
                "26710135",
                "26710141",
                "26710138",
                "17710518",
                "17710521",
                "17710523",
                "16710599",
                "15710015",
                "13710179",
                "13710177",
                "13710178",
                "3710362",
                "3710365",
                "3710366",
                "11810843",
                "11810842",
                "11810844",
                "16810346",
                "16810349",
                "16810347",
                "16810348",
                "26810584",
                "12810803",
                "31810296",
                "31810294",
                "35810240",
                "35810144",
                "31810293",
                "31810292",
                "26810583",
                "35810144",
                "45810158",
                "45810155",
                "45810154",
                "45810156",
                "45810157",
                "31810292",
                "26810583",
                "51810051",
                "21910045",
                "21910048",
                "13910716",
                "13910717",
                "13910727",
                "13910726",
                "36010546",
                "21910040",
                "39910306",
                "39910305",
                "39910307",
                "39910305",
                "39910307",
                "39910306",
                "45910822",
                "45910821",
                "45910819",
                "48910283",
                "48910236",
                "48910271",
                "36010083",
                "32910427",
                "49910531",
                "49910530",
                "06020038",
                "6020038",
                "49910531",
                "48910283",
                "48910236",
                "22020301",
                "22020302",
                "25020222",
                "25020214",
                "25020220",
                "22020300",
                "22020299",
                "31020150",
                "31020149",
                "31020148",
                "38020319",
                "38020317",
                "38020318",
                "12210494",
                "41020363",
                "41020362",
                "41020360",
                "46020380",
                "46020381",
                "46020478",
                "46020404",
                "47020952",
                "47020951",
                "47020948",
                "48020863",
                "48020864",
                "48020861",
                "48020862",
                "50020527",
                "50020528",
                "5120972",
                "5120973",
                "5120971",
                "5120970",
                "05120970",
                "50020530",
                "50020529",
                "20120270",
                "20120271",
                "20120269",
                "21120015",
                "21120021",
                "21120019",
                "29120806",
                "29120807",
                "29120804",
                "20120268",
                "20120266",
                "42120376",
                "42120238",
                "42120470",
                "42120210",
                "42120003",
                "12120446",
                "12120443",
                "12120444",
                "12120445",
                "50120386",
                "50120389",
                "50120420",
                "50120421",
                "42120909",
                "2221420",
                "2221418",
                "2221421",
                "2221419",
                "12210493",
                "30220446",
                "30220445",
                "30220443",
                "27220585",
                "27220586",
                "45220387",
                "45220328",
                "45220319",
                "46220771",
                "46220770",
                "1321080",
                "1321079",
                "1321076",
                "1321085",
                "1321083",
                "5320167",
                "5320168",
                "5320170",
                "5320162",
                "5320165",
                "5320164",
                "10320406",
                "10320403",
                "10320407",
                "18320087",
                "18320093",
                "18320088",
                "18320083",
                "18320080",
                "18320078",
                "30320553",
                "30320556",
                "30320557",
                "40320103",
                "40320132",
                "40320131",
                "40320106",
                "40320104",
                "49320485",
                "49320357",
                "49320360",
                "49320358",
                "50320328",
                "50320420",
                "50320323",
                "50320293",
                "3420425",
                "3420390",
                "3420393",
                "3420388",
                "14420021",
                "14420022",
                "14420023",
                "14420024",
                "23420160",
                "23420158",
                "23420157",
                "23420159",
                "34420004",
                "34420003",
                "34420002",
                "34420001",
                "44420167",
                "44420169",
                "44420165",
                "44420166",
                "48420156",
                "48420183",
                "48420186",
                "48420171",
                "4520267",
                "4520263",
                "4520273",
                "4520455",
                "4520056",
                "4520057",
                "4520459",
                "4520846",
                "4520841",
                "4520845",
                "6520020",
                "6520022",
                "6520023",
                "9520243",
                "9520242",
                "9520244",
                "13520121",
                "13520122",
                "13520117",
                "13520118",
                "13520119",
                "17520426",
                "17520427",
                "17520428",
                "17520447",
                "19520247",
                "19520248",
                "19520252",
                "19520254",
                "19520261",
                "22520089",
                "22520088",
                "22520090",
                "22520162",
                "22520163",
                "26520177",
                "26520180",
                "26520173",
                "26520159",
                "21110307",
                "40520731",
                "40520832",
                "40520833",
                "40520834",
                "50520321",
                "50520322",
                "50520323",
                "50520326",
                "5624368",
                "5624353",
                "5624360",
                "5624348",
                "5624365",
                "5624352",
                "5624355",
                "5624357",
                "5624371",
                "5624358",
                "5624366",
                "5624369",
                "5624372",
                "5624363",
                "5624350",
                "5624362"};
        }
    }
}
