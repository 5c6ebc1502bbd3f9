/*
 * Drives the main form and its camera dialogs through the WinForms message loop, then checks which
 * camera, format, frame rate and live image size result. Each test gets its own devices file with
 * two camera lines, named by the TIS_IMAGING_DEVICES variable, and a fresh configuration folder;
 * Dispose restores the variable and deletes the file. Start shows Form1 and answers its camera
 * dialog through Choose, and Wait pumps messages so the camera can open. LiveImageSize reads the
 * size of the current frame buffer. Tests that need other devices rewrite the file before they
 * create a Form1.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using menu;
using Xunit;
using static Mikroskop.Tests.TestApp;

namespace Mikroskop.Tests
{
    /// <summary>
    /// Choosing and configuring the camera, with two cameras in the stand-in's devices file: the
    /// MikroLive 5MP+ (fixed format list) and the MikroLive MultiFormat (own resolution formats).
    /// The devices file is named by TIS_IMAGING_DEVICES, set for each test and restored after it.
    /// </summary>
    public class CameraTests : IDisposable
    {
        /// <summary>
        /// The names the camera list and the format dialog show for the two device lines below.
        /// </summary>
        const string FivePlus = "MikroLive 5MP+";
        const string MultiFormat = "MikroLive MultiFormat";
        /// <summary>
        /// Fields are separated by semicolons: device name, serial number, comma-separated formats
        /// and comma-separated frame rates. Only the five distinct RGB32 sizes show up in the
        /// expected format list; the RGB24 and Y800 entries add no rows.
        /// </summary>
        const string FivePlusLine = "USB39 UX264 F; 18810264; RGB32 (2448x2048), RGB32 (1920x1080), RGB32 (2448x1376), RGB32 (2448x1530), RGB32 (2448x1836), RGB24 (2448x2048), Y800 (2448x2048); 60, 30, 25, 20, 15, 12.5, 10, 8, 7.5, 5, 3.75";
        /// <summary>
        /// A bracketed binning mark shows up as a " - Binning" suffix in the expected list. The
        /// 1824x1216 3x entry and the Y800 entry do not appear there.
        /// </summary>
        const string MultiFormatLine = "USB39 X183 F; 41810183; RGB32 (5472x3648), RGB32 (3840x2160), RGB32 (2736x1824) [Binning 2x], RGB32 (1920x1080) [Binning 2x], RGB32 (1824x1216) [Binning 3x], Y800 (5472x3648); 60, 20, 15, 10, 7.5, 5, 3.75";

        /// <summary>
        /// Read once when the test instance is created, so Dispose can put back the caller's value,
        /// including null for an unset variable.
        /// </summary>
        readonly string oldDevices = Environment.GetEnvironmentVariable("TIS_IMAGING_DEVICES");
        /// <summary>
        /// The GUID makes the temp file name unique, so test instances never share a devices file.
        /// </summary>
        readonly string devicesFile = Path.Combine(Path.GetTempPath(), "mikroskop-devices-" + Guid.NewGuid().ToString("N") + ".txt");

        public CameraTests()
        {
            // The file is written before the variable points to it. A test may overwrite it
            // afterwards, but only before it creates a Form1.
            File.WriteAllLines(devicesFile, new[] { FivePlusLine, MultiFormatLine });
            Environment.SetEnvironmentVariable("TIS_IMAGING_DEVICES", devicesFile);
            // Gives each test an empty configuration folder, so stored start formats and
            // direct-start settings from other tests do not leak in.
            TestApp.NewConfigFolder();
        }

        public void Dispose()
        {
            // Restoring before deleting means the variable never names a missing file once the
            // test is over.
            Environment.SetEnvironmentVariable("TIS_IMAGING_DEVICES", oldDevices);
            File.Delete(devicesFile);
        }

        /// <summary>
        /// Runs the message loop for ms milliseconds. Unlike DoEvents it also returns while the
        /// live image's frame timer is always due (the MultiFormat's 60 frames per second).
        /// </summary>
        static void Wait(int ms)
        {
            var ctx = new ApplicationContext();
            var t = new Timer { Interval = ms };
            // The timer stops itself before ending the loop, so it ticks only once. ExitThread
            // makes the blocking Application.Run below return.
            t.Tick += (s, e) => { t.Stop(); ctx.ExitThread(); };
            t.Start();
            Application.Run(ctx);
            t.Dispose();
        }

        /// <summary>Answers the camera dialog: camera cam (null: the preselected one) with format format (null: the preselected one).</summary>
        static bool Choose(OpenCam dlg, string cam, string format)
        {
            // A null cam keeps whatever camera the dialog preselected. The tests use this to check
            // which camera is offered by default.
            if (cam != null)
                dlg.lstCams.SelectedItem = cam;
            // When the selected camera yields no formats, OK is not pressed and false is returned
            // to the caller.
            if (dlg.comboBoxFormat.Items.Count == 0)
                return false;
            // A null format keeps the preselected format. This is how the tests observe a stored
            // start format.
            if (format != null)
                dlg.comboBoxFormat.SelectedItem = format;
            ((Button)dlg.AcceptButton).PerformClick();
            return true;
        }

        /// <summary>Form1 shown; in its camera dialog cam with format is chosen.</summary>
        static Form1 Start(string cam, string format)
        {
            var form = new Form1();
            TestApp.WhileDialog<OpenCam>(form.Show, dlg => Choose(dlg, cam, format));
            // One second lets the chosen camera open and its live video start before any assertion
            // runs.
            Wait(1000);
            return form;
        }

        /// <summary>
        /// ToString turns items into strings, so they can be compared with string arrays whatever
        /// type the combo holds.
        /// </summary>
        static string[] Items(ComboBox c) => c.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        static string[] Items(ToolStripComboBox c) => c.Items.Cast<object>().Select(o => o.ToString()).ToArray();
        static Size LiveImageSize(Form1 form)
        {
            // The short pause lets at least one frame in the current format reach the active
            // buffer, so its size reflects the latest format change.
            Wait(400);
            return form.icImagingControl1.ImageActiveBuffer.Bitmap.Size;
        }

        /// <summary>Opens the camera's settings dialog (Bearbeiten, Kamerakonfiguration) and lets answer fill it; OK.</summary>
        static void ConfigureCamera(Form1 form, string cam, Action<cfgIEEECam, ComboBox> answer)
        {
            // Single throws unless exactly one menu entry starts with the camera name plus " - ",
            // so the test also fails when a camera is listed twice or not at all.
            var item = form.tsmiKamerakonfiguration.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text.StartsWith(cam + " - "));
            var dlg = TestApp.WhileDialog<cfgIEEECam>(item.PerformClick, d =>
            {
                answer(d, Find<ComboBox>(d, "cbxFormat"));
                ((Button)d.AcceptButton).PerformClick();
                return true;
            });
            // A null result means the settings dialog never appeared.
            Assert.NotNull(dlg);
        }

        [Fact]
        public void StartDialogListsBothCamerasEachWithItsFormatsAndOpensTheChosenOne()
        {
            // Filled inside the callback, because the dialog's format combo is refilled once the
            // MultiFormat camera is selected.
            string[] fivePlusFormats = null;
            var form = new Form1();
            var dialog = TestApp.WhileDialog<OpenCam>(form.Show, dlg =>
            {
                dlg.lstCams.SelectedItem = FivePlus;
                fivePlusFormats = Items(dlg.comboBoxFormat);
                return Choose(dlg, MultiFormat, "3840x2160 - 16:9");
            });
            // The dialog object can still be read after it has closed, so the MultiFormat list is
            // read from it here.
            string[] multiFormats = Items(dialog.comboBoxFormat);
            Wait(1000);
            try
            {
                Assert.Equal(new[] { FivePlus, MultiFormat }, dialog.lstCams.Items.Cast<object>().Select(o => o.ToString()));
                // The 5MP+ gets sizes only plus Res2.T5, while the MultiFormat list below also
                // ends with Res2.T4. A later test shows that T4 opens the dialog for own formats.
                Assert.Equal(new[] { "1920x1080", "2448x1376", "2448x1530", "2448x1836", "2448x2048", Res2.T5 }, fivePlusFormats);
                // Sizes carry an aspect ratio and, for binned formats, a Binning suffix. They are
                // ordered by their text, so "1920x1080" comes before "2736x1824".
                Assert.Equal(new[] { "1920x1080 - 16:9 - Binning", "2736x1824 - 3:2 - Binning", "3840x2160 - 16:9", "5472x3648 - 3:2", Res2.T4, Res2.T5 }, multiFormats);

                Assert.Equal(MultiFormat, form.cbxKamera.SelectedItem);
                Assert.Equal(multiFormats, Items(form.cbxFormat));
                Assert.Equal("3840x2160 - 16:9", form.cbxFormat.SelectedItem);
                Assert.Equal("USB39 X183 F", form.icImagingControl1.Device);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
                Assert.Equal(new Size(3840, 2160), LiveImageSize(form));
                // Exactly one device is recorded as in use after the start.
                Assert.Equal(new object[] { "USB39 X183 F" }, form.UsedDevices.Cast<object>());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void FormatAndFrameRateCombosChangeTheLiveImagesSizeAndRate()
        {
            var form = Start(FivePlus, "2448x1376");
            try
            {
                Assert.Equal(new Size(2448, 1376), LiveImageSize(form));

                form.cbxFormat.SelectedItem = "1920x1080";
                Assert.Equal("RGB32 (1920x1080)", form.icImagingControl1.VideoFormat);
                Assert.Equal(new Size(1920, 1080), LiveImageSize(form));

                // the list holds the rates up to 30 per second
                Assert.Equal(new[] { "30", "25", "20", "15", "12.5", "10", "8", "7.5", "5", "3.75" },
                    form.cbxFramerate.Items.Cast<float>().Select(f => f.ToString(System.Globalization.CultureInfo.InvariantCulture)));
                form.cbxFramerate.SelectedItem = 30f;
                Assert.Equal(30f, form.icImagingControl1.DeviceFrameRate);
                form.cbxFramerate.SelectedItem = 3.75f;
                Assert.Equal(3.75f, form.icImagingControl1.DeviceFrameRate);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
                int frames = 0;
                form.icImagingControl1.ImageAvailable += (s, e) => frames++;
                Wait(3000);
                // At 3.75 frames per second, 3 seconds give about 11 frames. The range 1 to 13
                // leaves room for start-up delay and timer slack.
                Assert.InRange(frames, 1, 13);

                // a camera of this family keeps the chosen rate when the format changes
                form.cbxFormat.SelectedItem = "2448x2048";
                Assert.Equal(new Size(2448, 2048), LiveImageSize(form));
                // The rate chosen before the format change is still selected, both in the combo
                // and on the device.
                Assert.Equal(3.75f, form.cbxFramerate.SelectedItem);
                Assert.Equal(3.75f, form.icImagingControl1.DeviceFrameRate);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SwitchingCameraOpensTheOtherCameraInPlaceOfTheFirst()
        {
            var form = Start(MultiFormat, "1920x1080 - 16:9 - Binning");
            try
            {
                // With the MultiFormat open, the switch dialog preselects the other camera; the
                // next line checks this.
                OpenCam dlg = TestApp.WhileDialog<OpenCam>(form.tsmiKamerawechsel.PerformClick, d => Choose(d, null, "2448x1376"));
                Assert.Equal(FivePlus, dlg.lstCams.SelectedItem);
                Wait(1000);
                Assert.Equal(FivePlus, form.cbxKamera.SelectedItem);
                Assert.Equal("USB39 UX264 F", form.icImagingControl1.Device);
                Assert.Equal(new Size(2448, 1376), LiveImageSize(form));
                // Switching replaces the open camera window instead of adding a second one, and
                // UsedDevices below holds only the new device.
                Assert.Single(form.MdiChildren);
                Assert.Equal(new object[] { "USB39 UX264 F" }, form.UsedDevices.Cast<object>());
                // The MultiFormat offers 60, but after the switch the rate list belongs to the
                // 5MP+ and must not keep it.
                Assert.DoesNotContain(60f, form.cbxFramerate.Items.Cast<float>());

                // Switching back preselects the MultiFormat, again the camera that is not open.
                dlg = TestApp.WhileDialog<OpenCam>(form.tsmiKamerawechsel.PerformClick, d => Choose(d, null, "3840x2160 - 16:9"));
                Assert.Equal(MultiFormat, dlg.lstCams.SelectedItem);
                Wait(1000);
                Assert.Equal(MultiFormat, form.cbxKamera.SelectedItem);
                Assert.Equal(new Size(3840, 2160), LiveImageSize(form));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CameraSettingsAreSavedAndTheFormatIsAppliedAtTheNextStart()
        {
            var form = Start(FivePlus, "1920x1080");
            try
            {
                // The settings are edited for the camera that is not open; the 5MP+ stays live
                // meanwhile.
                ConfigureCamera(form, MultiFormat, (d, formats) =>
                {
                    // a start format is a real format: no free selection, no image area
                    Assert.Equal(new[] { "-----", "1920x1080 - 16:9 - Binning", "2736x1824 - 3:2 - Binning", "3840x2160 - 16:9", "5472x3648 - 3:2" }, Items(formats));
                    // with two cameras there is no direct start
                    Assert.False(d.cbxDirect.Visible);
                    formats.SelectedItem = "3840x2160 - 16:9";
                    // Unchecking this is expected to clear the stored scope, lens and factor flags
                    // checked after the restart.
                    d.cbxMikroskop.Checked = false;
                });
                // The test expects no MDI child window once the settings dialog has closed.
                Assert.Empty(form.MdiChildren);
            }
            finally
            {
                form.Close();
            }

            OpenCam dialog = null;
            // A new Form1 reads the configuration saved by the first one.
            form = new Form1();
            TestApp.WhileDialog<OpenCam>(form.Show, d =>
            {
                dialog = d;
                d.lstCams.SelectedItem = MultiFormat;
                // No format is passed, so the dialog's own preselection, the stored start format,
                // is what gets accepted.
                return Choose(d, null, null);
            });
            Wait(1000);
            try
            {
                Assert.Equal("3840x2160 - 16:9", dialog.comboBoxFormat.SelectedItem);
                Assert.Equal("3840x2160 - 16:9", form.cbxFormat.SelectedItem);
                Assert.Equal(new Size(3840, 2160), LiveImageSize(form));
                var cam = (IEEEDef)form.findCam();
                // The serial comes from the second field of the MultiFormat device line.
                Assert.Equal("41810183", cam.SerialNumber);
                Assert.False(cam.Savescope);
                Assert.False(cam.Savelens);
                Assert.False(cam.Savefactor);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void StartDirectOpensTheStoredCameraWithoutTheDialog()
        {
            // With only one camera in the devices file, the direct-start checkbox becomes visible.
            File.WriteAllLines(devicesFile, new[] { MultiFormatLine });
            // With a single camera, a null camera simply accepts the only entry.
            var form = Start(null, "1920x1080 - 16:9 - Binning");
            try
            {
                ConfigureCamera(form, MultiFormat, (d, formats) =>
                {
                    Assert.True(d.cbxDirect.Visible);
                    formats.SelectedItem = "3840x2160 - 16:9";
                    d.cbxDirect.Checked = true;
                });
                // The form keeps the serial number of the camera chosen for direct start.
                Assert.Equal("41810183", form.startDirect);
            }
            finally
            {
                form.Close();
            }

            form = new Form1();
            var dialog = TestApp.WhileDialog<OpenCam>(form.Show, d => Choose(d, null, null));
            Wait(1000);
            try
            {
                // WhileDialog returns null because no OpenCam appeared, so the stored camera
                // opened without asking.
                Assert.Null(dialog);
                Assert.Equal(MultiFormat, form.cbxKamera.SelectedItem);
                Assert.Equal("3840x2160 - 16:9", form.cbxFormat.SelectedItem);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
                Assert.Equal(new Size(3840, 2160), LiveImageSize(form));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void OwnResolutionFormatIsDefinedShownInTheFormatListAndDeleted()
        {
            var form = Start(MultiFormat, "1920x1080 - 16:9 - Binning");
            try
            {
                // "free selection" opens the dialog for own formats
                var dlg = TestApp.WhileDialog<res_Form>(() => form.cbxFormat.SelectedItem = Res2.T4, d =>
                {
                    Find<RadioButton>(d, "rbtnS2").Checked = true;   // 4:3
                    Find<RadioButton>(d, "rbtnD3").Checked = true;   // diagonal 8.86 mm
                    Find<Button>(d, "btn_CreateFormat").PerformClick();
                    // The chosen ratio and diagonal yield exactly one own format, whose text the
                    // test fixes as 2960x2220 at 4:3.
                    Assert.Equal(new[] { "2960x2220 - 4:3" }, d.lst_BoxFormate.Items.Cast<object>().Select(o => o.ToString()));
                    Find<Button>(d, "btn_Save").PerformClick();
                    return true;
                });
                Assert.NotNull(dlg);
                Wait(1000);
                // The own format is placed among the device formats in text order, between
                // 2736x1824 and 3840x2160, before the two Res2 entries.
                Assert.Equal(new[] { "1920x1080 - 16:9 - Binning", "2736x1824 - 3:2 - Binning", "2960x2220 - 4:3", "3840x2160 - 16:9", "5472x3648 - 3:2", Res2.T4, Res2.T5 }, Items(form.cbxFormat));
                Assert.Equal("2960x2220 - 4:3", form.cbxFormat.SelectedItem);
                Assert.Equal(new Size(2960, 2220), LiveImageSize(form));

                // A device format is selected first, so the own format is no longer the live one
                // when it is deleted.
                form.cbxFormat.SelectedItem = "1920x1080 - 16:9 - Binning";
                Wait(500);
                TestApp.WhileDialog<res_Form>(() => form.cbxFormat.SelectedItem = Res2.T4, d =>
                {
                    d.lst_BoxFormate.SelectedItem = "2960x2220 - 4:3";
                    Find<Button>(d, "btn_DeleteFormat").PerformClick();
                    Assert.Empty(d.lst_BoxFormate.Items);
                    Find<Button>(d, "btn_Save").PerformClick();
                    return true;
                });
                Wait(1000);
                Assert.DoesNotContain("2960x2220 - 4:3", Items(form.cbxFormat));
                // After deletion the earlier device format stays selected and the live image
                // returns to its size.
                Assert.Equal("1920x1080 - 16:9 - Binning", form.cbxFormat.SelectedItem);
                Assert.Equal(new Size(1920, 1080), LiveImageSize(form));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DateiMenuOpensTheUnusedCameraInASecondWindowAndBeendenCloses()
        {
            var form = Start(MultiFormat, "1920x1080 - 16:9 - Binning");
            try
            {
                // The Datei menu dialog lists only the camera not yet in use.
                OpenCam dlg = TestApp.WhileDialog<OpenCam>(form.tsmiKamera.PerformClick, d => Choose(d, null, "2448x1376"));
                Assert.Equal(new[] { FivePlus }, dlg.lstCams.Items.Cast<object>().Select(o => o.ToString()));
                Wait(1000);
                // Unlike switching, this opens a second MDI window, and UsedDevices keeps both
                // devices in the order they were opened.
                Assert.Equal(2, form.MdiChildren.Length);
                Assert.Equal(FivePlus, form.cbxKamera.SelectedItem);
                Assert.Equal(new Size(2448, 1376), LiveImageSize(form));
                Assert.Equal(new object[] { "USB39 X183 F", "USB39 UX264 F" }, form.UsedDevices.Cast<object>());
                // the rates are those of the newly opened camera
                Assert.Equal(30f, form.cbxFramerate.Items[0]);

                // Deleting the file first means it can only exist afterwards if quitting wrote it.
                File.Delete(TestApp.ConfigFile);
                form.bendenToolStripMenuItem.PerformClick();
                // Either outcome counts as closed.
                Assert.True(form.IsDisposed || !form.Visible);
                Assert.True(File.Exists(TestApp.ConfigFile), "quitting saves the configuration");
            }
            finally
            {
                // Beenden may already have disposed the form, and calling Close on a disposed form
                // throws.
                if (!form.IsDisposed)
                    form.Close();
            }
        }

        [Fact]
        public void CameraOfAnotherFamilyKeepsTheFormatsItReportsWhenOneIsChosen()
        {
            // A device of another family, whose formats are shown as the raw strings it reports.
            File.WriteAllLines(devicesFile, new[] { "DFK 23G274; 22810274; RGB24 (1280x960), RGB24 (640x480), Y800 (1280x960); 15, 7.5" });
            var form = Start(null, "RGB24 (640x480)");
            try
            {
                // The two RGB24 formats are kept as reported, while the Y800 entry is left out.
                Assert.Equal(new[] { "RGB24 (1280x960)", "RGB24 (640x480)" }, Items(form.cbxFormat));
                Assert.Equal("RGB24 (640x480)", form.icImagingControl1.VideoFormat);
                Assert.Equal(new Size(640, 480), LiveImageSize(form));

                // no camera selected in the combo: the open camera stays
                form.cbxKamera.SelectedIndex = -1;
                Assert.True(form.icImagingControl1.LiveVideoRunning);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DeviceIndexMatchesNameAndSerialAlsoForTheNumberedSecondDevice()
        {
            // Two devices with the same name that differ only in serial number.
            var list = new IEEEList { new IEEEDef("USB39 X183 F", "1"), new IEEEDef("USB39 X183 F", "2") };
            Assert.Equal(1, list.GetDeviceIndex("USB39 X183 F", "2"));
            // A name with a numbered " 1" suffix still finds the second device through its serial.
            Assert.Equal(1, list.GetDeviceIndex("USB39 X183 F 1", "2"));
            // A known name with an unknown serial gives -1, as does an unknown name with a known
            // serial below.
            Assert.Equal(-1, list.GetDeviceIndex("USB39 X183 F", "3"));
            Assert.Equal(-1, list.GetDeviceIndex("USB39 UX264 F", "1"));
        }

        [Fact]
        public void CameraThatCannotBeOpenedIsReportedAndNotUsed()
        {
            // An analog camera entry that cannot be opened, listed ahead of the cameras from the
            // devices file.
            var cameras = new CameraList { new CameraDef("Analog", "Grabber not connected", "PAL_B", "0", "-----") };
            // The dialog is built directly rather than through Form1, with an empty IEEEList and
            // no further arguments.
            using (var dlg = new OpenCam(cameras, new IEEEList(), new System.Collections.ArrayList(), null))
            {
                Assert.Equal(new[] { "Analog", FivePlus, MultiFormat }, dlg.lstCams.Items.Cast<object>().Select(o => o.ToString()));
                dlg.lstCams.SelectedIndex = 0;
                // WhileDialog<Form> matches any form, so the callback skips the OpenCam itself and
                // closes the first other form, the error message.
                Form message = TestApp.WhileDialog<Form>(dlg.useSelectedCam, f =>
                {
                    if (f is OpenCam)
                        return false;
                    f.Close();
                    return true;
                });
                Assert.NotNull(message);
                // The flag records the failed open.
                Assert.True(dlg.CanNotOpenDevice);

                dlg.lstCams.SelectedItem = MultiFormat;
                dlg.useSelectedCam();
                // A camera that opens clears the flag again, so it describes only the last
                // attempt.
                Assert.False(dlg.CanNotOpenDevice);
            }
        }
    }
}
