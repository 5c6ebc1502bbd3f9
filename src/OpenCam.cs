/*
 * Builds a camera chooser. The constructor lists the analog cameras not in use and then the
 * connected digital devices that are neither a grabber of an analog camera nor in use. Two
 * parallel lists map each list index to a camera definition or a device. Selecting an entry opens
 * the device briefly on a private probe control to list its formats, preselects the stored format
 * and writes the device name into the main window's LastUsedDevice. OK runs useSelectedCam, which
 * checks that the device opens and sets CanNotOpenDevice when it does not. The probe is released
 * after each use and disposed with the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging;

namespace menu
{
    /// <summary>
    /// Dialog zur Wahl der Kamera (Form1.manageOpenCamForm): listet die analogen Kameras
    /// (Cameras) und die angeschlossenen digitalen Geraete, die nicht schon benutzt werden
    /// (usedDevices), mit den Formaten der gewaehlten. Eintraege und Formate stehen so, wie
    /// Form1.manageCamSel/initCam sie in cbxKamera und cbxFormat eintragen, damit Eintrag und
    /// Formatindex dort dasselbe bedeuten. OK ruft useSelectedCam.
    /// </summary>
    public class OpenCam : Form
    {
        public ListBox lstCams;
        public ComboBox comboBoxFormat;
        private Label lblCams;
        private Label lblFormat;
        private Button btnOK;
        private Button btnAbbrechen;

        /// <summary>Das gewaehlte Geraet liess sich nicht oeffnen.</summary>
        public bool CanNotOpenDevice;

        /// <summary>
        /// Null arguments are replaced by empty lists, so the loops below need no null checks.
        /// </summary>
        private readonly CameraList cameras;
        private readonly IEEEList ieeeCams;
        private readonly Form1 AppWnd;

        // je Eintrag von lstCams: das Geraet (digital) oder die Kamera (analog)
        private readonly List<Device> itemDevices = new List<Device>();
        /// <summary>
        /// Runs parallel to lstCams.Items and itemDevices. At each index an analog entry has a
        /// camera and a null device, and a digital entry has a device and a null camera.
        /// </summary>
        private readonly List<CameraDef> itemCams = new List<CameraDef>();

        // nur zum Pruefen der Geraete und zum Bestimmen ihrer Formate
        private myImagingControl probe;

        public OpenCam(CameraList Cameras, IEEEList IEEECams, ArrayList usedDevices, Form1 mainWnd)
        {
            cameras = Cameras ?? new CameraList();
            ieeeCams = IEEECams ?? new IEEEList();
            AppWnd = mainWnd;
            InitializeComponent();

            // analoge Kameras zuerst, in der Reihenfolge von Cameras (initCam greift ueber den
            // Index auf Cameras zu)
            foreach (object o in cameras)
            {
                CameraDef cd = o as CameraDef;
                if (cd == null)
                    continue;
                // usedDevices holds device names, so an analog camera is left out when its grabber
                // name is in it.
                if (usedDevices != null && usedDevices.Contains(cd.Grabber))
                    continue;
                lstCams.Items.Add(cd.Name);
                itemCams.Add(cd);
                itemDevices.Add(null);
            }

            // digitale Geraete, ausser Grabbern analoger Kameras und benutzten Geraeten
            foreach (Device d in GetDevices())
            {
                bool isGrabber = false;
                foreach (object o in cameras)
                {
                    if (o is CameraDef && ((CameraDef)o).Grabber == d)
                        isGrabber = true;
                }
                if (isGrabber)
                    continue;
                // A digital device is left out when its ToString name is in usedDevices.
                if (usedDevices != null && usedDevices.Contains(d.ToString()))
                    continue;
                // The list shows the mapped display name, while itemDevices keeps the device
                // itself, so later steps use the real device name.
                lstCams.Items.Add(DisplayName(d.ToString()));
                itemCams.Add(null);
                itemDevices.Add(d);
            }

            // Vorauswahl: die Kamera fuer den Direktstart, sonst die erste
            int pre = -1;
            // A value of "none" means no direct start. The loop compares serial numbers without
            // stopping, so if several devices matched, the last one is preselected.
            if (AppWnd != null && AppWnd.startDirect != null && AppWnd.startDirect != "none")
            {
                for (int i = 0; i < itemDevices.Count; i++)
                {
                    if (itemDevices[i] != null && itemDevices[i].GetSerialNumber() == AppWnd.startDirect)
                        pre = i;
                }
            }
            // Without a match the first entry is preselected. An empty list keeps -1, and OK stays
            // disabled.
            if (pre == -1 && lstCams.Items.Count > 0)
                pre = 0;
            // Moving to a valid index raises SelectedIndexChanged, which fills the formats for the
            // preselected entry.
            lstCams.SelectedIndex = pre;
            // Also called directly, because an empty list raises no selection event.
            updateButtons();
        }

        private void InitializeComponent()
        {
            lblCams = new Label();
            lstCams = new ListBox();
            lblFormat = new Label();
            comboBoxFormat = new ComboBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();

            lblCams.AutoSize = true;
            lblCams.Location = new Point(12, 12);
            lblCams.Name = "lblCams";
            lblCams.Text = Form1.textDeEn("Kamera:", "Camera:");

            lstCams.Location = new Point(12, 32);
            lstCams.Name = "lstCams";
            lstCams.Size = new Size(316, 108);
            lstCams.IntegralHeight = false;
            lstCams.SelectedIndexChanged += new EventHandler(lstCams_SelectedIndexChanged);
            lstCams.DoubleClick += new EventHandler(lstCams_DoubleClick);

            lblFormat.AutoSize = true;
            lblFormat.Location = new Point(12, 152);
            lblFormat.Name = "lblFormat";
            lblFormat.Text = Form1.textDeEn("Format:", "Format:");

            comboBoxFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxFormat.Location = new Point(12, 172);
            comboBoxFormat.Name = "comboBoxFormat";
            comboBoxFormat.Size = new Size(316, 21);
            comboBoxFormat.SelectedIndexChanged += new EventHandler(comboBoxFormat_SelectedIndexChanged);

            btnOK.Location = new Point(172, 210);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(253, 210);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 25);
            btnAbbrechen.Text = Form1.textDeEn("Abbrechen", "Cancel");

            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(340, 247);
            Controls.Add(lblCams);
            Controls.Add(lstCams);
            Controls.Add(lblFormat);
            Controls.Add(comboBoxFormat);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "OpenCam";
            Text = Form1.textDeEn("Kamera öffnen", "Open camera");
            ResumeLayout(false);
            PerformLayout();
        }

        private Device[] GetDevices()
        {
            try
            {
                // The main window's control is used for the list when it exists, and the probe
                // otherwise. Any failure yields an empty array, so only analog cameras are
                // offered.
                if (AppWnd != null && AppWnd.icImagingControl1 != null)
                    return AppWnd.icImagingControl1.Devices;
                return getProbe().Devices;
            }
            catch (Exception)
            {
                return new Device[0];
            }
        }

        private myImagingControl getProbe()
        {
            // The probe is created on first need, kept for the form's lifetime and disposed in
            // Dispose.
            if (probe == null)
            {
                probe = new myImagingControl();
                probe.AppWnd = AppWnd;
            }
            return probe;
        }

        /// <summary>
        /// Name eines Geraets in der Kameraliste des Hauptfensters (wie Form1.manageCamSel).
        /// </summary>
        internal static string DisplayName(string device)
        {
            // Device names without a case here are returned unchanged.
            switch (device)
            {
                case "DFK 23G274": return "MikroLive CCD 2MP";
                case "DFx 41AU02": return "DFK 41AU02";
                case "DMx 72AUC02": return "DMK 72AUC02";
                case "DFx 51AU02": return "DFK 51AU02";
                case "USB29 QXC F": return "MikroLive USB3 5MP";
                case "USB39 UR0521 F": return "MikroLive USB3 5MP R2";
                case "USB39 UR0521 F 1": return "MikroLive USB3 5MP R2 1";
                case "DFK 23UP031": return "MikroLive USB3 5MP";
                case "DFK 72AUC02": return "MikroLive USB2 5MP";
                case "A UCC2 QSX F": return "MikroLive USB2 5MP";
                case "USB39 UX264 F": return "MikroLive 5MP+";
                case "USB39 UX265 F": return "MikroLive 3MP+";
                case "USB39 UX265 M": return "MikroLive Mono";
                case "USB39 UX178 F": return "MikroLive 6,4MP";
                case "USB39 UX178 F 1": return "MikroLive 6,4MP 1";
                case "USB39 UX226 F": return "MikroLive 12MP";
                case "USB39 X183 F": return "MikroLive MultiFormat";
                case "USB39 X183 F 1": return "MikroLive MultiFormat 1";
                default: return device;
            }
        }

        /// <summary>
        /// Die Formate eines Geraets, wie Form1.initCam sie in cbxFormat eintraegt: je nach
        /// Geraetekategorie die festen Listen, sonst die Formate des Geraets ohne RGB32, Y800, Y16.
        /// </summary>
        private List<string> formatsOf(string deviceName)
        {
            List<string> list = FormatList(AppWnd, getProbe(), deviceName);
            // Die Probe gibt das Geraet gleich wieder frei; geoeffnet wird es vom Anzeigefenster.
            getProbe().Device = "";
            return list;
        }

        /// <summary>
        /// Oeffnet das Geraet in ic (einem eigenen Steuerelement, nicht der Live-Anzeige) und
        /// liefert seine Formatliste wie Form1.initCam.
        /// </summary>
        internal static List<string> FormatList(Form1 AppWnd, myImagingControl ic, string deviceName)
        {
            List<string> list = new List<string>();
            ic.Device = deviceName;
            // If the category cannot be determined, kat stays null and falls into the first
            // branch, which lists the device's own formats.
            string kat = null;
            try
            {
                ic.setKategorie();
                kat = ic.deviceKategorie;
            }
            catch (Exception ex)
            {
                LogWriter.Warning("OpenCam: Kategorie von " + deviceName + ": " + ex.Message);
            }

            // Because && binds tighter than ||, this branch takes every category outside the fixed
            // list, and also that one device name whatever its category. Formats starting with
            // RGB32, Y800 or Y16 are dropped.
            if (kat != "DM72" && kat != "DF72" && kat != "35CMOS" && kat != "pregius" && kat != "pregius_3"
                && kat != "starvis" && kat != "starvis12" && kat != "exmor" || deviceName == "DFK 23G274")
            {
                foreach (VideoFormat vf in ic.VideoFormats)
                {
                    string item = (string)vf;
                    if (!(item.StartsWith("RGB32") || item.StartsWith("Y800") || item.StartsWith("Y16")))
                        list.Add(item);
                }
            }
            else if (kat == "pregius")
            {
                foreach (string s in myImagingControl.VideoFormate_pregius) list.Add(s);
            }
            else if (kat == "starvis")
            {
                foreach (string s in myImagingControl.VideoFormate_starvis) list.Add(s);
            }
            else if (kat == "pregius_3")
            {
                foreach (string s in myImagingControl.VideoFormate_pregius_3) list.Add(s);
            }
            else if (kat == "exmor")
            {
                // Without a main window only the two fixed entries are listed.
                if (AppWnd != null)
                {
                    foreach (CamFormat c in AppWnd.CamDefsWithBinning) list.Add(c.ToString());
                    foreach (CamFormat f in AppWnd.CamDefsWithoutBinning) list.Add(f.ToString());
                }
                list.Add(Res2.T4);
                list.Add(Res2.T5);
            }
            else if (kat == "starvis12")
            {
                foreach (string s in myImagingControl.VideoFormate_starvis12) list.Add(s);
            }
            else if (deviceName == "USB39 UR0521 F")
            {
                foreach (string s in myImagingControl.VideoFormate_5MPR2) list.Add(s);
            }
            else
            {
                // The remaining devices of categories DM72, DF72 and 35CMOS get the general fixed
                // list.
                foreach (string s in myImagingControl.VideoFormate) list.Add(s);
            }
            return list;
        }

        private void lstCams_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxFormat.Items.Clear();
            int i = lstCams.SelectedIndex;
            if (i >= 0)
            {
                string storedFormat = null;
                string deviceName;
                // For an analog entry the device is its grabber, and the stored format comes from
                // the camera definition. A digital entry is looked up in ieeeCams by name and
                // serial number.
                if (itemCams[i] != null)
                {
                    deviceName = itemCams[i].Grabber;
                    storedFormat = itemCams[i].Format;
                }
                else
                {
                    deviceName = itemDevices[i].ToString();
                    int k = ieeeCams.GetDeviceIndex(deviceName, itemDevices[i].GetSerialNumber());
                    if (k != -1)
                        storedFormat = ((IEEEDef)ieeeCams[k]).Format;
                }
                try
                {
                    // formatsOf throws if the device cannot be opened. The list then stays empty,
                    // and updateButtons still enables OK, because it accepts an empty format list.
                    foreach (string s in formatsOf(deviceName))
                        comboBoxFormat.Items.Add(s);
                }
                catch (Exception ex)
                {
                    // Ein Geraet, das sich nicht oeffnen laesst, bleibt ohne Formate.
                    LogWriter.Warning("OpenCam: " + deviceName + ": " + ex.Message);
                }
                // "-----" means no stored format. IndexOf gives -1 for a stored format that is not
                // in the list, which leaves no selection and keeps OK disabled until a format is
                // picked.
                if (storedFormat != null && storedFormat != "-----")
                    comboBoxFormat.SelectedIndex = comboBoxFormat.Items.IndexOf(storedFormat);
                // Auch beim Direktstart (ohne OK) wendet manageCamSel so das Format an (fixformat).
                if (AppWnd != null)
                    AppWnd.LastUsedDevice = deviceName;
            }
            updateButtons();
        }

        private void comboBoxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateButtons();
        }

        private void updateButtons()
        {
            // OK needs a camera, plus a format unless there is no format to choose from.
            btnOK.Enabled = lstCams.SelectedIndex != -1 && (comboBoxFormat.SelectedIndex != -1 || comboBoxFormat.Items.Count == 0);
        }

        private void lstCams_DoubleClick(object sender, EventArgs e)
        {
            // A double click acts only when OK would be allowed.
            if (btnOK.Enabled)
                btnOK_Click(sender, e);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            useSelectedCam();
            // The dialog closes with OK even when the device could not be opened, so the caller
            // has to check CanNotOpenDevice.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Oeffnet das gewaehlte Geraet zur Probe und merkt es als LastUsedDevice, damit
        /// manageCamSel das gewaehlte Format anwendet (fixformat). Laesst es sich nicht oeffnen,
        /// wird CanNotOpenDevice gesetzt und manageCamSel nicht ausgefuehrt.
        /// </summary>
        public void useSelectedCam()
        {
            CanNotOpenDevice = false;
            int i = lstCams.SelectedIndex;
            if (i < 0)
            {
                // No selection counts as a device that cannot be opened.
                CanNotOpenDevice = true;
                return;
            }
            // The device name is taken the same way as in lstCams_SelectedIndexChanged, so
            // LastUsedDevice matches the name recorded there.
            string deviceName = itemCams[i] != null ? itemCams[i].Grabber : itemDevices[i].ToString();
            try
            {
                myImagingControl ic = getProbe();
                ic.Device = deviceName;
                // An invalid device is turned into an exception, so it takes the same path as any
                // other failure to open.
                if (!ic.DeviceValid)
                    throw new ICException(deviceName);
                // Das Geraet gehoert gleich dem Anzeigefenster; die Probe gibt es wieder frei.
                ic.Device = "";
                if (AppWnd != null)
                    AppWnd.LastUsedDevice = deviceName;
            }
            catch (Exception ex)
            {
                CanNotOpenDevice = true;
                LogWriter.Error("OpenCam: " + deviceName + ": " + ex.Message);
                // The message shows the name from the list, which may be the mapped display name
                // rather than the device name.
                MessageBox.Show(Form1.textDeEn("Die Kamera kann nicht geöffnet werden: ", "The camera cannot be opened: ") + lstCams.Items[i], Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Exceptions while releasing and disposing the probe are ignored, so base.Dispose
            // still runs.
            if (disposing && probe != null)
            {
                try
                {
                    probe.Device = "";
                    probe.Dispose();
                }
                catch (Exception)
                {
                }
                probe = null;
            }
            base.Dispose(disposing);
        }
    }
}
