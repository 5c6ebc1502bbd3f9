/*
 * Part of the main form that scales toolbars, sliders and combo boxes to the screen DPI, opens or
 * switches the camera, copies preferences onto the controls, and writes the settings file when the
 * form closes. Opening a camera runs manageOpenCamForm, which builds the OpenCam dialog and may
 * skip showing it; then manageCamSel creates a new Display child and points icImagingControl1 at
 * its imaging control; then setCamPrefs restores the microscope, factor and lens stored for that
 * camera. findCam looks up the camera's definition in IEEECams or Cameras, and both setCamPrefs
 * and saveConfiguration rely on it. PMS holds the working copy of the preferences, and
 * voreinstellungen holds the stored defaults.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using menu.Properties;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using TIS.Imaging;
using TIS.Imaging.VCDHelpers;

namespace menu
{ 
public partial class Form1 : Form
    {
        #region "Methods"


        #region "HighRes"
        /// <summary>
        /// Scales the UI from the horizontal DPI, with 96 dpi as the base. dpiFkt must be set
        /// before adjustSliders_Buttons runs, because that method reads it. For example, at 144 dpi
        /// dpiFkt is 1.5, which is above 1.05, so sliders and toolstrip sizes are adjusted; it is
        /// also above dpiLimit, so each toolbar icon is rebuilt at round(16*1.5/1.25) = 19 px.
        /// </summary>
        private void adjustHighRes()
        {
            dpiLimit = (float)1.25;
            Graphics g = CreateGraphics();
            dpiFkt = g.DpiX / 96f;
            if (dpiFkt > 1.05)
                adjustSliders_Buttons();
            if (dpiFkt > dpiLimit)
            {
                // Icon size is measured against 1.25 rather than 1, so at exactly the limit the
                // icons would stay at 16 px and only larger factors enlarge them.
                int iconside = (int)Math.Round(16 * dpiFkt / 1.25);
                foreach (ToolStripItem tsi in tsMain.Items)
                {
                    // Only plain buttons are resized. Each one needs a Bitmap image here, because
                    // a null result from the cast would make the Bitmap constructor fail.
                    if (tsi is ToolStripButton)
                    {
                        Bitmap bmp = tsi.Image as Bitmap;
                        tsi.Image = new Bitmap(bmp, new Size(iconside, iconside));
                    }
                }

                // The expand buttons show their picture as a stretchable background with Image
                // cleared, so only the background image is drawn.
                btnExpand1.BackgroundImage = Resources.exp_upx;
                btnExpand1.Image = null;
                btnExpand2.BackgroundImage = Resources.exp_upx;
                btnExpand2.Image = null;
                btnExpand3.BackgroundImage = Resources.exp_upx;
                btnExpand3.Image = null;
                btnExpand4.BackgroundImage = Resources.exp_upx;
                btnExpand4.Image = null;
                btnCloseArbeitsBereich.Image = null;
                btnCloseArbeitsBereich.BackgroundImageLayout = ImageLayout.Stretch;
                // The pipette's background bitmap is copied at the scaled icon size into its
                // foreground Image.
                var wb = Btn_WB_Pipette.BackgroundImage as Bitmap;
                Btn_WB_Pipette.Image = new Bitmap(wb, new Size(iconside, iconside));
            }           
            // These run at every DPI: each group box whose flag is set in the closedboxes bit mask
            // is collapsed through its expand button, which restores the saved minimized state.
            if ((closedboxes & minimizedGroupboxes.groupBox1) == minimizedGroupboxes.groupBox1) btnExpand1.switchBox();
            if ((closedboxes & minimizedGroupboxes.groupBox2) == minimizedGroupboxes.groupBox2) btnExpand2.switchBox();
            if ((closedboxes & minimizedGroupboxes.groupBox3) == minimizedGroupboxes.groupBox3) btnExpand3.switchBox();
            if ((closedboxes & minimizedGroupboxes.groupBox4) == minimizedGroupboxes.groupBox4) btnExpand4.switchBox();
            g.Dispose();

        }
        #endregion HighRes
        public void maximizer(string ix)
        {
            WindowState = FormWindowState.Maximized;
        }


        /// <summary>
        /// Sizes each settings combo to its measured content width plus a DPI-scaled margin. At
        /// DpiFaktor 1.5 the margin is round(20*1.5) = 30 px. The one Graphics object is shared by
        /// all measurements and disposed afterwards.
        /// </summary>
        internal void adjustCombos()
        {
            Graphics g = CreateGraphics();
            int z = (int)Math.Round(20f * DpiFaktor);
            cbxFormat.Width = cbxFormat.getMyLength(g) + z;
            cbxFramerate.Width = cbxFramerate.getMyLength(g) + z;
            cbxMikroskop.Width = cbxMikroskop.getMyLength(g) + z;
            cbxZusatzfaktor.Width = cbxZusatzfaktor.getMyLength(g) + z;
            cbxzoom.Width = cbxzoom.getMyLength(g) + z;
            cbxObjektiv.Width = cbxObjektiv.getMyLength(g) + z;
            g.Dispose();
        }

        #region "Init"


        /// <summary>
        /// Sets the toolstrip image size and moves the sliders down for the DPI factor in dpiFkt.
        /// At dpiFkt 1.5 icons become (int)(24.0) = 24 px and each slider moves round(0.5*10) = 5
        /// px lower; at 1.0 the offset is 0.
        /// </summary>
        private void adjustSliders_Buttons()
        {

            int iconside = (int)(16f * dpiFkt); // 16 ist der Programm-übliche Wert
            tsMain.ImageScalingSize = new Size(iconside, iconside);
            tsMessen.ImageScalingSize = new Size(iconside, iconside);
            tsAnnot.ImageScalingSize = new Size(iconside, iconside);
            tsZaehlen.ImageScalingSize = new Size(iconside, iconside);

            // Sliderposition anpassen
            int slValX = (int)Math.Round((dpiFkt - 1) * 10);
            // Each slider keeps its X position and only its Y position is shifted; calling this
            // twice would move the sliders twice.
            tbrLinienstaerke.Location = new Point(tbrLinienstaerke.Location.X, tbrLinienstaerke.Location.Y + slValX);
            tBrDurchmesser_Markierungen.Location = new Point(tBrDurchmesser_Markierungen.Location.X, tBrDurchmesser_Markierungen.Location.Y + slValX);
            tbrBelichtung.Location = new Point(tbrBelichtung.Location.X, tbrBelichtung.Location.Y + slValX);
            tbrBelichtungsauto.Location = new Point(tbrBelichtungsauto.Location.X, tbrBelichtungsauto.Location.Y + slValX);
            tbrAutoMax.Location = new Point(tbrAutoMax.Location.X, tbrAutoMax.Location.Y + slValX);
            tbrVerstaerkung.Location = new Point(tbrVerstaerkung.Location.X, tbrVerstaerkung.Location.Y + slValX);
            TbrWb_rot.Location = new Point(TbrWb_rot.Location.X, TbrWb_rot.Location.Y + slValX);
            tbrWb_gruen.Location = new Point(tbrWb_gruen.Location.X, tbrWb_gruen.Location.Y + slValX);
            tbrWb_blau.Location = new Point(tbrWb_blau.Location.X, tbrWb_blau.Location.Y + slValX);
            tbrSaettigung_dfk41.Location = new Point(tbrSaettigung_dfk41.Location.X, tbrSaettigung_dfk41.Location.Y + slValX);
            tbrGamma.Location = new Point(tbrGamma.Location.X, tbrGamma.Location.Y + slValX);
            tbrBlackpoint.Location = new Point(tbrBlackpoint.Location.X, tbrBlackpoint.Location.Y + slValX);
            tbrSchaerfe.Location = new Point(tbrSchaerfe.Location.X, tbrSchaerfe.Location.Y + slValX);
            tbrDenoise.Location = new Point(tbrDenoise.Location.X, tbrDenoise.Location.Y + slValX);
            tbrFarbton.Location = new Point(tbrFarbton.Location.X, tbrFarbton.Location.Y + slValX);
        }
        #endregion "Init"




        /// <summary>
        /// The measurement display is hidden first, and the configuration is saved before the child
        /// windows close, while the camera control and combos still hold their current state.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MeasureDisplay != null)
                MeasureDisplay.Visible = false;
            saveConfiguration();
            // i is never advanced, so the loop relies on each Close removing that child from
            // MdiChildren; index 0 then always names the next remaining child.
            int i = 0;
            while (i < MdiChildren.Length)
                MdiChildren[i].Close();
            EnableStandby();
        }


        /// <summary>
        /// Loads the stored defaults into PMS and onto the controls. When called from the context
        /// menu, only some groups of values are taken from the defaults and merged into the
        /// previous PMS. In that case MeasureDisplay must be non-null, because it is dereferenced
        /// without a check.
        /// </summary>
        internal void transferPreferencedValues(bool comesFromContextMenu, bool isNotFromRestoreStandardSettings, bool isFromStart)
        {
            // PMSold starts as a fresh Preferences object and becomes a copy of the current PMS
            // only when the call comes from the context menu.
            Preferences PMSold = new Preferences();
            if (comesFromContextMenu) PMSold = PMS.copyPreferences();
            PMS = voreinstellungen.copyPreferences();

            if (comesFromContextMenu)
            {
                if (MeasureDisplay.activeSelectable != null)
                {
                    // Line colour and width come from the defaults only while a selectable
                    // annotation is active; otherwise the old line settings stay.
                    PMSold.LineColor = PMS.LineColor;
                    PMSold.LineWidth = PMS.LineWidth;
                }

                // A null activeSelectable is not a SingleArrow, so font settings are also copied
                // when nothing is selected.
                if (MeasureDisplay.activeMoveable != null || !(MeasureDisplay.activeSelectable is SingleArrow))
                {
                    PMSold.UsedFont = PMS.UsedFont;
                    PMSold.FontColor = PMS.FontColor;
                    PMSold.FontBgColor = PMS.FontBgColor;
                    PMSold.UseFontBgColor = PMS.UseFontBgColor;
                }
                // The merged set becomes PMS as a copy, so later changes to PMS do not touch
                // PMSold.
                PMS = PMSold.copyPreferences();
            }

            tbrLinienstaerke.Value = PMS.LineWidth;
            cbxHintergrundfarbe_verwenden_messen.Checked = PMS.UseFontBgColor;
            if (!(comesFromContextMenu))
            {
                // With best fit set, zoom entry 17 is selected and the step zoom buttons are
                // disabled.
                if (PMS.SetBestFit)
                {
                    cbxzoom.SelectedIndex = 17;
                    tsbtnZoom_plus.Enabled = false;
                    tsbtnZoom_minus.Enabled = false;
                }

                cbxAktive_messung_einblenden.Checked = PMS.ShowOnlyActiveAnnotation;
                if (TheScope != null)
                {
                    // When the scope defines neither µm nor mm, the stored PMS unit is only
                    // reflected in the menu; otherwise the scope's unit overrides PMS.Units.
                    // Without a scope, selUnits is also used.
                    if (!TheScope.useµm & !TheScope.usemm)
                        selUnits();
                    else if (TheScope.useµm)
                        PMS.Units = unit_of_length.µm;
                    else
                        PMS.Units = unit_of_length.mm;
                }
                else
                    selUnits();

                cbxAktive_zaehlung_einblenden.Checked = PMS.ShowOnlyActiveCounting;
                tBrDurchmesser_Markierungen.Value = PMS.MarkDiameter;
                cbxZaehlung_benennen.Checked = PMS.NeueZahlungBenennen;
                // Antialiasing is left alone when restoring standard settings. During startup it
                // is applied only once isStartCam has been set by opening a camera from the menu.
                if (isNotFromRestoreStandardSettings)
                {
                    if (!isFromStart || isStartCam)
                    {
                        // hier ist der ursprüngliche Fehler: vor Änderung ohne die Prüfung, da also immer true, was beim Start zu einem zweitenm Bild führte.
                        cbx_Antialiasing.Checked = PMS.UseAntialiasing;
                    }
                }
            }
        }

        /// <summary>
        /// Only updates the two unit menu checks on MeasureDisplay. Any unit other than µm checks
        /// mm, and nothing happens while MeasureDisplay is null.
        /// </summary>
        private void selUnits()
        {
            if (PMS.Units == unit_of_length.µm)
            {
                if (MeasureDisplay != null)
                {
                    MeasureDisplay.tsmiµm.Checked = true;
                    MeasureDisplay.tsmimm.Checked = false;
                }
            }
            else if (MeasureDisplay != null)
            {
                MeasureDisplay.tsmiµm.Checked = false;
                MeasureDisplay.tsmimm.Checked = true;
            }
        }

        #region Configuration
        /// <summary>
        /// Writes all settings to cfgpath when saveCFGFile is set. First the current microscope,
        /// factor and lens choices are stored in the active camera's definition, so they are part
        /// of the serialized camera lists.
        /// </summary>
        internal void saveConfiguration()
        {
            FileStream fs;
            BinaryFormatter bf;
            if (saveCFGFile)
            {
                // Per-camera choices are stored only when a device is open. Each of scope, factor
                // and lens is written only when its save flag is set and its combo has a
                // selection, and factor and lens are saved only together with a scope.
                if (icImagingControl1 != null && icImagingControl1.Device != "")
                {
                    GenericCam myCam;
                    myCam = findCam();
                    if (myCam.Savescope)
                    {
                        if (cbxMikroskop.SelectedIndex != -1)
                        {
                            myCam.MyScope = cbxMikroskop.SelectedItem.ToString();
                            if (myCam.Savefactor)
                            {
                                // The combo index is used directly as an index into
                                // TheScope.intermediateFactors, so the combo entries must stay in
                                // the same order as that list; the same holds for cbxObjektiv and
                                // TheScope.lenses.
                                if (cbxZusatzfaktor.SelectedIndex != -1)
                                    myCam.MyFactor = ((IntermediateFactor) TheScope.intermediateFactors[cbxZusatzfaktor.SelectedIndex]).Faktor;
                            }

                            if (myCam.Savelens)
                            {
                                if (cbxObjektiv.SelectedIndex != -1)
                                {
                                    myCam.MyLens = ((ObjectiveLens) TheScope.lenses[cbxObjektiv.SelectedIndex]).Magnification;
                                    // The lens description is saved only while its label is shown
                                    // and not empty; in every other case an empty string is
                                    // stored.
                                    if (labelObjektivDescr.Visible && labelObjektivDescr.Text != "" && labelObjektivDescr.Text is object)
                                    {
                                        myCam.MyLensDescr = labelObjektivDescr.Text;
                                    }
                                    else
                                    {
                                        myCam.MyLensDescr = "";
                                    }
                                }
                            }
                        }
                    }
                }

                // The previous file is copied to cfgBak before FileMode.Create truncates cfgpath,
                // so a failed write still leaves the last good settings in the backup. The old
                // backup is deleted first, because File.Copy without overwrite fails when the
                // target exists.
                if (File.Exists(cfgpath))
                {
                    if (File.Exists(cfgBak))
                    {
                        File.Delete(cfgBak);
                    }

                    File.Copy(cfgpath, cfgBak);
                }

                // If the selected frame rate is below 8 while starvisFRIdx is below 4, the index
                // is set to 7; for example, index 2 with rate 5 becomes 7. A missing selection or
                // a non-numeric entry makes Parse throw, and the empty catch then keeps the index
                // unchanged.
                try
                {
                    int fr = int.Parse(cbxFramerate.SelectedItem.ToString());
                    if (starvisFRIdx < 4 && fr < 8)
                        starvisFRIdx = 7;
                }
                catch
                {
                }

                // The values are written one after another into a single stream, so their sequence
                // and types are the file format: they can only be read back in exactly this order.
                fs = new FileStream(cfgpath, FileMode.Create);
                bf = new BinaryFormatter();
                bf.Serialize(fs, Microscopes);
                bf.Serialize(fs, Cameras);
                bf.Serialize(fs, IEEECams);
                bf.Serialize(fs, Calibrations);
                bf.Serialize(fs, usedImageOptions);
                bf.Serialize(fs, lastUsedImageParams);
                bf.Serialize(fs, usedVideoOptions);
                bf.Serialize(fs, voreinstellungen);
                bf.Serialize(fs, preferredDirectory);
                bf.Serialize(fs, lastOpenedFiles);
                bf.Serialize(fs, closedboxes);
                bf.Serialize(fs, degreeOfDynamic);
                bf.Serialize(fs, dynClipping);
                bf.Serialize(fs, stackOptions);
                bf.Serialize(fs, wb_Red);
                bf.Serialize(fs, wb_Green);
                bf.Serialize(fs, wb_Blue);
                bf.Serialize(fs, prfsDateTime);
                bf.Serialize(fs, usePrefsForDateTime); // #22
                // A null directory is written as the string "none", so this slot always holds a
                // string.
                if (lastMLIDir is object)
                {
                    bf.Serialize(fs, lastMLIDir);
                }
                else
                {
                    bf.Serialize(fs, "none");
                }

                // #23
                bf.Serialize(fs, starvisFRIdx);
                bf.Serialize(fs, BlineThickness);
                bf.Serialize(fs, BlineColor);
                bf.Serialize(fs, BlineLength);
                bf.Serialize(fs, cfgVersion);
                bf.Serialize(fs, showScaleValue);
                bf.Serialize(fs, FormatForVideo);
                bf.Serialize(fs, FramerateForVideo);
                bf.Serialize(fs, showScaleLimits);
                bf.Serialize(fs, CamDefsWithBinning);
                bf.Serialize(fs, CamDefsWithoutBinning);
                bf.Serialize(fs, fwColor);
                // Zeug für version 6
                bf.Serialize(fs, prfsRuntime);
                bf.Serialize(fs, usePrefsForRuntime);
                bf.Serialize(fs, allCVDs);
                bf.Serialize(fs, saveMLIWithoutBorder);
                bf.Serialize(fs, deleteAnnotsAfterFreeze);
                bf.Serialize(fs, deleteCountingsAfterFreeze);
                bf.Serialize(fs, HeliconFocus);
                bf.Serialize(fs, useEnglish);
                bf.Serialize(fs, startDirect);
                bf.Serialize(fs, btnSize);
                bf.Serialize(fs, topControlVisible);
                bf.Serialize(fs, leftControlVisible);
                bf.Serialize(fs, bottomControlVisible);
                bf.Serialize(fs, cameraButtonVisible);
                bf.Serialize(fs, videoButtonVisible);
                bf.Serialize(fs, formerFSsize);
                bf.Serialize(fs, topCLoc);
                bf.Serialize(fs, LeftCLoc);
                bf.Serialize(fs, BottomCLoc);


                // The stream is closed only on the normal path; an exception from Serialize leaves
                // before this call.
                fs.Close();
            }
        }



        #endregion Configuration

        #region setCam

        /// <summary>
        /// Setting isStartCam first lets transferPreferencedValues apply antialiasing once a camera
        /// is opened from the menu.
        /// </summary>
        private void OpenCamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            isStartCam = true;
            manageOpenCamForm(false, false);
        }

        /// <summary>
        /// Opens a camera either with or without the OpenCam dialog. changecam switches to the
        /// other camera when exactly two are listed, and resetcam reopens the camera at
        /// idxOfUsedCam. The dialog is skipped when a format is already preselected, or when
        /// startDirect names the serial number of a connected device and only one camera is listed.
        /// Every path that selects a camera goes through manageCamSel.
        /// </summary>
        private void manageOpenCamForm(bool changecam, bool resetcam)
        {
            computerInfo = new ComputerInfo();
            // Any earlier performance timer is disposed before a new one is created, so repeated
            // camera changes do not leave several timers calling checkPerformance every 1500 ms.
            PerformanceChecker?.Dispose();
            PerformanceChecker = new Timer();
            PerformanceChecker.Interval = 1500;
            PerformanceChecker.Tick += checkPerformance;
            PerformanceChecker.Enabled = true;
            start = new OpenCam(Cameras, IEEECams, UsedDevices, this);
            if ((changecam && start.lstCams.Items.Count == 2) | (resetcam))
            {
                if (changecam)
                {
                    // With two cameras, changing picks whichever index is not the current one: 0
                    // becomes 1 and 1 becomes 0.
                    if (idxOfUsedCam == 0)
                        start.lstCams.SelectedIndex = 1;
                    else
                        start.lstCams.SelectedIndex = 0;
                }
                else
                    start.lstCams.SelectedIndex = idxOfUsedCam;
                // When the dialog already has a format selected, it is used while hidden and then
                // closed; otherwise it is shown modally, and a selection counts only if the user
                // confirms with OK and the device could be opened.
                if (start.comboBoxFormat.SelectedIndex != -1)
                {
                    start.Visible = false;
                    start.useSelectedCam();
                    manageCamSel();
                    start.Close();
                    // Kamerateil fertig
                }
                else
                {
                    if (DialogResult.OK == start.ShowDialog())
                    {
                        if (!start.CanNotOpenDevice)
                        {
                            manageCamSel();
                        }
                    }
                }
            }
            else
            {
                bool gotIt = false;
                // The string "none" means no direct-start camera. The check needs an existing
                // imaging control to list the connected devices, and any device whose serial
                // number matches startDirect sets gotIt.
                if (startDirect != "none")
                {
                    if (start.lstCams.Items.Count == 1)
                    {
                        if (icImagingControl1 is object)
                        {
                            foreach (TIS.Imaging.Device device in icImagingControl1.Devices)
                            {
                                if (device.GetSerialNumber() == startDirect)
                                {
                                    gotIt = true;
                                }
                            }
                        }
                    }
                }

                if (gotIt)
                {
                    manageCamSel();
                }
                else if (DialogResult.OK == start.ShowDialog())
                {
                    if (!start.CanNotOpenDevice)
                    {
                        manageCamSel();
                    }
                }
            }

            // The dynamic enhancer button is hidden for the listed sensor categories and one
            // device name, and the monochrome controls are hidden for one device. These checks use
            // the control that manageCamSel may just have replaced.
            if (icImagingControl1 is object)
            {
                if (icImagingControl1.deviceKategorie == "starvis12" || icImagingControl1.deviceKategorie == "starvis" || icImagingControl1.deviceKategorie == "pregius" || icImagingControl1.deviceKategorie == "pregius_3" || icImagingControl1.deviceKategorie == "exmor" || icImagingControl1.Device == "USB39 UR0521 F")
                    tsbtnDynamicEnhancer.Visible = false;
                if (icImagingControl1.Device == "USB39 UX265 M")
                {
                    tsbtnMonochromator.Visible = false;
                    icImagingControl1.TopLayer.tsmiMonochrom.Visible = false;
                    if (MeasureDisplay != null)
                        MeasureDisplay.tsmiMonochrom.Visible = false;
                }
            }

            // After a camera change, the ruler panels and the workspace check are restored from
            // the defaults. Full screen or best fit selects the last zoom entry.
            if (MeasureDisplay != null && changecam)
            {
                if (voreinstellungen.ShowRuler)
                {
                    linealToolStripMenuItem.Checked = true;
                    MeasureDisplay.topPanel.Visible = true;
                    MeasureDisplay.leftPanel.Visible = true;
                }
                else
                {
                    linealToolStripMenuItem.Checked = false;
                }

                tsmiArbeitsbereich.Checked = true;
                if (voreinstellungen.Vollbild || voreinstellungen.SetBestFit)
                    cbxzoom.SelectedIndex = cbxzoom.Items.Count - 1;
            }

            adjustCombos();
        }


        /// <summary>
        /// Builds the video window for the camera chosen in the OpenCam dialog held in start. The
        /// chosen index and the count are stored first, because a later change or reset uses them
        /// to pick a camera without asking. With no IEEECams defined, the method warns and returns
        /// before creating any window.
        /// </summary>
        private void manageCamSel()
        {
            idxOfUsedCam = start.lstCams.SelectedIndex;
            numberOfCams = start.lstCams.Items.Count;

            if (IEEECams.Count == 0)
            {
                _ = MessageBox.Show(Res1.M1, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each call creates a new Display and replaces icImagingControl1 with that display's
            // imaging control, so every step below works on the new control. Its panels stay
            // hidden until setup is done.
            videoDisplay = new Display();
            hideVideoDisplay();
            videoDisplay.MdiParent = this;
            videoDisplay.icImagingControl2.OverlayBitmap.Enable = true;
            videoDisplay.icImagingControl2.OverlayBitmap.DropOutColor = transparentColor;
            icImagingControl1 = videoDisplay.icImagingControl2;

            cbxKamera.Items.Clear();
            cbxFramerate.Items.Clear();
            bool deviceIsN;
            // A device is listed only if no CameraDef in Cameras uses it as Grabber, and only if
            // UsedDevices does not already hold it, unless it is the device picked in the dialog.
            for (int i = 0, loopTo = icImagingControl1.Devices.Length - 1; i <= loopTo; i++)
            {
                deviceIsN = true;
                for (int j = 0, loopTo1 = Cameras.Count - 1; j <= loopTo1; j++)
                {
                    if (((CameraDef) Cameras[j]).Grabber == icImagingControl1.Devices[i])
                    {
                        deviceIsN = false;
                    }
                }

                if (deviceIsN)
                {
                    if (!UsedDevices.Contains(icImagingControl1.Devices[i].ToString()) || start.lstCams.SelectedItem.ToString() == icImagingControl1.Devices[i].ToString())
                    {
                        // Known device names are shown under a display name, and any other name is
                        // added unchanged.
                        switch (icImagingControl1.Devices[i].ToString())
                        {
                            case "DFK 23G274":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive CCD 2MP");
                                    break;
                                }

                            case "DFx 41AU02":
                                {
                                    _ = cbxKamera.Items.Add("DFK 41AU02");
                                    break;
                                }

                            case "DMx 72AUC02":
                                {
                                    _ = cbxKamera.Items.Add("DMK 72AUC02");
                                    break;
                                }

                            case "DFx 51AU02":
                                {
                                    _ = cbxKamera.Items.Add("DFK 51AU02");
                                    break;
                                }

                            case "USB29 QXC F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive USB3 5MP");
                                    break;
                                }

                            case "USB39 UR0521 F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive USB3 5MP R2");
                                    break;
                                }

                            case "USB39 UR0521 F 1":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive USB3 5MP R2 1");
                                    break;
                                }

                            case "DFK 23UP031":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive USB3 5MP");
                                    break;
                                }

                            case "DFK 72AUC02":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive USB2 5MP");
                                    break;
                                }

                            case "A UCC2 QSX F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive USB2 5MP");
                                    break;
                                }

                            case "USB39 UX264 F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive 5MP+");
                                    break;
                                }

                            case "USB39 UX265 F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive 3MP+");
                                    break;
                                }

                            case "USB39 UX265 M":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive Mono");
                                    break;
                                }

                            case "USB39 UX178 F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive 6,4MP");
                                    break;
                                }

                            case "USB39 UX178 F 1":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive 6,4MP 1");
                                    break;
                                }

                            case "USB39 UX226 F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive 12MP");
                                    break;
                                }

                            case "USB39 X183 F":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive MultiFormat");
                                    break;
                                }

                            case "USB39 X183 F 1":
                                {
                                    _ = cbxKamera.Items.Add("MikroLive MultiFormat 1");
                                    break;
                                }

                            default:
                                {
                                    _ = cbxKamera.Items.Add(icImagingControl1.Devices[i].ToString());
                                    break;
                                }
                        }
                    }
                }
            }

            // IndexOf returns -1 when no combo entry equals the dialog's item, leaving the camera
            // combo unselected. Analog cameras are matched by the item's text, others by the item
            // itself.
            if (!icImagingControl1.isAnalogCam)
                cbxKamera.SelectedIndex = cbxKamera.Items.IndexOf(start.lstCams.SelectedItem);
            else
                cbxKamera.SelectedIndex = cbxKamera.Items.IndexOf(start.lstCams.SelectedItem.ToString());
            cbxFormat.SelectedIndex = start.comboBoxFormat.SelectedIndex;


            // Splitter padding grows in steps with the DPI factor, and each threshold is strict.
            // At DpiFaktor 1.5 it is (int)6 + 1 = 7; at 2.0 it is 8 + 1 + 2 + 1 = 12.
            int pf = (int)(4f * DpiFaktor);

            if (DpiFaktor > 1.25)
                pf += 1;
            if (DpiFaktor > 1.5)
                pf += 2;
            if (DpiFaktor > 1.75)
                pf += 1;
            if (DpiFaktor > 2)
                pf += 1;
            if (DpiFaktor > 2.25)
                pf += 2;
            if (DpiFaktor > 2.5)
                pf += 1;
            if (DpiFaktor > 2.75)
                pf += 1;
            if (DpiFaktor > 3)
                pf += 1;
            if (DpiFaktor > 3.25)
                pf += 2;

            normalSplitDistance = groupBox1.Width + pf;
            SpContainer.SplitterDistance = normalSplitDistance;
            SpContainer.Panel1Collapsed = !tsmiArbeitsbereich.Checked;

            // The imaging control stays hidden while the display window is shown; only the main
            // panel is made visible later, through showVideoDisplay.
            videoDisplay.WindowState = FormWindowState.Maximized;
            ((Control) icImagingControl1).Visible = false;

            videoDisplay.Show();
            videoDisplay.comesFromDateiNeu = false;

            if (symbolleisteToolStripMenuItem.Checked == true && !videoDisplay.firstStartWithFullsize) // #13
            {
                MainMenuStrip.Visible = false;
                tsMain.Visible = true;
                MainMenuStrip.Visible = true;
            }
            else
            {
                tsMain.Visible = false;
            }

            // fixformat runs only when a last used device is recorded.
            if (LastUsedDevice != "")
            {
                fixformat(false);
            }

            showVideoDisplay();
            // The frame-rate handler is attached to the new control's counter; the control is new
            // on each call, so it is attached once per control.
            icImagingControl1.FrameRateCounter.Tick += icImagingControl1.countFrameRate;
            // MeasureDisplay is used here without a null check, so it must be available by this
            // point.
            if (PMS.ShowDate)
                MeasureDisplay.manageDate();
            if (PMS.ShowTime)
                MeasureDisplay.manageTime();
            MeasureDisplay.topControlFS.initThis(this);
            setCamPrefs(); // microscope, factor and objective stored with this camera

        }


        /// <summary>
        /// Returns true only when camera, format, microscope, objective and factor combos all have
        /// a selection.
        /// </summary>
        private bool checkCombos()
        {
            var ret = false;
            if (cbxKamera.SelectedIndex != -1 && cbxFormat.SelectedIndex != -1 && cbxMikroskop.SelectedIndex != -1 && cbxObjektiv.SelectedIndex != -1 && cbxZusatzfaktor.SelectedIndex != -1)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Hides all three display panels. showVideoDisplay makes only the main panel visible
        /// again, so top and left stay hidden until other code shows them.
        /// </summary>
        private void hideVideoDisplay()
        {
            videoDisplay.topPanel.Visible = false;
            videoDisplay.mainPanel.Visible = false;
            videoDisplay.leftPanel.Visible = false;
        }


        private void showVideoDisplay()
        {
            videoDisplay.mainPanel.Visible = true;
        }



        /// <summary>
        /// Restores the microscope, factor and lens stored with the current camera. If the stored
        /// microscope is not in the list, or the camera does not save a scope, the selections are
        /// cleared, and the flip routines are called when voreinstellungen.isFlipped is set.
        /// </summary>
        internal void setCamPrefs()
        {
            GenericCam myCam;
            myCam = findCam();
            if (myCam.Savescope)
            {
                bool goon = true;
                if (cbxMikroskop.Items.Contains(myCam.MyScope))
                {
                    cbxMikroskop.SelectedIndex = cbxMikroskop.Items.IndexOf(myCam.MyScope);
                }
                else
                {
                    cbxMikroskop.SelectedIndex = -1;
                    if (voreinstellungen.isFlipped)
                    {
                        activateHorizontalFlip();
                        activateVerticalFlip();
                    }

                    goon = false;
                }

                // Factor and lens are restored only when the microscope was found, because their
                // indexes come from TheScope.
                if (goon)
                {
                    if (myCam.Savefactor)
                    {
                        // A factor index of -1 clears the selection. A lens whose magnification
                        // and description pair is not found leaves the objective combo as it was.
                        if (TheScope.getFactorIndex(myCam.MyFactor) != -1)
                            cbxZusatzfaktor.SelectedIndex = TheScope.getFactorIndex(myCam.MyFactor);
                        else
                            cbxZusatzfaktor.SelectedIndex = -1;
                    }

                    if (myCam.Savelens)
                    {
                        if (TheScope.getLensDescrCombination(myCam.MyLens, myCam.MyLensDescr) != -1)
                        {
                            cbxObjektiv.SelectedIndex = TheScope.getLensDescrCombination(myCam.MyLens, myCam.MyLensDescr);
                            labelObjektivDescr.Text = myCam.MyLensDescr;
                        }
                    }
                }
            }
            else
            {
                cbxObjektiv.SelectedIndex = -1;
                cbxMikroskop.SelectedIndex = -1;
                cbxZusatzfaktor.SelectedIndex = -1;
                labelObjektivDescr.Visible = false;
                labelObjektivDescr.Text = "";
                if (voreinstellungen.isFlipped)
                {
                    activateHorizontalFlip();
                    activateVerticalFlip();
                }
            }
        }


        /// <summary>
        /// Looks up the definition of the camera behind icImagingControl1.
        /// </summary>
        internal GenericCam findCam()
        {
            return findCam(icImagingControl1);
        }

        /// <summary>
        /// Non-analog cameras are found in IEEECams by device name plus serial number, and analog
        /// cameras in Cameras by CamName. The returned object is the stored entry, so changes to it
        /// are part of what saveConfiguration serializes.
        /// </summary>
        internal GenericCam findCam(myImagingControl ic)
        {
            int i;
            if (!ic.isAnalogCam)
            {
                i = IEEECams.GetDeviceIndex(ic.Device, ic.serialNumber());
                return (GenericCam) IEEECams[i];
            }
            else
            {
                int j = Cameras.GetCamIndex(ic.CamName);
                return (GenericCam) Cameras[j];
            }
        }


        /// <summary>
        /// Same lookup by device name and serial number as findCam, but returns the entry typed as
        /// IEEEDef.
        /// </summary>
        internal IEEEDef findML20MP(string dev, string sn)
        {
            int i = IEEECams.GetDeviceIndex(dev, sn);
            return (IEEEDef) IEEECams[i];
        }


        /// <summary>
        /// Reacts only when the chosen entry's text differs from the current device name. When
        /// ChangeDispaly is false, the running camera is stopped, its frame filters and deshading
        /// state are reset, the active child's microscope is saved, and initCam is run. When it is
        /// true, only the deshading button text follows whether a deshading filter exists.
        /// </summary>
        private void comboBoxCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxKamera.SelectedIndex >= 0 && icImagingControl1.Device != cbxKamera.Items[cbxKamera.SelectedIndex].ToString())
            {
                if (!ChangeDispaly)
                {
                    bool changedWindow = true;
                    if (icImagingControl1.CamName is object)
                    {
                        changedWindow = false;
                        // Live video is stopped before the frame filters are cleared, and
                        // restarted afterwards only if doStart is set.
                        if (icImagingControl1.LiveVideoRunning)
                            icImagingControl1.ICLiveStop();
                        icImagingControl1.DeviceFrameFilters.Clear();
                        btnDeshading_deaktivieren.Visible = false;
                        btnDeshading_deaktivieren.Text = Res2.T2;
                        btnDeshading.Text = "Start";
                        if (icImagingControl1.doStart)
                        {
                            icImagingControl1.ICLiveStart(true);
                        }
                    }

                    if (icImagingControl1.CamName is object || MdiChildren.Length > 1)
                    {
                        // The active MDI child is cast to Display, so when this runs it must be a
                        // Display.
                        var childDisplay = (Display) ActiveMdiChild;
                        childDisplay.saveCamMicroscope();
                    }

                    initCam();
                    // 5497 needs next two lines
                    if (icImagingControl1.deviceKategorie == "starvis12" || icImagingControl1.deviceKategorie == "starvis" || icImagingControl1.deviceKategorie == "pregius" || icImagingControl1.deviceKategorie == "pregius_3" || icImagingControl1.deviceKategorie == "exmor" || icImagingControl1.Device == "USB39 UR0521 F")
                    {
                        // For these sensor categories the auto-maximum slider range is set to 0
                        // and the numeric box maximum to 1.
                        nudAutoMax.Maximum = decimal.One;
                        tbrAutoMax.Maximum = 0;
                    }

                    if (icImagingControl1.deviceKategorie == "pregius" || icImagingControl1.deviceKategorie == "pregius_3")
                    {
                        tbrBelichtung.Maximum = 9;
                        nudBelichtung.Maximum = new decimal(4);
                    }

                    // anderer Objektivsatz (bei Benutzung von verschiedenen Kameras an einem Mikroskop)
                    if (!changedWindow)
                    {
                        setCamPrefs();
                    }
                }
                else
                {
                    if (icImagingControl1.DeshadingFilterExists)
                        btnDeshading.Text = "Stop";
                    else
                        btnDeshading.Text = "Start";
                }

                // Calibration is checked on every accepted camera change. The saved deshading
                // filter is checked only once a format is selected.
                CheckCalibration();
                if (cbxFormat.SelectedItem != null)
                {
                    checkDeshadeFilterSaved();
                }

                tslblCam.Text = cbxKamera.SelectedItem.ToString();
            }
        }
        #endregion setCam

        #endregion "Methods"
    }

}
