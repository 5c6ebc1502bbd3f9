/*
 * Drives the main form the way a user would: saving the camera image directly or through dialogs,
 * copying it to the clipboard, saving and reopening MLI measurement files, exporting them, and
 * importing pictures. Modal dialogs and message boxes are answered by a timer that fires while the
 * triggering click is still running, through Answer, AnswerFile and AnswerMessage. AnswerFile uses
 * reflection to wait for the Mono file dialog's background work to finish before it answers. Each
 * test writes into its own temporary folder, which Dispose deletes afterwards.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using menu;
using mli_files;
using Xunit;
using static Mikroskop.Tests.TestApp;

namespace Mikroskop.Tests
{
    /// <summary>
    /// Saving the camera image (direct, options dialog, JPEG dialog), copying it, MLI files (save,
    /// open from the menu, the recent list and the command line, export) and importing pictures.
    /// </summary>
    public class SavingTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this list only holds the folders made by
        /// the current test, and Dispose removes them recursively.
        /// </summary>
        readonly System.Collections.Generic.List<string> folders = new System.Collections.Generic.List<string>();

        public void Dispose()
        {
            foreach (string dir in folders)
                Directory.Delete(dir, true);
        }

        [Fact]
        public void SavesTheImageDirectlyAsJpgBmpAndTifWithTheNamePattern()
        {
            string dir = NewFolder();
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The form's own options object is changed in place, so the next save uses these
                // settings without going through the options dialog.
                imageOptions o = form.usedImageOptions;
                o.Verzeichnis = dir;
                o.Praefix = "Probe";
                o.Direktaufnahme = true;
                o.Timestamp = true;
                o.nurDatum = true;
                o.asIso = true;
                // This is the expected base name: the prefix, an underscore and today's date in
                // ISO form. The second save on the same day is expected to get "_1".
                string name = "Probe_" + DateTime.Now.ToString("yyyy-MM-dd");
                Size camera = form.icImagingControl1.ImageSize;

                SetFormat(o, jpg: true);
                form.tsbtnEinzelbild_speichern.PerformClick();
                form.tsbtnEinzelbild_speichern.PerformClick();
                SetFormat(o, bmp: true);
                // The BMP is saved through the display's menu item rather than the toolbar button,
                // so both save paths are checked against the same naming rule.
                form.MeasureDisplay.tsmiBildSpeichern.PerformClick();
                SetFormat(o, tif: true);
                form.tsbtnEinzelbild_speichern.PerformClick();

                AssertImage(Path.Combine(dir, name + ".jpg"), ImageFormat.Jpeg, camera);
                AssertImage(Path.Combine(dir, name + "_1.jpg"), ImageFormat.Jpeg, camera);
                AssertImage(Path.Combine(dir, name + ".bmp"), ImageFormat.Bmp, camera);
                AssertImage(Path.Combine(dir, name + ".tif"), ImageFormat.Tiff, camera);
                // Exactly four files must exist, so no save wrote an extra or a differently named
                // file.
                Assert.Equal(4, Directory.GetFiles(dir).Length);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void OptionsDialogKeepsTheChoicesAndTheJpegDialogSavesNameAndSize()
        {
            string dir = NewFolder();
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The click handler shows the options dialog modally. The timer in Answer fills it
                // in and clicks OK while the handler is still waiting.
                Answer(() => form.tsmiBilder_Click(null, EventArgs.Empty), f => f is saveImageOptions, f =>
                {
                    var dlg = (saveImageOptions)f;
                    dlg.tbxOrdner.Text = dir;
                    dlg.rbtnJpeg.Checked = true;
                    dlg.tbrJpgQualitaet.Value = 50;
                    // Find comes from TestApp. It is used here for controls that the dialog does
                    // not expose as fields.
                    Find<RadioButton>(dlg, "rbtnHalfSize").Checked = true;
                    dlg.cbxDirektSpeichern.Checked = false;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                imageOptions o = form.usedImageOptions;
                Assert.Equal(dir, o.Verzeichnis);
                Assert.True(o.IsJpg && !o.IsBmp && !o.IsTiff && !o.IsMli);
                Assert.Equal(50, o.Quality);
                Assert.Equal(imageSize.isHalf, o.Sz);
                Assert.False(o.Direktaufnahme);

                // without direct saving the JPEG dialog asks for name, folder, quality and size
                var shown = Answer(form.tsbtnEinzelbild_speichern.PerformClick, f => f is saveAsJPG, f =>
                {
                    var dlg = (saveAsJPG)f;
                    Assert.Equal(dir, dlg.tbxOrdner.Text);
                    dlg.tbxDateiname.Text = "Dialogbild";
                    Find<RadioButton>(dlg, "rbtnHalfSize").Checked = true;
                    Find<Button>(dlg, "btnOK").PerformClick();
                });
                Assert.NotNull(shown);
                Size camera = form.icImagingControl1.ImageSize;
                // Half size uses integer division. For example, a 1280x960 camera image is
                // expected at 640x480.
                AssertImage(Path.Combine(dir, "Dialogbild.jpg"), ImageFormat.Jpeg, new Size(camera.Width / 2, camera.Height / 2));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheJpegDialogWarnsWhenTheCameraGivesNoImageForANewFile()
        {
            string dir = NewFolder();
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                form.usedImageOptions.Verzeichnis = dir;
                form.usedImageOptions.Direktaufnahme = false;
                SetFormat(form.usedImageOptions, jpg: true);
                Form box = null;
                Exception error = null;
                var shown = Answer(form.tsbtnEinzelbild_speichern.PerformClick, f => f is saveAsJPG, f =>
                {
                    // The callback runs again on every tick while the dialog stays open. This
                    // guard stops the camera from being removed twice, or the OK click from being
                    // repeated after an error.
                    if (error != null || form.icImagingControl1.Device == "")
                        return;
                    // the camera is gone while the dialog is open
                    form.icImagingControl1.LiveCaptureContinuous = false;
                    form.icImagingControl1.Device = "";
                    // Clicking OK with no device is expected to show a message box, which is
                    // answered with No from inside the outer tick. Any exception is kept and the
                    // dialog is closed, so that the outer Answer can return.
                    try { box = AnswerMessage(Find<Button>(f, "btnOK").PerformClick, "No"); }
                    catch (Exception e) { error = e; f.Close(); }
                });
                Assert.Null(error);
                Assert.NotNull(box);
                // After No, the dialog must be closed and no file written.
                Assert.False(shown.Visible);
                Assert.Empty(Directory.GetFiles(dir));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void CopiesTheImageWithItsDrawingsToTheClipboard()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                Display dsp = form.MeasureDisplay;
                form.ManageImageFreezing(true, false, false, false, false);
                // The red line is 8 pixels wide and runs from x 100 to 700 along y 100. Its
                // midpoint 400,100 is used as the sample point.
                dsp.allMeasures.Add(Line(new PointF(100, 100), new PointF(700, 100)));

                MenuItem(dsp, "tsmiKopieren").PerformClick();
                // The copy puts a PNG stream on the clipboard. It is rewound before decoding
                // because its position may not be at the start.
                var png = Clipboard.GetDataObject().GetData("PNG") as Stream;
                Assert.NotNull(png);
                png.Position = 0;
                using (var copied = new Bitmap(png))
                {
                    Assert.NotNull(copied);
                    Assert.Equal(form.icImagingControl1.ImageSize, copied.Size);
                    Assert.True(IsRed(copied.GetPixel(400, 100)), "the measurement is drawn in");
                }

                MenuItem(dsp, "tsmiAlsJpgKopieren").PerformClick();
                var jfif = Clipboard.GetDataObject().GetData("JFIF") as Stream;
                Assert.NotNull(jfif);
                jfif.Position = 0;
                // 0xFF 0xD8 is the JPEG start-of-image marker, so the JFIF data holds a real JPEG.
                Assert.Equal(0xFF, jfif.ReadByte());
                Assert.Equal(0xD8, jfif.ReadByte());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void MliKeepsCalibrationMeasurementsAndTextOpensAgainAndExportsThemDrawnIn()
        {
            string dir = NewFolder();
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            string file = Path.Combine(dir, "Messung.mli");
            try
            {
                Display dsp = form.MeasureDisplay;
                form.ManageImageFreezing(true, false, false, false, false);
                // A calibration of 2.0 micrometres per pixel, the annotation "Zelle A" and two
                // lines form the state that AssertOpened expects to come back from the file.
                dsp.usedCalibration = new Calibration("Probe", 2.0);
                dsp.allMeasures.Add(Line(new PointF(100, 100), new PointF(700, 100)));
                dsp.allMeasures.Add(Line(new PointF(100, 400), new PointF(100, 900)));
                dsp.allAnnotations.Add(new SingleAnnotation(new PointF(300, 600), "Zelle A"));
                // This reference to the stored camera bitmap is used later to check that the
                // reopened image has the same pixels and that the drawings were not burnt into it.
                Bitmap saved = form.icImagingControl1.ImageActiveBuffer.Bitmap;

                imageOptions o = form.usedImageOptions;
                o.Verzeichnis = dir;
                o.Praefix = "Messung";
                o.Direktaufnahme = true;
                SetFormat(o, mli: true);
                // With MLI as the format and direct saving on, the file is expected to be named
                // from the prefix alone, which is Messung.mli.
                form.tsbtnEinzelbild_speichern.PerformClick();
                Assert.True(File.Exists(file));

                // back to live: the drawings stay with the live image, the file keeps its own
                form.tsbtnStandbild.PerformClick();
                // The drawings and calibration are cleared so that, after reopening, they can only
                // have come from the file.
                dsp.removeAllDrawings(true, true);
                dsp.usedCalibration = null;

                AnswerFile(dsp.tsmiMli_oeffnen.PerformClick, file);
                AssertOpened(form, file, 2);
                Assert.True(SamePixels(saved, form.icImagingControl1.ImageActiveBuffer.Bitmap), "the stored image is shown");

                // exported with the drawings drawn in, without the selection's handles
                dsp.activeSelectable = dsp.allMeasures[0];
                string jpg = Path.Combine(dir, "Export.jpg");
                AnswerFile(form.tsbtnJPG.PerformClick, jpg);
                using (var fs = new FileStream(jpg, FileMode.Open, FileAccess.Read))
                using (var exported = new Bitmap(fs))
                {
                    Assert.Equal(ImageFormat.Jpeg, exported.RawFormat);
                    Assert.True(IsRed(exported.GetPixel(400, 100)), "measurement in the export");
                    // The stored image itself has no red at 400,100, so the red in the export
                    // comes from the drawings being drawn in.
                    Assert.False(IsRed(saved.GetPixel(400, 100)));
                    Assert.True(IsRed(exported.GetPixel(700, 100)), "no handle at the end point");
                }

                // a change: leaving asks; Cancel stays
                dsp.allMeasures.Add(Line(new PointF(800, 800), new PointF(900, 900)));
                // An unsaved change makes leaving ask first. Cancel must keep the file open in MLI
                // mode.
                AnswerMessage(form.tsbtnStandbild.PerformClick, "Cancel");
                Assert.True(dsp.MLIMode);

                // reopened from the list of recent files: Yes writes the change, and the written file is shown
                var recent = dsp.tsmiZuletztGeoeffneteMlis.DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal(file, recent.Tag);
                AnswerMessage(recent.PerformClick, "Yes");
                // Three measures show that Yes wrote the added line into the file before it was
                // reopened.
                AssertOpened(form, file, 3);

                // Going back to live must clear the measures, hide the export buttons and restart
                // the live video.
                form.tsbtnStandbild.PerformClick();
                Assert.False(dsp.MLIMode);
                Assert.Empty(dsp.allMeasures);
                Assert.False(form.tsbtnJPG.Visible);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
            }
            finally
            {
                form.Close();
            }

            // from the command line (Program: new Form1(args[0]))
            var started = new Form1(file);
            // The camera dialog fills its format list after it appears. The callback returns false
            // until the list has items, then picks the first format and accepts.
            TestApp.WhileDialog<OpenCam>(started.Show, dlg =>
            {
                if (dlg.comboBoxFormat.Items.Count == 0)
                    return false;
                dlg.comboBoxFormat.SelectedIndex = 0;
                ((Button)dlg.AcceptButton).PerformClick();
                return true;
            });
            try
            {
                // The form loads the file while messages are pumped. Three measures are expected
                // because the earlier Yes saved the added line.
                TestApp.Pump(1000);
                AssertOpened(started, file, 3);
            }
            finally
            {
                started.Close();
            }
        }

        [Fact]
        public void OpeningAFileThatIsNoMliWarnsAndKeepsTheLiveImage()
        {
            string dir = NewFolder();
            string file = Path.Combine(dir, "kaputt.mli");
            // Plain text stands in for a file with the .mli extension that does not hold MLI data.
            File.WriteAllText(file, "kein MLI");
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                var box = AnswerMessage(() => form.MeasureDisplay.openMli(file), "OK");
                Assert.NotNull(box);
                Assert.False(form.MeasureDisplay.MLIMode);
                Assert.False(form.icImagingControl1.FreezeFrameActive);
                // A file that fails to open must not be added to the recent list.
                Assert.Empty(form.lastOpenedFiles);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ImportedPictureIsShownAndCanBeMeasured()
        {
            string dir = NewFolder();
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                Display dsp = form.MeasureDisplay;
                Size camera = form.icImagingControl1.ImageSize;
                string png = Path.Combine(dir, "probe.png");
                // The test picture has the camera's size. It is white, with a blue rectangle from
                // 200,200 to 600,500, so 300,300 lies inside it and 50,50 outside it.
                using (var pic = new Bitmap(camera.Width, camera.Height))
                {
                    using (Graphics g = Graphics.FromImage(pic))
                    {
                        g.Clear(Color.White);
                        g.FillRectangle(Brushes.Blue, 200, 200, 400, 300);
                    }
                    using (var fs = new FileStream(png, FileMode.Create))
                        pic.Save(fs, ImageFormat.Png);
                }

                AnswerFile(dsp.bildImportierenToolStripMenuItem.PerformClick, png);
                // Pumping gives the import time to finish before the frozen frame is checked.
                TestApp.Pump(600);
                Assert.True(form.icImagingControl1.FreezeFrameActive);
                Assert.Equal("probe.png", dsp.impImage.myFilename());
                Bitmap shown = form.icImagingControl1.ImageActiveBuffer.Bitmap;
                Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(300, 300).ToArgb());
                Assert.Equal(Color.White.ToArgb(), shown.GetPixel(50, 50).ToArgb());

                // a length measured with the mouse on the picture
                dsp.usedCalibration = new Calibration("Probe", 0.5);
                dsp.tsbtnLaengenmessung.Checked = true;
                // Mouse multiplies the image coordinates by the display zoom to get control
                // coordinates, so the drag is meant to cover image x 200 to 600.
                float z = form.icImagingControl1.LiveDisplayZoomFactor;
                Mouse(dsp, "OnMouseDown", new PointF(200, 350), z);
                Mouse(dsp, "OnMouseMove", new PointF(600, 350), z);
                Mouse(dsp, "OnMouseUp", new PointF(600, 350), z);
                Laengenmessung m = dsp.allMeasures.Single();
                // The drag spans 400 image pixels. The range allows for the rounding that comes
                // from scaling by the zoom and truncating to int.
                Assert.InRange(m.PixelLength, 395, 405);
                // 400 pixels at 0.5 gives 200, so the value text starts with "2".
                Assert.StartsWith("2", m.valueText(0.5, Form1.unit_of_length.µm));

                // a picture of another size is brought to the format's size, with a notice
                string small = Path.Combine(dir, "klein.bmp");
                // 320x240 differs from the camera size, so the import has to resize the picture
                // and shows a notice, which is answered while messages are pumped.
                using (var pic = new Bitmap(320, 240))
                using (var fs = new FileStream(small, FileMode.Create))
                    pic.Save(fs, ImageFormat.Bmp);
                AnswerFile(dsp.bildImportierenToolStripMenuItem.PerformClick, small);
                var notice = AnswerMessage(() => TestApp.Pump(600), "OK");
                Assert.NotNull(notice);
                Assert.Equal("klein.bmp", dsp.impImage.myFilename());
                Assert.Equal(camera, form.icImagingControl1.ImageActiveBuffer.Bitmap.Size);

                // live again
                form.tsbtnStandbild.PerformClick();
                // Returning to live must drop the imported picture and restart the video.
                Assert.Null(dsp.impImage);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
            }
            finally
            {
                form.Close();
            }
        }

        // ---- helpers ----

        static void AssertOpened(Form1 form, string file, int measures)
        {
            // Checks the state after the MLI file saved above has been opened. The calibration 2.0
            // and the annotation "Zelle A" come from that test, while the measure count is 2 or 3
            // depending on whether the change was saved. The newest opened file must be first in
            // the recent list.
            Display dsp = form.MeasureDisplay;
            Assert.True(dsp.MLIMode);
            Assert.Equal(file, dsp.openFile);
            Assert.True(form.icImagingControl1.FreezeFrameActive);
            Assert.Equal(2.0, dsp.usedCalibration.MicrometerPerPixel);
            Assert.Equal(measures, dsp.allMeasures.Count);
            Assert.Equal("Zelle A", dsp.allAnnotations.Single().Text);
            Assert.True(form.tsbtnJPG.Visible && form.tsbtnBMP.Visible && form.tsbtnTIF.Visible);
            Assert.Equal(file, form.lastOpenedFiles[0]);
        }

        /// <summary>
        /// All four flags are always written, so only the chosen format stays true and any previous
        /// choice is cleared.
        /// </summary>
        static void SetFormat(imageOptions o, bool jpg = false, bool bmp = false, bool tif = false, bool mli = false)
        {
            o.IsJpg = jpg;
            o.IsBmp = bmp;
            o.IsTiff = tif;
            o.IsMli = mli;
        }

        /// <summary>
        /// Builds a length measurement from a to b, drawn red and 8 pixels wide, so that IsRed
        /// finds it at sample points on the line.
        /// </summary>
        static Laengenmessung Line(PointF a, PointF b)
        {
            var m = new Laengenmessung(a);
            m.addPoint(b);
            m.LineColor = Color.Red;
            m.LineWidth = 8;
            return m;
        }

        static ToolStripMenuItem MenuItem(Display dsp, string name)
        {
            // The menu item is read from a non-public field by reflection. A wrong name gives a
            // null field and throws.
            return (ToolStripMenuItem)typeof(Display).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dsp);
        }

        /// <summary>
        /// The loose thresholds accept red that has been shifted by JPEG compression or
        /// anti-aliasing.
        /// </summary>
        static bool IsRed(Color c) => c.R > 180 && c.G < 90 && c.B < 90;

        static void Mouse(Display dsp, string what, PointF image, float zoom)
        {
            var layer = dsp.icImagingControl2.TopLayer;
            // Image coordinates are scaled by the zoom and truncated. For example, at zoom 0.5 the
            // image point 600,350 becomes 300,175.
            var e = new MouseEventArgs(MouseButtons.Left, 1, (int)(image.X * zoom), (int)(image.Y * zoom), 0);
            // The protected mouse handler of the top layer is invoked by reflection, so the
            // display reacts as if the mouse had been used on it.
            typeof(Control).GetMethod(what, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(layer, new object[] { e });
        }

        string NewFolder()
        {
            // The "N" format gives 32 hex digits without hyphens, so each test gets its own new
            // folder. The folder is recorded for Dispose.
            string dir = Path.Combine(Path.GetTempPath(), "mikroskop-saving-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            folders.Add(dir);
            return dir;
        }

        static void AssertImage(string file, ImageFormat format, Size size)
        {
            // The path is the failure message, so a missing file is named in the report.
            Assert.True(File.Exists(file), file);
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read))
            using (Image img = Image.FromStream(fs))
            {
                Assert.Equal(format, img.RawFormat);
                Assert.Equal(size, img.Size);
            }
        }

        /// <summary>Runs action; answers the first visible form that isIt accepts.</summary>
        static Form Answer(Action action, Func<Form, bool> isIt, Action<Form> answer)
        {
            // seen keeps the first matching form. It is returned so callers can check that a
            // dialog appeared and inspect it afterwards, and it is null if none appeared.
            Form seen = null;
            // A Windows Forms timer ticks on the UI thread, and it keeps ticking inside the modal
            // loop of a dialog that the action opens.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // the first such form is answered again while it stays open: an answer given
                // before the dialog has finished setting itself up can be lost
                var dlg = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f.Visible && isIt(f));
                // Once a form has been answered, other matching forms are ignored. The same form
                // is answered again on each tick until it closes.
                if (dlg == null || (seen != null && dlg != seen))
                    return;
                seen = dlg;
                answer(dlg);
            };
            timer.Start();
            // The action usually blocks until its dialog closes. The timer is then stopped and
            // disposed even if the action throws.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        /// <summary>Answers the program's file dialog with a full path.</summary>
        static void AnswerFile(Action action, string path)
        {
            // ready holds whether the list was finished on the previous tick. waited counts ticks,
            // and 50 ticks of 100 ms make the five-second limit.
            bool ready = false;
            int waited = 0;
            var seen = Answer(action, f => f.GetType().Name == "DialogForm", f =>
            {
                // Mono's dialog fills its list, then draws the thumbnails, on threads that wait for the
                // UI thread: an answer before both are done deadlocks, so it waits a tick after they are
                // (a picture that cannot be read gets no thumbnail: then it answers after five seconds)
                bool done = FileListDone(f);
                // An answer is given only when the list was finished on two ticks in a row, or
                // once the tick limit has been used up.
                if ((!ready || !done) && waited++ < 50)
                {
                    ready = done;
                    return;
                }
                // The file name box is the plain ComboBox with DropDown style. Single throws if
                // there is not exactly one, which makes a changed dialog fail loudly.
                var name = f.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                name.Text = path;
                ((Button)f.AcceptButton).PerformClick();
            });
            Assert.NotNull(seen);
        }

        static bool FileListDone(Form dialog)
        {
            const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
            // Reflection follows the dialog's owner to its vfs object and that object's worker
            // thread. These names are internals of Mono's file dialog.
            object owner = dialog.GetType().GetField("owner", all).GetValue(dialog);
            object vfs = typeof(FileDialog).GetField("vfs", all).GetValue(owner);
            var worker = (System.Threading.Thread)vfs.GetType().GetField("worker", all).GetValue(vfs);
            // The list is done when the worker thread is finished or absent, and every entry that
            // is an image file already has its thumbnail image.
            return (worker == null || !worker.IsAlive) && dialog.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().All(item =>
            {
                object entry = item.GetType().GetProperty("FSEntry", all).GetValue(item);
                return !(bool)entry.GetType().GetMethod("IsImageFile", all).Invoke(entry, null) || entry.GetType().GetProperty("Image", all).GetValue(entry) != null;
            });
        }

        /// <summary>Answers a message box with the button of that text.</summary>
        static Form AnswerMessage(Action action, string button)
        {
            // Message boxes are recognised by their form type name. The button is chosen by its
            // exact text, and Single throws if no button, or more than one, has that text.
            return Answer(action, f => f.GetType().Name == "MessageBoxForm", f =>
                f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick());
        }
    }
}
