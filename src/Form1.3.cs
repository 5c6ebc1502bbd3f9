/*
 * Connects the camera chosen in cbxKamera to icImagingControl1, fills the format and frame-rate
 * combos for it, and resets the display when the format changes. initCam takes one of two paths: a
 * CameraDef from Cameras (analog, with norm and input channel) or a device string looked up in
 * IEEECams. It then lists formats by deviceKategorie, rebuilds the frame rates and reselects the
 * saved format. A format change runs comboBoxFormat_SelectedIndexChanged, then handleIndex, then
 * manageSelectedIndex, which removes filters, drawings and the ROI before rebuilding the frame
 * rates. The boost pair stores the current image settings in boostValues, zeroes them, and later
 * restores them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging;
using System.Resources;
using System.Collections.Generic;


namespace menu
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Binds the control to the entry selected in cbxKamera. Every path below needs a selected
        /// item, because SelectedItem.ToString() is called with no null check.
        /// </summary>
        private void initCam()
        {
            this.icImagingControl1.AppWnd = this;

            try
            {
                // Releases the device from UsedDevices before the new one is added at the end of
                // either branch. Any exception from the removal is swallowed so setup goes on.
                this.UsedDevices.Remove(this.icImagingControl1.Device);
            }
            catch
            {
            }

            // A name listed in Cameras takes the analog path. The cast on the next line indexes
            // Cameras by the combo's SelectedIndex, so it relies on each such entry sitting at the
            // same position in both lists.
            if (this.Cameras.Contains(this.cbxKamera.SelectedItem.ToString()))
            {
                CameraDef myCam = (CameraDef)this.Cameras[this.cbxKamera.SelectedIndex];

                // Live video is stopped before Device, VideoNorm and InputChannel are changed
                // below.
                if (this.icImagingControl1.LiveVideoRunning)
                    this.icImagingControl1.ICLiveStop();
                
                this.icImagingControl1.Device = myCam.Grabber;
                this.icImagingControl1.VideoNorm = myCam.Norm;
                this.icImagingControl1.InputChannel = myCam.Input;
                this.icImagingControl1.isAnalogCam = true;
                this.icImagingControl1.Cam = myCam;
                this.icImagingControl1.CamName = myCam.Name;

                // Records the grabber as in use. The removal at the top of the next call takes it
                // out again.
                this.UsedDevices.Add(myCam.Grabber);

                // When this control belongs to the active MDI child, the child's caption shows the
                // camera name. Otherwise the name goes on videoDisplay.
                if (ActiveMdiChild != null && this.icImagingControl1 == ((Display)ActiveMdiChild).icImagingControl2)
                    ActiveMdiChild.Text = this.icImagingControl1.CamName;
                else
                    videoDisplay.Text = this.icImagingControl1.CamName;
            }
            else
            {
                // Maps a display name to the device string the control opens. Names without a case
                // are used unchanged as the device string.
                switch (this.cbxKamera.Items[this.cbxKamera.SelectedIndex].ToString())
                {
                    // Cases that do not set frameMaxWidth and frameMaxHeight leave whatever values
                    // the control already holds.
                    case "DFK 41AU02":
                        this.icImagingControl1.Device = "DFx 41AU02";
                        break;
                    case "DMK 72AUC02":
                        this.icImagingControl1.Device = "DMx 72AUC02";
                        this.icImagingControl1.frameMaxWidth = 2592;
                        this.icImagingControl1.frameMaxHeight = 1944;
                        break;
                    case "DFK 51AU02":
                        this.icImagingControl1.Device = "DFK 51AU02";
                        break;
                    case "MikroLive USB3 5MP":
                        // If assigning the first device string throws, the catch assigns an
                        // alternative string with the same maximum frame size. Only the outcome of
                        // the second assignment can leave this case.
                        try
                        {
                            this.icImagingControl1.Device = "USB29 QXC F";
                            this.icImagingControl1.frameMaxWidth = 2592;
                            this.icImagingControl1.frameMaxHeight = 1944;
                        }
                        catch
                        {
                            this.icImagingControl1.Device = "DFK 23UP031";
                            this.icImagingControl1.frameMaxWidth = 2592;
                            this.icImagingControl1.frameMaxHeight = 1944;
                        }
                        break;
                    case "MikroLive USB2 5MP":
                        // Same fallback pattern as the case above: try one device string, and
                        // assign the other if the first throws.
                        try
                        {
                            this.icImagingControl1.Device = "DFK 72AUC02";
                            this.icImagingControl1.frameMaxWidth = 2592;
                            this.icImagingControl1.frameMaxHeight = 1944;
                        }
                        catch
                        {
                            this.icImagingControl1.Device = "A UCC2 QSX F";
                            this.icImagingControl1.frameMaxWidth = 2592;
                            this.icImagingControl1.frameMaxHeight = 1944;
                        }
                        break;

                    case "MikroLive USB3 5MP R2":
                        this.icImagingControl1.Device = "USB39 UR0521 F";
                        this.icImagingControl1.frameMaxWidth = 2592;
                        this.icImagingControl1.frameMaxHeight = 1944;
                        break;

                    // Entries ending in " 1" select a second unit with the same device string plus
                    // a suffix. The size limits match the base entry.
                    case "MikroLive USB3 5MP R2 1":
                        this.icImagingControl1.Device = "USB39 UR0521 F 1";
                        this.icImagingControl1.frameMaxWidth = 2592;
                        this.icImagingControl1.frameMaxHeight = 1944;
                        break;

                    case "MikroLive CCD 2MP":
                        this.icImagingControl1.Device = "DFK 23G274";
                        break;
                    case "MikroLive 5MP+":
                        this.icImagingControl1.Device = "USB39 UX264 F";
                        this.icImagingControl1.frameMaxWidth = 2448;
                        this.icImagingControl1.frameMaxHeight = 2048;
                        break;
                    case "MikroLive 3MP+":
                        this.icImagingControl1.Device = "USB39 UX265 F";
                        this.icImagingControl1.frameMaxWidth = 2048;
                        this.icImagingControl1.frameMaxHeight = 1536;
                        break;
                    case "MikroLive Mono":
                        this.icImagingControl1.Device = "USB39 UX265 M";
                        this.icImagingControl1.frameMaxWidth = 2048;
                        this.icImagingControl1.frameMaxHeight = 1536;
                        break;

                    case "MikroLive 6,4MP":
                        this.icImagingControl1.Device = "USB39 UX178 F";
                        this.icImagingControl1.frameMaxWidth = 3072;
                        this.icImagingControl1.frameMaxHeight = 2048;
                        break;
                    case "MikroLive 6,4MP 1":
                        this.icImagingControl1.Device = "USB39 UX178 F 1";
                        this.icImagingControl1.frameMaxWidth = 3072;
                        this.icImagingControl1.frameMaxHeight = 2048;
                        break;
                    case "MikroLive 12MP":
                        this.icImagingControl1.Device = "USB39 UX226 F";
                        this.icImagingControl1.frameMaxWidth = 4000;
                        this.icImagingControl1.frameMaxHeight = 3000;
                        break;
                    case "MikroLive MultiFormat":
                        this.icImagingControl1.Device = "USB39 X183 F";
                        this.icImagingControl1.frameMaxWidth = 5472;
                        this.icImagingControl1.frameMaxHeight = 3648;
                        break;
                    case "MikroLive MultiFormat 1":
                        this.icImagingControl1.Device = "USB39 X183 F 1";
                        this.icImagingControl1.frameMaxWidth = 5472;
                        this.icImagingControl1.frameMaxHeight = 3648;
                        break;

                    default:
                        this.icImagingControl1.Device = this.cbxKamera.Items[this.cbxKamera.SelectedIndex].ToString();
                        break;
                }

                // Digital path: the control is marked non-analog before CamName and Cam are set
                // from the device.
                this.icImagingControl1.isAnalogCam = false;
                this.icImagingControl1.CamName = this.icImagingControl1.Device;
                // CamName starts as the device string with each lower-case 'x' turned into 'K'.
                // The two strings near the top of the switch that contain 'x' are affected.
                this.icImagingControl1.CamName = icImagingControl1.CamName.Replace('x', 'K');

                // The checks below replace CamName for known device strings. Fallback devices and
                // the " 1" variants get the same display name as their base entry, so both units
                // of a pair show one name.
                if (this.icImagingControl1.Device == "USB29 QXC F" || this.icImagingControl1.Device == "DFK 23UP031")
                    this.icImagingControl1.CamName = "MikroLive USB3 5MP";

                if (this.icImagingControl1.Device == "USB39 UR0521 F" || this.icImagingControl1.Device == "USB39 UR0521 F 1")
                    this.icImagingControl1.CamName = "MikroLive USB3 5MP R2";

                if (this.icImagingControl1.Device == "DFK 72AUC02" || this.icImagingControl1.Device == "A UCC2 QSX F")
                    this.icImagingControl1.CamName = "MikroLive USB2 5MP";

                if (this.icImagingControl1.Device == "DFK 23G274")
                    this.icImagingControl1.CamName = "MikroLive CCD 2MP";

                if (this.icImagingControl1.Device == "USB39 UX264 F")
                    this.icImagingControl1.CamName = "MikroLive 5MP+";

                if (this.icImagingControl1.Device == "USB39 UX265 F")
                    this.icImagingControl1.CamName = "MikroLive 3MP+";

                if (this.icImagingControl1.Device == "USB39 UX265 M")
                    this.icImagingControl1.CamName = "MikroLive Mono";

                if (this.icImagingControl1.Device == "USB39 X183 F" || this.icImagingControl1.Device == "USB39 X183 F 1")
                    this.icImagingControl1.CamName = "MikroLive MultiFormat";


                if (this.icImagingControl1.Device == "USB39 UX178 F" || this.icImagingControl1.Device == "USB39 UX178 F 1")
                    this.icImagingControl1.CamName = "MikroLive 6,4MP";

                if (this.icImagingControl1.Device == "USB39 UX226 F")
                    this.icImagingControl1.CamName = "MikroLive 12MP";

                // Looks up the IEEEDef for this device and its serial number. The result is cast
                // without a check and the lookup is not guarded here.
                this.icImagingControl1.Cam = (IEEEDef) this.IEEECams[this.IEEECams.GetDeviceIndex(this.icImagingControl1.Device, this.icImagingControl1.serialNumber())];

                this.UsedDevices.Add(this.icImagingControl1.Device);

                if (ActiveMdiChild != null && this.icImagingControl1 == ((Display) ActiveMdiChild).icImagingControl2)
                    ActiveMdiChild.Text = this.icImagingControl1.Device;
                else
                {
                    // When the control is not the active child's, the window title is Res2._0 plus
                    // the device serial. DeviceIdentifier gets the same text, so it changes
                    // whenever the serial does.
                    this.icImagingControl1.DeviceCurrent.GetSerialNumber(out string serial);
                    videoDisplay.Text = Res2._0 + serial;
                    videoDisplay.DeviceIdentifier = videoDisplay.Text;
                }

            }
            
            // The format list is cleared and refilled for the new device. setKategorie must run
            // first, because every branch below tests deviceKategorie.
            this.cbxFormat.Items.Clear();

            this.icImagingControl1.setKategorie();

            // && binds tighter than ||, so this branch is taken when the category is none of the
            // eight listed, or when the device is that one exact string whatever its category.
            // Such devices list their own formats.
            if (icImagingControl1.deviceKategorie != "DM72" && icImagingControl1.deviceKategorie != "DF72"
                && icImagingControl1.deviceKategorie != "35CMOS" && icImagingControl1.deviceKategorie != "pregius"
                && icImagingControl1.deviceKategorie != "pregius_3" && icImagingControl1.deviceKategorie != "starvis"
                && icImagingControl1.deviceKategorie != "starvis12" && icImagingControl1.deviceKategorie != "exmor" || icImagingControl1.Device == "DFK 23G274")
            {
                foreach (VideoFormat vf in icImagingControl1.VideoFormats)   //formate aus Objektinspektor-collection holen
                {
                    string item = (string)vf;
                    // Formats beginning with RGB32, Y800 or Y16 are left out of the list. All
                    // others are added in the order the device reports them.
                    if (!(item.Substring(0, 5) == "RGB32" || item.Substring(0, 4) == "Y800" || item.Substring(0, 3) == "Y16"))     //unnoetige Bitmodes aussortieren
                        this.cbxFormat.Items.Add(item);
                }
            }
            else if (icImagingControl1.deviceKategorie == "pregius")
            {
                foreach (string s in myImagingControl.VideoFormate_pregius)
                    this.cbxFormat.Items.Add(s);                            
            }
            else if (icImagingControl1.deviceKategorie == "starvis")
            {
                foreach (string s in myImagingControl.VideoFormate_starvis)
                    this.cbxFormat.Items.Add(s);
            }
            else if (icImagingControl1.deviceKategorie == "pregius_3")
            {
                foreach (string s in myImagingControl.VideoFormate_pregius_3)
                    this.cbxFormat.Items.Add(s);
            }
            else if (icImagingControl1.deviceKategorie == "exmor")
            {
                // This category gets the binning and non-binning lists plus two trailing items,
                // added to both this combo and the full-screen combo.
                insertML20mpFormats();
            }
            else if (this.icImagingControl1.deviceKategorie == "starvis12")
            {
                foreach (string s in myImagingControl.VideoFormate_starvis12)
                    this.cbxFormat.Items.Add(s);
            }
            else if (this.icImagingControl1.Device == "USB39 UR0521 F")
            {
                // Reached only for the categories DM72, DF72 and 35CMOS. Only the exact unsuffixed
                // device string gets this list; its " 1" variant falls through to VideoFormate.
                foreach (string s in myImagingControl.VideoFormate_5MPR2)
                    this.cbxFormat.Items.Add(s);
            }
            else
            {
                foreach (string s in myImagingControl.VideoFormate)
                    this.cbxFormat.Items.Add(s);
            }

            // Runs while cbxFormat has items but no selection, because Clear reset the selected
            // index. The format-dependent extra rate inside manageFrameRateCombo is therefore not
            // added here.
            manageFrameRateCombo();

            // Restores the format saved for the camera. The value "-----" means no saved format,
            // and the control is then hidden.
            if (this.Cameras.Contains(this.cbxKamera.SelectedItem.ToString()))
                {
                CameraDef myCam = (CameraDef)this.Cameras[this.cbxKamera.SelectedIndex];
                if (myCam.Format != "-----")
                 {
                    this.cbxFormat.SelectedItem = myCam.Format;
                    this.icImagingControl1.Visible = true;
                 }
                else
                    this.icImagingControl1.Visible = false;
                }
            else
            {
                string Device = this.cbxKamera.SelectedItem.ToString();

                // Repeats the name-to-device mapping from above but without the fallbacks or a
                // default case. Unmatched names pass through unchanged.
                switch (Device)
                {
                        case "DFK 41AU02":
                            Device = "DFx 41AU02";
                            break;
                        case "DMK 72AUC02":
                            Device = "DMx 72AUC02";
                            break;
                        case "DFK 51AU02":
                            Device = "DFK 51AU02";
                            break;
                        case "MikroLive USB3 5MP":
                            Device = "USB29 QXC F";
                            break;
                        case "MikroLive USB3 5MP R2":
                            Device = "USB39 UR0521 F";
                            break;
                        case "MikroLive USB3 5MP R2 1":
                            Device = "USB39 UR0521 F 1";
                            break;
                        case "MikroLive USB2 5MP":
                            Device = "DFK 72AUC02";
                            break;
                        case "MikroLive CCD 2MP":
                            Device = "DFK 23G274";
                            break;
                        case "MikroLive 5MP+":
                            Device = "USB39 UX264 F";
                            break;
                        case "MikroLive 3MP+":
                            Device = "USB39 UX265 F";
                            break;
                        case "MikroLive Mono":
                            Device = "USB39 UX265 M";
                            break;
                        case "MikroLive 6,4MP":
                            Device = "USB39 UX178 F";
                            break;
                        case "MikroLive 6,4MP 1":
                            Device = "USB39 UX178 F 1";
                            break;
                        case "MikroLive 12MP":
                            Device = "USB39 UX226 F";
                            break;
                        case "MikroLive MultiFormat":
                            Device = "USB39 X183 F";
                            break;
                        case "MikroLive MultiFormat 1":
                            Device = "USB39 X183 F 1";
                            break;
                    }

                    IEEEDef cam;
                    
                    // The IEEEDef is tried with the mapped device string, then with the two
                    // fallback strings in turn. If the last lookup throws too, the exception
                    // leaves initCam.
                    try
                    {
                        cam = (IEEEDef) this.IEEECams[this.IEEECams.GetDeviceIndex(Device, 
                                    this.icImagingControl1.serialNumber())];
                    }
                    catch
                    {
                        try
                        {  
                            Device = "DFK 23UP031";
                            cam = (IEEEDef)this.IEEECams[this.IEEECams.GetDeviceIndex(Device, 
                                this.icImagingControl1.serialNumber())];
                        }
                        catch
                        {
                            Device = "A UCC2 QSX F";
                            cam = (IEEEDef) this.IEEECams[this.IEEECams.GetDeviceIndex(Device, 
                                this.icImagingControl1.serialNumber())];
                        }
                    }

                    // When a format was saved, it is selected in cbxFormat. The control is made
                    // visible only if MeasureDisplay exists and is not in its first full-size
                    // start; otherwise visibility is left as it is.
                    if (cam.Format != "-----")
                    {
                        this.cbxFormat.SelectedItem = cam.Format;

                        if (MeasureDisplay != null)
                            if (!MeasureDisplay.firstStartWithFullsize)
                                this.icImagingControl1.Visible = true;
                    }
                    else
                        this.icImagingControl1.Visible = false;
                
                // For category DF41 the two mirror buttons and the dynamic-enhancer button are
                // hidden. Nothing here shows them again for other cameras.
                if (this.icImagingControl1.deviceKategorie == "DF41")
                {
                    this.tsbtn_HorizontalSpiegel.Visible = false;
                    this.tsbtn_VertikalSpiegel.Visible = false;
                    this.tsbtnDynamicEnhancer.Visible = false;
                }
            }

            this.icImagingControl1.TopLayer.Size = this.icImagingControl1.Size;   //diese Anpassungen müssen immer nach den Geräte-Definitionen gemacht werden
            // Runs after the top layer has been resized to the control. Interfaces are fetched
            // before initCamValues receives this form, and transferPreferencedValues runs last.
            this.icImagingControl1.getInterfaces();
            this.icImagingControl1.initCamValues(this);
            transferPreferencedValues(false, true, true);
        }
     
        /// <summary>
        /// Saves the current anti-alias, deshade, sharpness, denoise and black-point settings into
        /// boostValues, then sets each to its neutral value. comesFromBoostManaging is true only
        /// while these controls change, and boostMode is set only once all changes are done.
        /// </summary>
        private void activateBoostMode()
        {
            this.boostValues.isAntiAlias = this.cbx_Antialiasing.Checked;
            this.boostValues.isDeshaded = this.icImagingControl1.DeshadingFilterIsActive;
            // Sharpness is read from the device value rather than from tbrSchaerfe. Both are then
            // zeroed along with the label.
            this.boostValues.sharpnessLevel = (int) this.icImagingControl1.DeviceSharpnessValue.Value;
            this.boostValues.denoiseLevel = this.cbxEntrauschen.SelectedIndex;
            this.boostValues.blackLevel = this.tbrBlackpoint.Value;

            this.comesFromBoostManaging = true;
            bool wasRunning = this.icImagingControl1.LiveVideoRunning;
            if (wasRunning)
            {
                // Live video is paused only when anti-alias or denoise was on, so the other resets
                // take place while the stream runs.
                if (this.boostValues.isAntiAlias || this.boostValues.denoiseLevel != 0)
                    this.icImagingControl1.ICLiveStop(); 
            }
          
            this.cbx_Antialiasing.Checked = false;
            this.tbrSchaerfe.Value = 0;
            lbl_sharpness.Text = "0";
            this.icImagingControl1.DeviceSharpnessValue.Value = 0;
            this.cbxEntrauschen.SelectedIndex = 0;

            // deshadeSelector is called only if the deshade filter was active, which switches it
            // off for boost mode.
            if (this.boostValues.isDeshaded)
                deshadeSelector();
            this.tbrBlackpoint.Value = 0;
            this.lbl_spt.Text = "0";
            // The black point is set to zero on the slider and label first, then applied through
            // manageBlackValue.
            manageBlackValue();
            // Live video is restarted only under the same condition used to stop it, and only
            // when it was running before.
            if (wasRunning && (this.boostValues.isAntiAlias || this.boostValues.denoiseLevel != 0))
                this.icImagingControl1.ICLiveStart(true);

            this.comesFromBoostManaging = false;
            this.boostMode = true;
        }
        /// <summary>
        /// Undoes activateBoostMode. Each stored setting is restored only if its control still
        /// holds the neutral value, so changes made during boost mode are kept. For example,
        /// sharpness saved as 5 but moved to 3 while boosted stays at 3.
        /// </summary>
        private void deactivateBoostMode()
        {
            // boostMode is cleared before anything is restored, whereas activation sets it after
            // its changes.
            this.boostMode = false;

            this.comesFromBoostManaging = true;
            bool wasRunning = this.icImagingControl1.LiveVideoRunning;
            if (wasRunning)
            {
                // The stop and the restart below test the stored boostValues, the same values
                // activation tested, so each pause is matched by a restart.
                if (this.boostValues.isAntiAlias || this.boostValues.denoiseLevel != 0)
                    this.icImagingControl1.ICLiveStop();
            }

            if (this.cbxEntrauschen.SelectedIndex == 0)
                this.cbxEntrauschen.SelectedIndex = this.boostValues.denoiseLevel;

            if (!this.cbx_Antialiasing.Checked)
                this.cbx_Antialiasing.Checked = this.boostValues.isAntiAlias;

            // Deshading is switched back on through deshadeSelector when it was on before boost
            // and the filter is not active now. Otherwise, if the button reads T3 and deshading
            // was saved, the filter is inserted directly.
            if (this.boostValues.isDeshaded
                && (this.btnDeshading.Text != "Start" || this.btnDeshading.Text != Res2.T3)
                && !this.icImagingControl1.DeshadingFilterIsActive)
                deshadeSelector();
            else if (this.btnDeshading.Text == Res2.T3 && this.boostValues.isDeshaded)
                insertDeshader(false);
                    
            if (this.tbrSchaerfe.Value == 0)
            {
                this.tbrSchaerfe.Value = this.boostValues.sharpnessLevel;
                this.lbl_sharpness.Text = this.boostValues.sharpnessLevel.ToString();
                this.icImagingControl1.DeviceSharpnessValue.Value = this.boostValues.sharpnessLevel;
            }

            // A stored black level of 0 is never written back. The label and manageBlackValue
            // always use the slider's current value.
            if (this.boostValues.blackLevel != 0 && this.tbrBlackpoint.Value == 0)
                this.tbrBlackpoint.Value = this.boostValues.blackLevel;
            this.lbl_spt.Text = this.tbrBlackpoint.Value.ToString();
            manageBlackValue();

            if (wasRunning && (this.boostValues.isAntiAlias || this.boostValues.denoiseLevel != 0))
                this.icImagingControl1.ICLiveStart(true);   

            this.comesFromBoostManaging = false;
        }
        /// <summary>
        /// inserts MLI20MPformats in boxes of display menu and topbox of middle area
        /// </summary>
        internal void insertML20mpFormats()
        {
            // Binning formats come first, then non-binning formats, then T4 and T5, added in the
            // same order to both combos. The matching order lets
            // comboBoxFormat_SelectedIndexChanged copy an index from one to the other.
            // MeasureDisplay must not be null.
            foreach (CamFormat c in CamDefsWithBinning)
            {
                cbxFormat.Items.Add(c.ToString());
                MeasureDisplay.topControlFS.cbx_BFormat.Items.Add(c.ToString());
            }
            foreach (CamFormat f in CamDefsWithoutBinning)
            {
                cbxFormat.Items.Add(f.ToString());
                MeasureDisplay.topControlFS.cbx_BFormat.Items.Add(f.ToString());
            }
            // T5 is the last item, which handleIndex treats as the ROI slot.
            cbxFormat.Items.Add(Res2.T4);
            cbxFormat.Items.Add(Res2.T5);
            MeasureDisplay.topControlFS.cbx_BFormat.Items.Add(Res2.T4);
            MeasureDisplay.topControlFS.cbx_BFormat.Items.Add(Res2.T5);
        }
        /// <summary>
        /// Rebuilds or reselects cbxFramerate. For starvis, pregius and pregius_3 the list is built
        /// only when it is empty; later calls only fix the selection. Every other category rebuilds
        /// the list on each call. The full-screen frame-rate control is refreshed at the end,
        /// except on the early return.
        /// </summary>
        private void manageFrameRateCombo()
        {
            if (icImagingControl1.deviceKategorie != "starvis" && icImagingControl1.deviceKategorie != "pregius"
                    && icImagingControl1.deviceKategorie != "pregius_3" || this.cbxFramerate.Items.Count == 0)
            {
                this.cbxFramerate.Items.Clear();
                //MLi73 hat standardmäässig 60Hz-Sensor
                if (this.cbxFormat.SelectedItem != null)
                {
                    // For one camera name and one binning format, 60 is put at the front of the
                    // list before the device rates. This happens only when a format is already
                    // selected.
                    if (icImagingControl1.CamName == "MikroLive MultiFormat")
                        if (cbxFormat.SelectedItem.ToString() == "1920x1080 - 16:9 - Binning") cbxFramerate.Items.Add(60);
                }
                foreach (float myFR in icImagingControl1.DeviceFrameRates)
                {
                    // Only rates up to about 30 are listed. Each is cut, not rounded, to two
                    // decimals. For example, 29.999 becomes 2999 after scaling and is listed as
                    // 29.99.
                    if (myFR <= 30.00005)
                    {
                        int myFrInt = (int)(myFR * 100) / 1;
                        float myFloat = (float)myFrInt / 100;
                        this.cbxFramerate.Items.Add(myFloat);
                    }
                }

                if (icImagingControl1.deviceKategorie != "starvis" && icImagingControl1.deviceKategorie != "pregius"
                    && icImagingControl1.deviceKategorie != "pregius_3")
                {
                    // For category exmor the selection comes from CF, which defaults to the second
                    // non-binning definition. It is applied only when CF's format is the control's
                    // current format. On slowStart, CF's index is first moved to the last rate.
                    if (icImagingControl1.deviceKategorie == "exmor")
                    {
                        if (CF == null) CF = CamDefsWithoutBinning[1];
                        if (CF.myVideoFirmat() == icImagingControl1.VideoFormat)
                        {
                            if (slowStart)
                                CF.idxFrameRate = (cbxFramerate.Items.Count - 1);
                            cbxFramerate.SelectedIndex = CF.idxFrameRate;
                        }
                    }
                    //generell normaleweise den hoechsten Wert wählen
                    else if ((float)cbxFramerate.Items[0] < (float)cbxFramerate.Items[cbxFramerate.Items.Count - 1])
                    {
                        // Otherwise whichever end of the list holds the higher rate is selected.
                        // An ascending list selects its last item and a descending list selects
                        // index 0.
                        cbxFramerate.SelectedIndex = cbxFramerate.Items.Count - 1;
                    }
                    else cbxFramerate.SelectedIndex = 0;
                }
                else
                {
                    // For the three listed categories the stored starvisFRIdx is selected. If that
                    // index is outside the list, the user is warned with the first listed rate and
                    // index 0 is selected.
                    try
                    {
                        cbxFramerate.SelectedIndex = this.starvisFRIdx;
                    }
                    catch
                    {
                        string s = cbxFramerate.Items[0].ToString();
                        MessageBox.Show(Res1.M2 + s + Res1.M3, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        cbxFramerate.SelectedIndex = 0;
                    }
                }
            }
            else
            {
                // Without braces, the else-if further down pairs with the index check. The device
                // rate is therefore changed only when the selection already equals starvisFRIdx.
                if (icImagingControl1.deviceKategorie == "starvis" || icImagingControl1.deviceKategorie == "pregius" || icImagingControl1.deviceKategorie == "pregius_3")
                    if (this.cbxFramerate.SelectedIndex != this.starvisFRIdx)
                    {
                        try { cbxFramerate.SelectedIndex = this.starvisFRIdx; }
                        catch
                        {
                            string s = cbxFramerate.Items[0].ToString();
                            MessageBox.Show(Res1.M2 + s + Res1.M3, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            cbxFramerate.SelectedIndex = 0;
                        }
                    }
                    else if(icImagingControl1.deviceKategorie == "starvis" || icImagingControl1.deviceKategorie == "pregius" || icImagingControl1.deviceKategorie == "pregius_3")
                        if (this.icImagingControl1.DeviceFrameRate == this.icImagingControl1.DeviceFrameRates[0])
                        {
                            // While live video runs, the method returns here and the full-screen
                            // frame-rate control is not refreshed.
                            if (this.icImagingControl1.LiveVideoRunning)
                                return;
                            try
                            {
                                // The selected rate is parsed as an integer. Text with a fraction,
                                // such as 7.5, fails to parse, and the catch selects the last item
                                // instead.
                                this.icImagingControl1.DeviceFrameRate = int.Parse(this.cbxFramerate.SelectedItem.ToString());
                            }
                            catch
                            {
                                cbxFramerate.SelectedIndex = cbxFramerate.Items.Count - 1;                                 
                            }
                        }
            }
            
            this.MeasureDisplay.topControlFS.initFrameRate(); 
        }
        /// <summary>
        /// Mirrors a new index into the full-screen format combo once that combo is initialized.
        /// This depends on both combos holding the same items in the same order.
        /// </summary>
        internal void comboBoxFormat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            handleIndex();

            if (MeasureDisplay.topControlFS.isInit)
                MeasureDisplay.topControlFS.cbx_BFormat.SelectedIndex = cbxFormat.SelectedIndex;
        }
        /// <summary>
        /// Shared by both format combos. When noSelectedIndex is set, the whole reset is skipped,
        /// but the date/time scale step at the end still runs.
        /// </summary>
        internal void handleIndex()  //behandelt, was immer bei einem neuen Index passieren muss, entweder von display- oder fullscreen-combobox aus
        {
            if (!noSelectedIndex)
            {
                //eine Einstellung für Dispalys: index geändert, zu diesem Zeitpunkt (initDisplay und Main zu langsam)
                if (MeasureDisplay.ovbIsReady)
                {
                    // The control is hidden during the reset when the overview is ready. It is
                    // shown again further down only if the same conditions still hold.
                    this.icIsVisible = false;
                    this.icImagingControl1.Visible = false;
                }

                // The runtime annotation's graphics are released and it is switched off before the
                // reference is cleared, so no annotation lasts across a format change.
                if (MeasureDisplay.runTimeAnnot != null)
                {
                    MeasureDisplay.runTimeAnnot.releaseGraphics();
                    MeasureDisplay.runTimeAnnot.switchOff();
                    MeasureDisplay.runTimeAnnot = null;
                }

                this.manageSelectedIndex(false);
                // The last item of a fixed format list is the ROI slot (a list of the device's own
                // formats has none). If it was renamed for an ROI, it is reset to T5 and ROI mode
                // is turned off.
                string lastFormat = cbxFormat.Items.Count > 0 ? (string)cbxFormat.Items[cbxFormat.Items.Count - 1] : Res2.T5;
                // An empty list yields T5, so nothing is renamed. A last item that is one of the
                // device's own formats is also left alone.
                if (lastFormat != Res2.T5 && !Array.Exists(icImagingControl1.VideoFormats, vf => (string)vf == lastFormat))
                {
                    cbxFormat.Items[cbxFormat.Items.Count - 1] = Res2.T5;
                    MeasureDisplay.ROIMode = false;
                }

                // With forceAntialias set, anti-aliasing is turned on only when the live display
                // is zoomed in past 1.
                if (forceAntialias)
                {
                    if (icImagingControl1.LiveDisplayZoomFactor > 1)
                        cbx_Antialiasing.Checked = true;
                }

                this.icImagingControl1.doStart = true;

                // If noDoubleIndexCall was false, this call leaves the control hidden. The flag is
                // then set back to true, so the next call can show the control again.
                if (MeasureDisplay.ovbIsReady && noDoubleIndexCall)
                    if (!MeasureDisplay.aswIsActiveAndIsNotROI && !MeasureDisplay.firstStartWithFullsize)
                    {
                        this.icIsVisible = true;
                        this.icImagingControl1.Visible = true;
                    } 
                 this.noDoubleIndexCall = true;

                // Combo adjustment, the calibration check and the saved-deshade check run after
                // the control's visibility has been settled.
                adjustCombos();
                CheckCalibration();
                if (!this.icImagingControl1.TopLayer.donotremoveDeshder)
                    checkDeshadeFilterSaved();
            }

            // comesFromCombobox lasts for one call only: manageDateTimeScale runs at most once per
            // flag set, and the flag is cleared even when noSelectedIndex skipped the reset.
            if (comesFromCombobox)
                manageDateTimeScale();
            comesFromCombobox = false;

        }
        /// <summary>
        /// removes filters,restores combobox and prepares display for new index
        /// </summary>
        /// <param name="areaSelected">is only true if called via areaSelected-Method</param>
        internal void manageSelectedIndex(bool areaSelected) 
        {
            // Tears down state that depends on the current format. areaSelected only makes the
            // control visible after the frame-rate rebuild. The histogram window is closed first
            // when histogram mode is on.
            if (this.histogramMode)
                hstWindow.Close();
            
            // While anti-aliasing is on, the control's myImageAvailable handler is detached and
            // LiveBild is cleared for the teardown. The handler is attached again at the end, and
            // only if it was detached here.
            bool wasAntiAliasingChecked = this.cbx_Antialiasing.Checked;
            if (wasAntiAliasingChecked)
            { 
                icImagingControl1.ImageAvailable -= new EventHandler<TIS.Imaging.ICImagingControl.ImageAvailableEventArgs>(this.icImagingControl1.myImageAvailable);
                this.icImagingControl1.LiveBild.Image = null;
            }

            if (this.MeasureDisplay.DatumAktiv)
                this.MeasureDisplay.manageDate();
            if (this.MeasureDisplay.ZeitAktiv)
                this.MeasureDisplay.manageTime();

            if (this.icImagingControl1 != null)
                this.icImagingControl1.TopLayer.resetTopLayer();
            // Frame filters are kept while a freeze frame is active. In that case only the
            // overlays, drawings, countings and ROI filter are reset.
            if (!this.icImagingControl1.FreezeFrameActive)
                removeAllFrameFilters(false);

            MeasureDisplay.removeAllDrawings(true, true);
            MeasureDisplay.removeAllCountings();

            if (this.icImagingControl1.ROIFilterActive)
                removeROIFilter();

            // The format is fixed only when ChangeDispaly is not set. It has to happen before
            // manageFrameRateCombo, because that method reads the selected format.
            if (!this.ChangeDispaly)
                fixformat(areaSelected);

            manageFrameRateCombo();

            if(areaSelected)
                this.icImagingControl1.Visible = true;

            MeasureDisplay.topPanel.Invalidate();
            MeasureDisplay.leftPanel.Invalidate();
            // The DF41 control layout depends on the format that is now active, so it is updated
            // after the format work.
            makeDfk41adjustment();
            if (wasAntiAliasingChecked)
                icImagingControl1.ImageAvailable += new EventHandler<TIS.Imaging.ICImagingControl.ImageAvailableEventArgs>(this.icImagingControl1.myImageAvailable);

        }

        private void makeDfk41adjustment()
        {
            // Only for category DF41: the hue and saturation controls are hidden when the video
            // format starts with BY8 and shown for any other format.
            if (this.icImagingControl1.deviceKategorie == "DF41")
                if (this.icImagingControl1.VideoFormat.Substring(0, 3) == "BY8")
                {
                    this.lbl_Saettigung.Visible = false;
                    this.lbl_Farbton.Visible = false;
                    this.tbrFarbton_dfk41.Visible = false;
                    this.tbrSaettigung_dfk41.Visible = false;
                    this.btnHue_180.Visible = false;
                    this.btnSaturation_neutral.Visible = false;
                }
                else
                {
                    this.lbl_Saettigung.Visible = true; //normame functionalitäten auch belassen, wenn cam in rgb-Format
                    this.lbl_Farbton.Visible = true;
                    this.tbrFarbton_dfk41.Visible = true;
                    this.tbrSaettigung_dfk41.Visible = true;
                    this.btnHue_180.Visible = true;
                    this.btnSaturation_neutral.Visible = true;
                }
        }
        /// <summary>
        /// adjusts display of framerate (sometimes for DMK terrible outputs)
        /// </summary>
        /// <param name="value">framerate</param>
        /// <returns>strin with fr as my attribute</returns>
        internal string showFrameRate(double value)
        {
            // Floors the rate to two decimals in decimal arithmetic. For example, 14.9999 scales
            // to 1499.99, floors to 1499 and prints as 14.99 followed by Res2.T6. Values are cut,
            // never rounded up.
            decimal decValue = (decimal) value * 100;
            decimal decFloor = Math.Floor(decValue);
            decFloor /= 100;

            return decFloor.ToString() +Res2.T6;
        }
        internal void removeAllFrameFilters(bool comesFromCVD)
        {

            // Nothing is removed unless there is an active MDI child. The cast to Display further
            // down assumes that child is a Display.
            if (ActiveMdiChild != null && this.icImagingControl1 != null)
            {
                // A freeze frame is removed only when the button shows T7 and FreezeFrameActive is
                // false.
                if (this.tsbtnStandbild.Text == Res2.T7 && !this.icImagingControl1.FreezeFrameActive)
                {
                    if (MeasureDisplay.MLIMode)
                    {
                        // Changed MLI data is saved over the open file first. If remove_Old_MLI is
                        // false after the save, the method returns and every filter is left in
                        // place.
                        if (MeasureDisplay.MLIWasChanged)
                        {
                            MeasureDisplay.fileToReplace = MeasureDisplay.openFile;
                            save_Changed_MLI();
                            if (!this.remove_Old_MLI)
                                return;
                        }
                        // Leaving MLI mode puts back the single-image save buttons and the
                        // monochromator button, and hides the BMP, JPG and TIF save buttons and
                        // menu items.
                        tsbtnEinzelbild_speichern.Text = Res2.T8;
                        tsbtnEinzelbild_speichern.Enabled = true;
                        MeasureDisplay.tsmiBildSpeichern.Text = Res2.T8;
                        MeasureDisplay.tsmiBildSpeichern.Enabled = true;

                        MeasureDisplay.MLIMode = false;

                        tsbtnBMP.Visible = false;
                        tsbtnJPG.Visible = false;
                        tsbtnTIF.Visible = false;
                        MeasureDisplay.btmControlFS.hideButtons();
                        tsbtnMonochromator.Visible = true;
                        MeasureDisplay.refreshLastOpenedMlis();

                        // hide the JPEG, BMP and TIFF save menu items
                        MeasureDisplay.tsmiAlsBitmapSpeichern.Visible = false;
                        MeasureDisplay.tsmiAlsJpegSpeichern.Visible = false;
                        MeasureDisplay.tsmiAlsTiffSpeichern.Visible = false;
                    }
                    removeFreezeFilter(false);
                }
                // Denoising is reset by selecting index 0, and only when it is not already 0.
                if (this.cbxEntrauschen.SelectedIndex != 0)
                    this.cbxEntrauschen.SelectedIndex = 0;

                // Filters are matched by name. The loop breaks after the first deshade filter is
                // found, so removeDeshader runs at most once.
                foreach (FrameFilter myFrameFilter in this.icImagingControl1.DeviceFrameFilters)
                    if (myFrameFilter.Name == "DeshadeFilter")
                    {
                        this.removeDeshader();
                        break;
                    }

                this.btnDeshading_deaktivieren.Enabled = false;
                this.btnDeshading.Enabled = true;
                this.cbxEntrauschen.Enabled = true;

                // Deshading state is fully cleared, including the filter objects, button texts and
                // the Display menu items, only when the detail view is off and the top layer
                // allows the deshader to be removed.
                if (!this.icImagingControl1.detailIsActive && !this.icImagingControl1.TopLayer.donotremoveDeshder) //bei calibvalueshadingmanager nicht wegnehmen
                {
                    this.btnDeshading.Text = "Start";
                    this.btnDeshading_deaktivieren.Text = Res2.T2;

                    this.icImagingControl1.DeshadingFilterExists = false;

                    this.icImagingControl1.deshadeFilterImpl = null;
                    this.icImagingControl1.des_FrameFilter = null; 

                    ((Display)ActiveMdiChild).tsmiDeshadingStarten.Text = Res2.T9;
                    ((Display)ActiveMdiChild).tsmiDeshadingDeaktivieren.Enabled = false;
                    ((Display)ActiveMdiChild).tsmiDeshadingDeaktivieren.Text = Res2.T10;
                      
                    // The filter selection is set to noFilter last, after both deshade filter
                    // references have been cleared.
                    this.icImagingControl1.Filters = myImagingControl.FiltersInUse.noFilter;
                }
            }
        }
    }
}
