/*
 * Extends the library's imaging control with the program's camera state. It sorts the open device
 * into a sensor family and derives the sensor size from the device's formats. It caches device
 * properties and copies their ranges and values into the main form's controls. A transparent layer
 * is kept over the image, and a one-second timer turns frames counted in ImageAvailable into a
 * displayed rate. Frames are shown either directly or bicubically rescaled through LiveBild, and
 * saved as JPEG or BMP at full, half or display size. Colour fringe correction freezes the image,
 * keeps the uncorrected still and shows a corrected copy through a one-shot frame filter.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using TIS.Imaging;
using TIS.Imaging.VCDHelpers;

namespace menu
{
    /// <summary>
    /// Das ImagingControl des Programms: das Kamerasteuerelement der Bibliothek, ergänzt um die
    /// Kameradaten des Programms (Name, Kategorie, Formatlisten), die Eigenschaften, die der
    /// Arbeitsbereich stellt, die durchsichtige Ebene (TopLayer) über dem Bild, die Anzeige mit
    /// Antialiasing (LiveBild), den Frequenzzähler und das Speichern von Bildern.
    /// </summary>
    public class myImagingControl : TIS.Imaging.ICImagingControl
    {
        #region Formatlisten

        // Die Einträge der Formatlisten stehen in der Reihenfolge, in der Form1.fixformat den Index
        // der Format-Combobox in ein Videoformat übersetzt; der letzte Eintrag ist der Bildausschnitt.

        /// <summary>MikroLive USB2/USB3 5MP (DF72, DM72, 35CMOS)</summary>
        internal static string[] VideoFormate
        {
            // A new array is built on every call, so a caller that changes entries doesn't affect
            // later calls.
            get
            {
                // Binned entries carry their factor in the text: formatBinning returns 4 for the
                // first entry, 2 for the next three and 1 for the rest.
                return new string[] { "640x480 - Binning 4x", "1024x768 - Binning 2x", "1280x720 - Binning 2x", "1280x960 - Binning 2x",
                    "1920x1080", "2592x1464", "2592x1620", "2592x1944", Res2.T5 };
            }
        }

        /// <summary>MikroLive USB3 5MP R2</summary>
        internal static string[] VideoFormate_5MPR2
        {
            // No entry here is binned, so formatBinning yields 1 for each; the index of each entry
            // matters to the format translation.
            get { return new string[] { "1920x1080", "2560x1440", "2592x1464", "2592x1620", "2592x1944", Res2.T5 }; }
        }

        /// <summary>MikroLive 5MP+</summary>
        internal static string[] VideoFormate_pregius
        {
            get { return new string[] { "1920x1080", "2448x1376", "2448x1530", "2448x1836", "2448x2048", Res2.T5 }; }
        }

        /// <summary>MikroLive 3MP+ und MikroLive Mono</summary>
        internal static string[] VideoFormate_pregius_3
        {
            get { return new string[] { "1920x1080", "2048x1152", "2048x1280", "2048x1536", Res2.T5 }; }
        }

        /// <summary>MikroLive 6,4MP</summary>
        internal static string[] VideoFormate_starvis
        {
            get
            {
                // Only the first entry is binned; the list is not sorted by width (2720x2040
                // follows 3072x1920), so entries must keep their positions.
                return new string[] { "1536x1024 - Binning 2x", "1920x1080", "2560x1440", "3072x1728", "3072x1920", "2720x2040", "3072x2048", Res2.T5 };
            }
        }

        /// <summary>MikroLive 12MP</summary>
        internal static string[] VideoFormate_starvis12
        {
            get { return new string[] { "3840x2160", "3968x2232", "4000x2500", "3984x2656", "4000x3000", Res2.T5 }; }
        }

        #endregion // Formatlisten

        #region Konstruktor

        /// <summary>
        /// Only the display parts and defaults are built here; no device is opened, so the category
        /// and frame maxima stay unset until setKategorie runs.
        /// </summary>
        public myImagingControl()
        {
            // die durchsichtige Ebene über dem Bild
            TopLayer = new UCtransp();
            // Gives the layer its back reference to this control; initTopLayer sets it again.
            TopLayer.IC = this;
            TopLayer.Location = new Point(0, 0);
            // Docking fills the client area; initTopLayer and myImagingControl_Resize also set the
            // size to ClientSize explicitly.
            TopLayer.Dock = DockStyle.Fill;
            TopLayer.Name = "TopLayer";
            // As a child control the layer lies above the image; coveredByTopLayer checks this
            // parentage before this control skips its own painting.
            Controls.Add(TopLayer);

            // Anzeige der geglätteten Bilder (Antialiasing); gemalt wird sie unter der Ebene
            LiveBild = new PictureBox();
            // LiveBild is not added to Controls here; OnPaint draws its Image directly, so Visible
            // only mirrors the mode set by toggleDisplay.
            LiveBild.Visible = false;
            LiveBild.SizeMode = PictureBoxSizeMode.Normal;

            // The timer is created disabled; ICLiveStart enables it, and countFrameRate, its
            // intended Tick handler, is not attached in this constructor.
            FrameRateCounter = new System.Windows.Forms.Timer();
            FrameRateCounter.Interval = 1000;
            // countFrames stays attached for the life of the control, so frames are counted even
            // while the timer is off; ICLiveStart resets the count before enabling it.
            ImageAvailable += countFrames;

            // An empty category and zero maxima mean "not yet determined"; setKategorie fills
            // frameMaxWidth and frameMaxHeight only while they are 0.
            deviceKategorie = "";
            frameMaxWidth = 0;
            frameMaxHeight = 0;
            makeICVisible = true;
            dontMakeICVisible = false;
            doStart = false;
            useEng = false;
            Filters = FiltersInUse.noFilter;
            myFullScreenZoom = 1f;
            oldSize = new Size(0, 0);
            save_CVD_Corrected_Image_Without_Border = false;
            still_Image_Is_CVD_Corrected = false;
        }

        #endregion // Konstruktor

        #region Attributes

        /// <summary>
        /// The values are exclusive, not flags: deshadingAndDenoise is its own value, so code
        /// testing for one filter must also compare against the combined one.
        /// </summary>
        internal enum FiltersInUse
        {
            noFilter,
            deshading,
            denoise,
            deshadingAndDenoise,
            cvd
        }

        internal Form1 AppWnd;                   // das Hauptfenster
        internal GenericCam Cam;                 // die Definition der benutzten Kamera
        internal string CamName;                 // der Anzeigename der Kamera
        internal bool isAnalogCam;
        internal string deviceKategorie;         // Sensorfamilie: DM72, DF72, 35CMOS, DF41, pregius, pregius_3, starvis, starvis12, exmor ...
        /// <summary>
        /// Largest sensor width in pixels; 0 means unknown.
        /// </summary>
        internal int frameMaxWidth;
        internal int frameMaxHeight;

        // Teilbild-Verschiebung (ML 20MP)
        internal VCDSwitchProperty DeviceAutoCenter;
        internal VCDRangeProperty DeviceHorizontalShift;
        internal VCDRangeProperty DeviceVerticalShift;

        // Eigenschaften, die der Arbeitsbereich stellt
        internal VCDAbsoluteValueProperty DeviceAbsoluteExposureValue;
        internal VCDRangeProperty DeviceDenoiseValue;
        internal VCDRangeProperty DeviceSharpnessValue;
        internal VCDSwitchProperty DeviceWhiteBalanceAutomationSwitch;

        internal bool monoChromatorActive;
        internal bool sysDialogActive;           // ein Systemdialog (Schrift, Farbe) ist offen

        // Anzeige
        internal UCtransp TopLayer;
        internal PictureBox LiveBild;
        internal bool makeICVisible;
        internal bool dontMakeICVisible;
        internal bool doStart;                   // Live-Video darf gestartet werden (ein Format ist gesetzt)
        internal bool useEng;
        internal int mouse_X_Toplayer;
        internal int mouse_Y_Toplayer;
        internal float myFullScreenZoom;
        internal Size oldSize;
        internal bool TopLayer_MouseDown_atCounting_is_registered;

        // Zustände
        internal bool FreezeFrameActive;
        internal bool ROIFilterActive;
        internal bool detailIsActive;
        internal bool detailFromStackedImage;

        // Frequenzanzeige
        internal System.Windows.Forms.Timer FrameRateCounter;
        private int framesSinceTick;
        private DateTime lastTick = DateTime.Now;

        // Filter
        internal bool DeshadingFilterExists;
        internal bool DeshadingFilterIsActive;
        internal FiltersInUse Filters;
        internal FrameFilter des_FrameFilter;
        internal DeshadeFilter deshadeFilterImpl;

        // Farbsaumkompensation (CVD)
        internal bool save_CVD_Corrected_Image_Without_Border;
        /// <summary>
        /// True only while manageCVDImage shows a corrected still; resetCVDImage and showing the
        /// original clear it, and prepareForSaving crops only while it is true.
        /// </summary>
        internal bool still_Image_Is_CVD_Corrected;
        /// <summary>
        /// Size and position of the border-free part of the corrected still, in image pixels,
        /// written by manageCVDImage and read by prepareForSaving.
        /// </summary>
        internal Size sizeCVDImage;
        internal Point startPointCVDImage;

        private bool antialiasDisplay;            // LiveBild statt der direkten Anzeige
        /// <summary>
        /// Buffer index of the last frame drawn into LiveBild; -1 means none, so the next frame is
        /// always drawn.
        /// </summary>
        private int lastAntialiasFrame = -1;
        /// <summary>
        /// Reused target of the bicubic rescale, recreated only when the display size changes and
        /// disposed in Dispose.
        /// </summary>
        private Bitmap antialiasBitmap;

        #endregion // Attributes

        #region Gerät

        /// <summary>
        /// Name des offenen Geräts; beim Wechsel werden die zwischengespeicherten Eigenschaften des
        /// alten Geräts verworfen.
        /// </summary>
        public new string Device
        {
            get { return base.Device; }
            set
            {
                // Clearing the cached properties makes initCamValues fall back to fresh lookups
                // until getInterfaces fills them again for the new device.
                base.Device = value;
                DeviceAutoCenter = null;
                DeviceHorizontalShift = null;
                DeviceVerticalShift = null;
                DeviceAbsoluteExposureValue = null;
                DeviceDenoiseValue = null;
                DeviceSharpnessValue = null;
                DeviceWhiteBalanceAutomationSwitch = null;
            }
        }

        /// <summary>
        /// Bestimmt die Sensorfamilie des offenen Geräts, nach der Formatlisten und -umsetzung gewählt werden.
        /// </summary>
        internal void setKategorie()
        {
            // A null device name becomes empty and falls through to the category "other".
            string dev = Device ?? "";
            // A trailing " 1" is cut off (the last two characters), so such a name maps to the
            // same category as the name without it.
            if (dev.EndsWith(" 1"))
                dev = dev.Remove(dev.Length - 2);
            // Several device names share one category; any name not listed yields "other".
            switch (dev)
            {
                case "DMx 72AUC02":
                    deviceKategorie = "DM72";
                    break;
                case "DFK 72AUC02":
                case "A UCC2 QSX F":
                    deviceKategorie = "DF72";
                    break;
                case "USB29 QXC F":
                case "DFK 23UP031":
                case "USB39 UR0521 F":
                    deviceKategorie = "35CMOS";
                    break;
                case "DFx 41AU02":
                case "DFK 41AU02":
                    deviceKategorie = "DF41";
                    break;
                case "DFx 51AU02":
                case "DFK 51AU02":
                    deviceKategorie = "DF51";
                    break;
                case "DFK 23G274":
                    deviceKategorie = "CCD";
                    break;
                case "USB39 UX264 F":
                    deviceKategorie = "pregius";
                    break;
                case "USB39 UX265 F":
                case "USB39 UX265 M":
                    deviceKategorie = "pregius_3";
                    break;
                case "USB39 UX178 F":
                    deviceKategorie = "starvis";
                    break;
                case "USB39 UX226 F":
                    deviceKategorie = "starvis12";
                    break;
                case "USB39 X183 F":
                    deviceKategorie = "exmor";
                    break;
                default:
                    deviceKategorie = "other";
                    break;
            }

            // die größte Bildfläche des Sensors
            int w, h;
            // sensorSize scans the device's formats; with no formats both values stay 0 and the
            // maxima are left as they were.
            sensorSize(out w, out h);
            // Only a maximum that is still 0 is filled, so a value set earlier keeps priority over
            // the sensor size.
            if (w > 0 && frameMaxWidth == 0)
                frameMaxWidth = w;
            if (h > 0 && frameMaxHeight == 0)
                frameMaxHeight = h;
        }

        /// <summary>Seriennummer des offenen Geräts ("" ohne Gerät).</summary>
        internal string serialNumber()
        {
            // Without an open device there is nothing to ask, so an empty string is returned.
            if (DeviceCurrent == null)
                return "";
            string sn;
            DeviceCurrent.GetSerialNumber(out sn);
            // A null serial number also becomes empty, so callers always get a string.
            return sn ?? "";
        }

        /// <summary>Binning des gesetzten Videoformats (1 ohne Binning).</summary>
        internal int getBinning()
        {
            // VideoFormat is the current format's name; its text alone decides the binning.
            return formatBinning(VideoFormat);
        }

        internal static int formatBinning(string format)
        {
            // A null or empty name means no binning.
            if (string.IsNullOrEmpty(format))
                return 1;
            // "Binning" takes precedence; "Skipping" is searched only when "Binning" is absent,
            // both ignoring case.
            int i = format.IndexOf("Binning", StringComparison.OrdinalIgnoreCase);
            if (i < 0)
                i = format.IndexOf("Skipping", StringComparison.OrdinalIgnoreCase);
            if (i < 0)
                return 1;
            // Only the text from the keyword on is read, with trailing ']' and spaces removed, so
            // digits of the resolution before it are never taken.
            string rest = format.Substring(i).TrimEnd(']', ' ');
            int n = 0;
            // Leading non-digits are skipped, then digits are gathered until the first non-digit
            // after them; "Binning 2x" gives 2, "Binning 4x" gives 4.
            foreach (char c in rest)
            {
                if (char.IsDigit(c))
                    n = n * 10 + (c - '0');
                else if (n > 0)
                    break;
            }
            // A keyword followed by no digits yields 1.
            return n > 0 ? n : 1;
        }

        /// <summary>Größe des Sensors: die größte Fläche, die eines der Formate liest.</summary>
        internal void sensorSize(out int width, out int height)
        {
            // Starting at 0 means a device without formats reports 0x0.
            width = 0;
            height = 0;
            foreach (TIS.Imaging.VideoFormat vf in VideoFormats)
            {
                // Each format's size is multiplied by its binning to get the area it reads on the
                // sensor: 640x480 with "Binning 4x" counts as 2560x1920.
                int bin = formatBinning((string)vf);
                // Width and height are maximised separately, so the result may combine the width
                // of one format with the height of another.
                width = Math.Max(width, vf.Width * bin);
                height = Math.Max(height, vf.Height * bin);
            }
        }

        /// <summary>
        /// The as cast yields null instead of throwing when the found interface is not a switch;
        /// callers test the result for null.
        /// </summary>
        internal VCDSwitchProperty findSwitch(string item, string element)
        {
            return VCDPropertyItems.FindInterface(item, element, VCDIDs.VCDInterface_Switch) as VCDSwitchProperty;
        }

        internal VCDRangeProperty findRange(string item, string element)
        {
            return VCDPropertyItems.FindInterface(item, element, VCDIDs.VCDInterface_Range) as VCDRangeProperty;
        }

        internal VCDAbsoluteValueProperty findAbsolute(string item, string element)
        {
            return VCDPropertyItems.FindInterface(item, element, VCDIDs.VCDInterface_AbsoluteValue) as VCDAbsoluteValueProperty;
        }

        /// <summary>
        /// Holt die Eigenschaften des Geräts, die der Arbeitsbereich direkt stellt.
        /// </summary>
        internal void getInterfaces()
        {
            // Any of these may be null when the device lacks the property; initCamValues falls
            // back to its own lookup where it uses them.
            DeviceAbsoluteExposureValue = findAbsolute(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Value);
            DeviceDenoiseValue = findRange(VCDIDs.VCDID_Denoise, VCDIDs.VCDElement_Value);
            DeviceSharpnessValue = findRange(VCDIDs.VCDID_Sharpness, VCDIDs.VCDElement_Value);
            DeviceWhiteBalanceAutomationSwitch = findSwitch(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto);
            // The three partial-scan properties move the image detail on the sensor: automatic
            // centring and explicit X and Y offsets.
            DeviceAutoCenter = findSwitch(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanAutoCenter);
            DeviceHorizontalShift = findRange(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetX);
            DeviceVerticalShift = findRange(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetY);
        }

        /// <summary>
        /// Stellt die Regler des Arbeitsbereichs auf Bereich und Wert der Geräteeigenschaften. Die
        /// Regler werden gesetzt, ohne ihre Ereignisse auszulösen, so dass nichts an die Kamera
        /// zurückgeschrieben wird.
        /// </summary>
        internal void initCamValues(Form1 f)
        {
            // Without a form or a valid device nothing is changed.
            if (f == null || !DeviceValid)
                return;

            // Belichtung (Sekunden; Regler: 2.036^(Wert/5))
            try
            {
                // The cached property is preferred, with a fresh lookup when the Device setter
                // cleared it or getInterfaces hasn't run yet.
                VCDAbsoluteValueProperty exp = DeviceAbsoluteExposureValue ?? findAbsolute(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Value);
                if (exp != null)
                {
                    decimal v = (decimal)exp.Value;
                    // The lower bound is the larger of the box's and the device's minimum; the
                    // value is then clamped into min..box maximum, so a device value of 0.00005
                    // with minima 0.0001 and 0.0002 becomes 0.0002.
                    decimal min = Math.Max(f.nudBelichtung.Minimum, (decimal)exp.RangeMin);
                    v = Math.Max(min, Math.Min(f.nudBelichtung.Maximum, v));
                    setNud(f.nudBelichtung, v);
                    // LastValue takes the value actually shown after setNud's own clamping.
                    f.nudBelichtung.LastValue = f.nudBelichtung.Value;
                    // The trackbar position is 5 times the base-2.036 logarithm of the seconds,
                    // truncated toward zero: 1 s gives 0, 2.036 s gives 5, about 0.49 s gives -5.
                    int t = (int)(Math.Log((double)f.nudBelichtung.Value, 2.036D) * 5.0D);
                    setTrackbar(f.tbrBelichtung, t);
                }
                VCDSwitchProperty expAuto = findSwitch(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Auto);
                if (expAuto != null)
                    setCheck(f.cbxBelichtungsautomatik, expAuto.Switch);
                // Helligkeitsziel und längste Zeit der Automatik
                VCDRangeProperty expRef = findRange(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoReference);
                if (expRef != null)
                {
                    // The automatic reference is written unchanged to both the box and the
                    // trackbar; each helper clamps it into its own range.
                    setNud(f.nudBelichtungsautomatik, expRef.Value);
                    setTrackbar(f.tbrBelichtungsauto, expRef.Value);
                }
                VCDAbsoluteValueProperty expMax = findAbsolute(VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoMaxValue);
                // The longest automatic exposure has only a numeric box, no trackbar.
                if (expMax != null)
                    setNud(f.nudAutoMax, (decimal)expMax.Value);
            }
            catch
            {
            }

            // Verstärkung, Helligkeit (Schwarzwert), Gamma, Farbton, Sättigung, Schärfe, Rauschfilter
            initRange(f.tbrVerstaerkung, findRange(VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Value), false);
            initRange(f.tbrGamma, findRange(VCDIDs.VCDID_Gamma, VCDIDs.VCDElement_Value), false);
            initRange(f.tbrFarbton, findRange(VCDIDs.VCDID_Hue, VCDIDs.VCDElement_Value), false);
            // The _dfk41 trackbars are set from the same properties as their counterparts, so both
            // sets show the device's values.
            initRange(f.tbrSaettigung_dfk41, findRange(VCDIDs.VCDID_Saturation, VCDIDs.VCDElement_Value), false);
            initRange(f.tbrFarbton_dfk41, findRange(VCDIDs.VCDID_Hue, VCDIDs.VCDElement_Value), false);
            initRange(f.tbrSchaerfe, DeviceSharpnessValue ?? findRange(VCDIDs.VCDID_Sharpness, VCDIDs.VCDElement_Value), false);
            initRange(f.tbrDenoise, DeviceDenoiseValue ?? findRange(VCDIDs.VCDID_Denoise, VCDIDs.VCDElement_Value), false);
            try
            {
                // Labels follow the trackbars only for properties held in the cache; gamma is
                // shown as value/100 with two decimals, 120 as 1.20, using the current culture's
                // separator.
                if (DeviceSharpnessValue != null)
                    f.lbl_sharpness.Text = f.tbrSchaerfe.Value.ToString();
                if (DeviceDenoiseValue != null)
                    f.lbl_Den.Text = f.tbrDenoise.Value.ToString();
                f.lblGamma.Text = (f.tbrGamma.Value / 100.0).ToString("0.00");
            }
            catch
            {
            }

            // Weißabgleich
            VCDRangeProperty red = findRange(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed);
            VCDRangeProperty green = findRange(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceGreen);
            VCDRangeProperty blue = findRange(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceBlue);
            initRange(f.TbrWb_rot, red, false);
            initRange(f.tbrWb_gruen, green, false);
            initRange(f.tbrWb_blau, blue, false);
            initRange(f.tbrWb_rot_dfk41, red, false);
            initRange(f.tbrWb_blau_dfk41, blue, false);
            try
            {
                // The main set's manual trackbars are disabled while automatic white balance is on
                // and enabled while it is off; the _dfk41 trackbars keep their state.
                VCDSwitchProperty wbAuto = DeviceWhiteBalanceAutomationSwitch ?? findSwitch(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto);
                if (wbAuto != null)
                {
                    setCheck(f.cbxAuto_white_balance, wbAuto.Switch);
                    f.tbrWb_blau.Enabled = !wbAuto.Switch;
                    f.tbrWb_gruen.Enabled = !wbAuto.Switch;
                    f.TbrWb_rot.Enabled = !wbAuto.Switch;
                }
            }
            catch
            {
            }
        }

        /// <summary>Setzt Bereich und Wert eines Reglers, ohne dessen Ereignisse auszulösen.</summary>
        private static void initRange(TrackBar tb, VCDRangeProperty p, bool keepRange)
        {
            // A null trackbar or property leaves everything unchanged.
            if (tb == null || p == null)
                return;
            try
            {
                // With keepRange true, or a device range of a single value, only the position is
                // updated.
                if (!keepRange && p.RangeMax > p.RangeMin)
                {
                    int v = tb.Value;
                    // Minimum is first only lowered, then Maximum and the exact Minimum are set;
                    // since the first step keeps Minimum at or below the device minimum, Minimum
                    // never passes Maximum on the way. For example, 50..100 with device 0..30 goes
                    // 0..100, 0..30, 0..30.
                    tb.Minimum = Math.Min(p.RangeMin, tb.Minimum);
                    tb.Maximum = p.RangeMax;
                    tb.Minimum = p.RangeMin;
                }
                // setTrackbar clamps the device value into the possibly new range; the catch
                // swallows errors raised while reading the property.
                setTrackbar(tb, p.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// TrackBar.Value throws outside Minimum..Maximum, hence the clamp; the value is assigned
        /// only when it differs, so an unchanged value raises no ValueChanged.
        /// </summary>
        private static void setTrackbar(TrackBar tb, int value)
        {
            value = Math.Max(tb.Minimum, Math.Min(tb.Maximum, value));
            if (tb.Value != value)
                tb.Value = value;
        }

        /// <summary>
        /// NumericUpDown.Value also throws outside its range, so the value is clamped first: 500
        /// into 0..100 becomes 100.
        /// </summary>
        private static void setNud(NumericUpDown nud, decimal value)
        {
            value = Math.Max(nud.Minimum, Math.Min(nud.Maximum, value));
            if (nud.Value != value)
                nud.Value = value;
        }

        /// <summary>
        /// Only a real change is assigned, so CheckedChanged fires only when the state differs.
        /// </summary>
        private static void setCheck(CheckBox cb, bool value)
        {
            if (cb.Checked != value)
                cb.Checked = value;
        }

        #endregion // Gerät

        #region Live

        /// <summary>
        /// Startet das Live-Video (falls es nicht schon läuft) und den Frequenzzähler.
        /// </summary>
        internal void ICLiveStart(bool countFrames)
        {
            // Without a valid device neither the video nor the timer starts.
            if (!DeviceValid)
                return;
            // When video already runs, a call only restarts the counting.
            if (!LiveVideoRunning)
                LiveStart();
            if (countFrames)
            {
                // Count and reference time are reset before enabling, so the first tick's rate
                // covers only frames from now on, not those counted while the timer was off.
                framesSinceTick = 0;
                lastTick = DateTime.Now;
                FrameRateCounter.Enabled = true;
            }
        }

        /// <summary>
        /// Hält das Live-Video an.
        /// </summary>
        internal void ICLiveStop()
        {
            // The timer is stopped even when video wasn't running.
            if (LiveVideoRunning)
                LiveStop();
            FrameRateCounter.Enabled = false;
        }

        /// <summary>
        /// Runs for every ImageAvailable; countFrameRate reads and resets the count on each timer
        /// tick.
        /// </summary>
        private void countFrames(object sender, ImageAvailableEventArgs e)
        {
            framesSinceTick++;
        }

        /// <summary>
        /// Zeigt die Bildfrequenz in der Statusleiste (Tick von FrameRateCounter).
        /// </summary>
        internal void countFrameRate(object sender, EventArgs e)
        {
            // The rate uses the measured time since the last tick, not the nominal 1000 ms: 31
            // frames in 1.03 s show as about 30.1.
            DateTime now = DateTime.Now;
            double seconds = (now - lastTick).TotalSeconds;
            int frames = framesSinceTick;
            // Count and time are reset before the early returns, so every tick starts a fresh
            // interval.
            framesSinceTick = 0;
            lastTick = now;
            // Without a main window, or if no time has passed, nothing is shown, which avoids an
            // infinite or negative rate.
            if (AppWnd == null || seconds <= 0)
                return;
            if (!LiveVideoRunning)
            {
                // With live video stopped the label is cleared instead of showing a rate.
                AppWnd.tSpLabelFrequenz.Text = "";
                return;
            }
            AppWnd.tSpLabelFrequenz.Text = AppWnd.showFrameRate(frames / seconds);
        }

        /// <summary>
        /// Legt die Ebene über das Bild: Größe des Bildes, zuoberst, mit Kontextmenü (sofern das
        /// Hauptfenster es gerade erlaubt).
        /// </summary>
        internal void initTopLayer()
        {
            // Without a layer there is nothing to set up.
            if (TopLayer == null)
                return;
            // The layer is added back if it has another parent or none, so it can again cover this
            // control.
            if (TopLayer.Parent != this)
                Controls.Add(TopLayer);
            TopLayer.IC = this;
            TopLayer.Location = new Point(0, 0);
            // The size is set explicitly in addition to docking; BringToFront puts the layer above
            // any other child.
            TopLayer.Size = ClientSize;
            TopLayer.Visible = true;
            TopLayer.BringToFront();
            // The menu is attached only when none is set; if the main window forbids it now, a
            // later call can still attach it.
            if (TopLayer.ContextMenuStrip == null && (AppWnd == null || AppWnd.activateContextOfToplayer))
                TopLayer.ContextMenuStrip = TopLayer.ctxtFormTransparent;
            TopLayer.Invalidate();
        }

        /// <summary>
        /// Schaltet zwischen der direkten Anzeige (false) und der geglätteten Anzeige über LiveBild
        /// (true) um.
        /// </summary>
        internal void toggleDisplay(bool useLiveBild)
        {
            // The library's own LiveDisplay is switched off while LiveBild is used, so only one of
            // the two shows the image.
            antialiasDisplay = useLiveBild;
            LiveDisplay = !useLiveBild;
            LiveBild.Visible = useLiveBild;
            // Leaving the smoothed display drops LiveBild's image reference; antialiasBitmap
            // itself is kept for reuse.
            if (!useLiveBild)
                LiveBild.Image = null;
            // Resetting to -1 lets the very next frame be drawn, even if it has the same buffer
            // index as the last one drawn.
            lastAntialiasFrame = -1;
            if (TopLayer != null)
                TopLayer.Invalidate();
        }

        /// <summary>
        /// ImageAvailable bei geglätteter Anzeige: das Bild wird mit bikubischer Interpolation auf
        /// die Anzeigegröße gebracht und in LiveBild gezeigt.
        /// </summary>
        internal void myImageAvailable(object sender, ImageAvailableEventArgs e)
        {
            // im Standbild liefert der Freeze-Filter immer dasselbe Bild
            if (!antialiasDisplay || LivePause)
                return;
            // doppelt angemeldet (Antialias-Blocker): jedes Bild nur einmal
            if (e.bufferIndex == lastAntialiasFrame)
                return;
            // The index is recorded before the null and size checks, so a frame skipped for those
            // reasons is not tried again.
            lastAntialiasFrame = e.bufferIndex;
            ImageBuffer buffer = e.ImageBuffer;
            if (buffer == null)
                return;
            // LiveDisplaySize is the size at which the image is shown; a zero or negative size
            // skips the frame.
            Size s = LiveDisplaySize;
            if (s.Width <= 0 || s.Height <= 0)
                return;
            // The frame bitmap is disposed once scaled; only antialiasBitmap outlives the handler.
            using (Bitmap frame = buffer.Bitmap)
            {
                // The target is reallocated only when the display size changes; LiveBild.Image is
                // cleared first so it never holds a disposed bitmap.
                if (antialiasBitmap == null || antialiasBitmap.Size != s)
                {
                    LiveBild.Image = null;
                    if (antialiasBitmap != null)
                        antialiasBitmap.Dispose();
                    antialiasBitmap = new Bitmap(s.Width, s.Height, PixelFormat.Format32bppRgb);
                }
                using (Graphics g = Graphics.FromImage(antialiasBitmap))
                {
                    // Bicubic interpolation with high-quality pixel offset gives the smoothed
                    // image; DrawImage stretches the whole frame to the target rectangle.
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                    g.DrawImage(frame, new Rectangle(0, 0, s.Width, s.Height));
                }
            }
            // The same bitmap object is assigned on each frame; OnPaint draws it at
            // LiveDisplayPosition and the layer is repainted on top.
            LiveBild.Image = antialiasBitmap;
            if (TopLayer != null)
                TopLayer.Invalidate();
        }

        /// <summary>
        /// Die Ebene folgt der Größe des Steuerelements.
        /// </summary>
        internal void myImagingControl_Resize(object sender, EventArgs e)
        {
            if (TopLayer == null)
                return;
            // The size is assigned only when it differs, but the layer is invalidated in every
            // case.
            if (TopLayer.Size != ClientSize)
                TopLayer.Size = ClientSize;
            TopLayer.Invalidate();
        }

        /// <summary>
        /// The background is left unpainted whenever the layer covers the whole control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Deckt die Ebene das ganze Steuerelement, zeichnet sie das Bild durch; hier genügt es,
            // sie neu zeichnen zu lassen.
            if (coveredByTopLayer())
                return;
            base.OnPaintBackground(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // When the layer covers everything, this control draws nothing itself and only asks
            // the layer to repaint.
            if (coveredByTopLayer())
            {
                TopLayer.Invalidate();
                return;
            }
            // Otherwise the library paints first, then the smoothed frame is drawn unscaled at the
            // display position, as antialiasBitmap already has the display size.
            base.OnPaint(e);
            if (antialiasDisplay && LiveBild.Image != null)
            {
                e.Graphics.DrawImageUnscaled(LiveBild.Image, LiveDisplayPosition);
            }
        }

        private bool coveredByTopLayer()
        {
            // All five must hold: the layer exists, is this control's child, is visible, is not in
            // its isPaintingThrough mode, and its bounds contain the whole client area; a smaller
            // layer leaves painting to this control.
            return TopLayer != null && TopLayer.Parent == this && TopLayer.Visible && !TopLayer.isPaintingThrough
                && TopLayer.Bounds.Contains(ClientRectangle);
        }

        #endregion // Live

        #region Speichern

        /// <summary>
        /// Speichert ein Bild als JPEG: in voller Größe, halber Größe oder der Anzeigegröße; ein
        /// CVD-korrigiertes Standbild ohne seinen grauen Rand.
        /// </summary>
        internal void saveImageAsJpg(Bitmap bmp, string fileName, int quality, imageSize mode)
        {
            // prepareForSaving returns a new bitmap, disposed here; the caller's bmp is not
            // disposed.
            using (Bitmap outBmp = prepareForSaving(bmp, mode))
            {
                ImageCodecInfo jpg = null;
                // The JPEG encoder is found by its format GUID; if several match, the last one
                // wins.
                foreach (ImageCodecInfo c in ImageCodecInfo.GetImageEncoders())
                    if (c.FormatID == ImageFormat.Jpeg.Guid)
                        jpg = c;
                // FileMode.Create overwrites an existing file.
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    // Without a matching encoder the image is saved with the default JPEG
                    // settings.
                    if (jpg == null)
                    {
                        outBmp.Save(fs, ImageFormat.Jpeg);
                    }
                    else
                    {
                        using (EncoderParameters ep = new EncoderParameters(1))
                        {
                            // The quality is clamped to 0..100 and passed as long, the type the
                            // Quality parameter takes: 120 becomes 100.
                            ep.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
                            outBmp.Save(fs, jpg, ep);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Speichert ein Bild als Bitmap in halber Größe (half) bzw. in der Anzeigegröße.
        /// </summary>
        internal void saveImageAsBitmap(Bitmap bmp, string fileName, bool half)
        {
            // This method never saves at full size: half false means display size.
            using (Bitmap outBmp = prepareForSaving(bmp, half ? imageSize.isHalf : imageSize.isDisplay))
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                outBmp.Save(fs, ImageFormat.Bmp);
            }
        }

        private Bitmap prepareForSaving(Bitmap bmp, imageSize mode)
        {
            Bitmap src = bmp;
            bool ownSrc = false;
            // Cropping applies only to a frozen, CVD-corrected still with the border-free option
            // set and a non-empty inner size.
            if (FreezeFrameActive && still_Image_Is_CVD_Corrected && save_CVD_Corrected_Image_Without_Border
                && sizeCVDImage.Width > 0 && sizeCVDImage.Height > 0)
            {
                // Intersecting with the image keeps the crop inside bmp: an inner rectangle (10,
                // 8, 2572, 1928) on a 2592x1944 image stays as it is.
                Rectangle r = Rectangle.Intersect(new Rectangle(startPointCVDImage, sizeCVDImage), new Rectangle(0, 0, bmp.Width, bmp.Height));
                if (r.Width > 0 && r.Height > 0)
                {
                    // Clone makes a bitmap owned here; ownSrc marks it for disposal below, while
                    // the caller's bmp is never disposed.
                    src = bmp.Clone(r, bmp.PixelFormat);
                    ownSrc = true;
                }
            }

            Size target;
            switch (mode)
            {
                case imageSize.isHalf:
                    // Integer division with at least one pixel: 2592x1944 gives 1296x972, and 1x1
                    // stays 1x1.
                    target = new Size(Math.Max(1, src.Width / 2), Math.Max(1, src.Height / 2));
                    break;
                case imageSize.isDisplay:
                    // A zero or negative zoom counts as 1; otherwise the size is scaled and
                    // truncated: 2592x1944 at 0.5 gives 1296x972.
                    float z = LiveDisplayZoomFactor > 0 ? LiveDisplayZoomFactor : 1f;
                    target = new Size(Math.Max(1, (int)(src.Width * z)), Math.Max(1, (int)(src.Height * z)));
                    break;
                default:
                    target = src.Size;
                    break;
            }

            // The result is always 24-bit RGB, dropping any alpha, and is owned by the caller.
            Bitmap result = new Bitmap(target.Width, target.Height, PixelFormat.Format24bppRgb);
            using (Graphics g = Graphics.FromImage(result))
            {
                // At unchanged size nearest-neighbour copies pixels one to one; any scaling uses
                // bicubic interpolation.
                g.InterpolationMode = target == src.Size ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.DrawImage(src, new Rectangle(0, 0, target.Width, target.Height));
            }
            if (ownSrc)
                src.Dispose();
            return result;
        }

        #endregion // Speichern

        #region CVD

        /// <summary>
        /// Owned here: taken once from stillImage and disposed only by resetCVDImage, so every
        /// correction starts from this same image.
        /// </summary>
        private Bitmap cvdOriginal;              // das Standbild vor der Farbsaumkompensation

        /// <summary>
        /// Farbsaumkompensation des Bildes: Rot- und Blaukanal werden um die Bildmitte skaliert
        /// (red, blue) und verschoben (horiz, verti).
        /// Korrigiert wird das Standbild (freeze: das Bild wird dafür eingefroren), jedes Mal
        /// ausgehend vom unkorrigierten Standbild; activate false zeigt dieses wieder. Wo Rot- oder
        /// Blaukanal keine Vorlage haben, bleibt ein grauer Rand; startPointCVDImage und
        /// sizeCVDImage geben das Bild ohne ihn an (saveWithoutBorder: so wird es gespeichert).
        /// </summary>
        internal void manageCVDImage(bool activate, double red, double blue, int horiz, int verti, bool saveWithoutBorder, bool freeze)
        {
            if (!DeviceValid)
                return;
            // Freezing is requested from the main window only when asked for and not yet frozen;
            // without a main window nothing freezes.
            if (freeze && !FreezeFrameActive && AppWnd != null)
                AppWnd.ManageImageFreezing(true, false, true, false, false);
            // Correction works only on a still; if no freeze is active, nothing happens.
            if (!FreezeFrameActive)
                return;
            // The uncorrected still is captured once and reused, so repeated slider changes don't
            // stack corrections.
            if (cvdOriginal == null)
                cvdOriginal = stillImage();
            if (cvdOriginal == null)
                return;
            save_CVD_Corrected_Image_Without_Border = saveWithoutBorder;
            // Neutral parameters (scales 1, shifts 0) count as off and show the original; red
            // 1.002 or horiz 1 alone is enough to correct.
            if (activate && !(red == 1 && blue == 1 && horiz == 0 && verti == 0))
            {
                Rectangle inner;
                // The corrected bitmap is used by showStill for a single snap and disposed right
                // after it.
                using (Bitmap corrected = correctCVD(cvdOriginal, red, blue, horiz, verti, out inner))
                    showStill(corrected);
                // The border-free rectangle is stored for prepareForSaving.
                startPointCVDImage = inner.Location;
                sizeCVDImage = inner.Size;
                still_Image_Is_CVD_Corrected = true;
            }
            else
            {
                showStill(cvdOriginal);
                still_Image_Is_CVD_Corrected = false;
            }
        }

        /// <summary>
        /// Das Standbild wird freigegeben (Livebild) oder durch ein anderes ersetzt: es gibt keine
        /// Farbsaumkompensation mehr.
        /// </summary>
        internal void resetCVDImage()
        {
            // Needed whenever the still is released or replaced; otherwise the next manageCVDImage
            // would correct the old image.
            if (cvdOriginal != null)
                cvdOriginal.Dispose();
            cvdOriginal = null;
            still_Image_Is_CVD_Corrected = false;
        }

        /// <summary>
        /// Rot- und Blaukanal skaliert (um die Bildmitte) und verschoben gegen Grün; inner ist der
        /// Teil, in dem beide Kanäle eine Vorlage haben, außerhalb ist das Bild grau.
        /// </summary>
        internal static unsafe Bitmap correctCVD(Bitmap src, double red, double blue, int horiz, int verti, out Rectangle inner)
        {
            // The centre lies at (w-1)/2: for w = 2592, cx = 1295.5, between the two middle
            // columns.
            int w = src.Width, h = src.Height;
            double cx = (w - 1) / 2.0, cy = (h - 1) / 2.0;
            // Zielpunkt p hat seine Vorlage bei c + (p - shift - c) / scale
            int x0 = (int)Math.Ceiling(Math.Max(0, Math.Max(cx + horiz - cx * red, cx + horiz - cx * blue)));
            // Likewise x1 is the last column whose sources both lie at or left of w-1; taking the
            // min and max over red and blue picks the stricter channel.
            int x1 = (int)Math.Floor(Math.Min(w - 1, Math.Min(cx + horiz + (w - 1 - cx) * red, cx + horiz + (w - 1 - cx) * blue)));
            // Rows are bounded the same way with cy and verti.
            int y0 = (int)Math.Ceiling(Math.Max(0, Math.Max(cy + verti - cy * red, cy + verti - cy * blue)));
            int y1 = (int)Math.Floor(Math.Min(h - 1, Math.Min(cy + verti + (h - 1 - cy) * red, cy + verti + (h - 1 - cy) * blue)));
            // If shifts or shrinking leave no overlap, inner is empty and every pixel comes out
            // grey.
            inner = x1 >= x0 && y1 >= y0 ? new Rectangle(x0, y0, x1 - x0 + 1, y1 - y0 + 1) : Rectangle.Empty;

            // Both bitmaps are locked as 24-bit pixels whatever src's own format, so in memory
            // byte 0 is blue, 1 green and 2 red.
            Bitmap result = new Bitmap(w, h, PixelFormat.Format24bppRgb);
            BitmapData sd = src.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            BitmapData dd = result.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
            try
            {
                byte* s0 = (byte*)sd.Scan0;
                byte* d0 = (byte*)dd.Scan0;
                for (int y = 0; y < h; y++)
                {
                    // Rows are addressed through Stride, which can include padding beyond w*3
                    // bytes; long arithmetic keeps large offsets from overflowing int.
                    byte* srow = s0 + (long)y * sd.Stride;
                    byte* d = d0 + (long)y * dd.Stride;
                    bool rowInside = y >= y0 && y <= y1;
                    // The source rows for red and blue depend only on y, so they are computed once
                    // per row.
                    double ryR = cy + (y - verti - cy) / red;
                    double ryB = cy + (y - verti - cy) / blue;
                    for (int x = 0; x < w; x++, d += 3)
                    {
                        if (!rowInside || x < x0 || x > x1)
                        {
                            // Outside inner every channel is mid-grey 128.
                            d[0] = d[1] = d[2] = 128;
                            continue;
                        }
                        // Blue and red are read bilinearly at their inverse-mapped positions,
                        // while green is copied from the same pixel and so stays the reference.
                        d[0] = sample(s0, sd.Stride, w, h, cx + (x - horiz - cx) / blue, ryB, 0);
                        d[1] = srow[x * 3 + 1];
                        d[2] = sample(s0, sd.Stride, w, h, cx + (x - horiz - cx) / red, ryR, 2);
                    }
                }
            }
            finally
            {
                // Both bitmaps are unlocked even if sampling throws.
                src.UnlockBits(sd);
                result.UnlockBits(dd);
            }
            return result;
        }

        /// <summary>Bilinear gelesener Wert eines Kanals (0 blau, 2 rot) an einer Stelle des Bildes.</summary>
        private static unsafe byte sample(byte* s0, int stride, int w, int h, double x, double y, int channel)
        {
            // Coordinates are clamped to the image, so positions just outside read the edge
            // pixels.
            x = Math.Max(0, Math.Min(w - 1, x));
            y = Math.Max(0, Math.Min(h - 1, y));
            // The base cell is kept at most at w-2, h-2 so its right and lower neighbours exist;
            // at x = w-1 this gives xi = w-2 and fx = 1, reading exactly the last column.
            int xi = Math.Min(w - 2, (int)x), yi = Math.Min(h - 2, (int)y);
            if (xi < 0) xi = 0;
            if (yi < 0) yi = 0;
            double fx = Math.Min(1, x - xi), fy = Math.Min(1, y - yi);
            byte* p = s0 + (long)yi * stride + xi * 3 + channel;
            // For an image one pixel wide or high the neighbour step is 0, so the same pixel is
            // read twice.
            int xs = w > 1 ? 3 : 0;
            int ys = h > 1 ? stride : 0;
            // Values are blended along x on the upper and lower rows, then along y; adding 0.5
            // before the byte cast rounds to nearest, so 100.6 becomes 101.
            double top = p[0] + (p[xs] - p[0]) * fx;
            double bottom = p[ys] + (p[ys + xs] - p[ys]) * fx;
            return (byte)(top + (bottom - top) * fy + 0.5);
        }

        /// <summary>
        /// Das angezeigte Bild (das zuletzt geholte) als neue Bitmap; das Live-Video wird dafür
        /// angehalten, so dass es stehen bleibt.
        /// </summary>
        internal Bitmap stillImage()
        {
            // Live video and rate counting stop, so the active buffer no longer changes.
            ICLiveStop();
            // LiveCaptureContinuous is true only while the buffer is read and is restored in
            // finally, even if reading throws.
            bool continuous = LiveCaptureContinuous;
            LiveCaptureContinuous = true;
            try
            {
                ImageBuffer b = ImageActiveBuffer;
                // Returns null without an active buffer; otherwise the caller keeps the bitmap, as
                // manageCVDImage does with cvdOriginal.
                return b == null ? null : b.Bitmap;
            }
            finally
            {
                LiveCaptureContinuous = continuous;
            }
        }

        /// <summary>
        /// Zeigt ein berechnetes Bild als Standbild: ein Bild wird durch einen Filter geholt, der
        /// das Kamerabild durch dieses ersetzt (bei angehaltenem Live-Video).
        /// </summary>
        internal void showStill(Bitmap picture)
        {
            // Live video is stopped first; the filter then replaces the camera frame with picture
            // for exactly one snap.
            ICLiveStop();
            FrameFilter still = FrameFilterCreate(new StillImageFilter(picture));
            DeviceFrameFilters.Add(still);
            try
            {
                MemorySnapImage();
            }
            finally
            {
                // The filter is removed even if the snap fails, so later frames come from the
                // camera again.
                DeviceFrameFilters.Remove(still);
            }
            // Invalidate(true) also repaints the child controls, the layer among them.
            Invalidate(true);
        }

        #endregion // CVD

        /// <summary>
        /// Releases the timer and the reused scaling target before the library control disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (FrameRateCounter != null)
                    FrameRateCounter.Dispose();
                if (antialiasBitmap != null)
                    antialiasBitmap.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
