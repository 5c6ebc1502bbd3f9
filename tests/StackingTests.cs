/*
 * Tests stack mode. Snapshots taken in that mode go into a new subfolder of the image folder, and
 * leaving the mode runs an external stacking program, whose result the display loads. StackerExe
 * finds the FocusStack executable under the solution's stubs folder for the same build
 * configuration. Start points the program's image folder and HeliconFocus settings at it. The
 * tests wait on the HeliconLoader timer and imageIsStacked, compare the displayed pixels with
 * result.bmp, and rerun stacking from the render dialog.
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
    public class StackingTests
    {
        /// <summary>The stacking program's stand-in as the build leaves it (stubs/FocusStack).</summary>
        static string StackerExe()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            string configuration = dir.Parent.Name;   // tests/bin/<configuration>/net48
            // Walks up parent folders until one holds the solution file, which marks the
            // solution's root.
            while (!File.Exists(Path.Combine(dir.FullName, "Mikroskop.slnx")))
                dir = dir.Parent;
            // Uses the same configuration name as the test run, so a Debug test run uses the Debug
            // build of the stacking program.
            return Path.Combine(dir.FullName, "stubs", "FocusStack", "bin", configuration, "net48", "FocusStack.exe");
        }

        /// <summary>A started program whose image folder is a new empty folder and whose stacking
        /// program is the stand-in.</summary>
        static Form1 Start(out string imageFolder)
        {
            TestApp.NewConfigFolder();
            imageFolder = Path.Combine(TestApp.ConfigHome, "images");
            Directory.CreateDirectory(imageFolder);
            var form = TestApp.StartWithCamera(out _);
            form.usedImageOptions.Verzeichnis = imageFolder;
            // HeliconFocus.dir holds the executable's path, and isActive makes leaving stack mode
            // run it.
            form.HeliconFocus.isActive = true;
            form.HeliconFocus.dir = StackerExe();
            Assert.True(File.Exists(form.HeliconFocus.dir), "the stand-in is built with the solution");
            return form;
        }

        /// <summary>
        /// Enters stack mode and takes the given number of snapshots, pumping 200 ms after each so
        /// every save completes. Leaving stack mode is left to the caller. With 0 images, only the
        /// mode is entered.
        /// </summary>
        static void TakeStack(Form1 form, int images)
        {
            form.tsbtnStapel.PerformClick();
            Assert.True(form.isInStackMode);
            for (int i = 0; i < images; i++)
            {
                form.tsbtnEinzelbild_speichern.PerformClick();
                TestApp.Pump(200);
            }
        }

        [Fact]
        public void StackSnapshotsGoIntoANewFolderAndTheStackedResultIsShownAndRenderedAgain()
        {
            var form = Start(out string images);
            try
            {
                var display = form.MdiChildren.OfType<Display>().Single();
                TakeStack(form, 3);
                // All three snapshots of one stack land in a single new folder.
                string[] folders = Directory.GetDirectories(images);
                Assert.Single(folders);
                Assert.Equal(3, Directory.GetFiles(folders[0], "*.bmp").Length);
                Assert.True(form.icImagingControl1.LiveVideoRunning, "live goes on while stacking");

                // leaving stack mode runs the stacking program; the loader shows its result
                form.tsbtnStapel.PerformClick();
                Assert.False(form.isInStackMode);
                string result = Path.Combine(folders[0], "result.bmp");
                // Stacking runs in the background, and the loader polls for the result, so the
                // wait allows up to 30 seconds.
                Assert.True(WaitFor(() => display.imageIsStacked, 30000), "the stacked result is loaded");
                Assert.True(File.Exists(result));
                Assert.False(form.HeliconLoader.Enabled);
                Assert.True(form.icImagingControl1.FreezeFrameActive);
                using (Bitmap shown = form.icImagingControl1.ImageActiveBuffer.Bitmap)
                using (Bitmap stacked = ReadImage(result))
                    Assert.True(SamePixels(shown, stacked), "the display shows the stacked result");
                // The first result's bytes are kept to prove that rendering again rewrites
                // result.bmp.
                byte[] first = File.ReadAllBytes(result);

                // the render dialog runs it again on the same folder with other values
                bool loadedAgain = false;
                string status = null;
                // The callback is called repeatedly. It first waits for RenderOptsOpen. On the
                // first pass with the dialog open, it marks the dialog's Tag, sets method index 2
                // and smoothing 0, clicks render and returns false. Later passes wait until the
                // loader timer stops, then read the status and close the dialog.
                TestApp.WhileDialog<HeliconRender>(form.showStackOptions, dlg =>
                {
                    if (!form.RenderOptsOpen)
                        return false;
                    if (dlg.Tag == null)
                    {
                        dlg.Tag = "rendering";
                        ((ComboBox)dlg.Controls.Find("cbMethod", true)[0]).SelectedIndex = 2;
                        ((NumericUpDown)dlg.Controls.Find("nudGlaettung", true)[0]).Value = 0;
                        ((Button)dlg.Controls.Find("btnRender", true)[0]).PerformClick();
                        return false;
                    }
                    if (form.HeliconLoader.Enabled)
                        return false;
                    loadedAgain = true;
                    status = dlg.Controls.Find("lblStatus", true)[0].Text;
                    ((Button)dlg.Controls.Find("btnClose", true)[0]).PerformClick();
                    return true;
                });
                Assert.True(loadedAgain);
                Assert.Equal("", status);
                Assert.False(form.RenderOptsOpen);
                // The render dialog's values are stored in HeliconWork, while HeliconFocus keeps
                // its smoothing of 4.
                Assert.Equal(2, form.HeliconWork.Method);
                Assert.Equal(0, form.HeliconWork.Glättung);
                Assert.Equal(4, form.HeliconFocus.Glättung);
                Assert.NotEqual(first, File.ReadAllBytes(result));
                using (Bitmap shown = form.icImagingControl1.ImageActiveBuffer.Bitmap)
                using (Bitmap stacked = ReadImage(result))
                    Assert.True(SamePixels(shown, stacked), "the display shows the new result");
                // Rendering again leaves the three original Image_*.bmp snapshots in place.
                Assert.Equal(3, Directory.GetFiles(folders[0], "Image_*.bmp").Length);

                // back to live: the stacked result is left
                form.tsbtnStandbild.PerformClick();
                TestApp.Pump(300);
                Assert.False(form.icImagingControl1.FreezeFrameActive);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
                Assert.False(display.imageIsStacked);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void EachStackGetsItsOwnFolderAndAnEmptyStackStartsNothing()
        {
            var form = Start(out string images);
            try
            {
                var display = form.MdiChildren.OfType<Display>().Single();
                // the stack button comes once the image folder is chosen in the image options
                Assert.False(form.tsbtnStapel.Visible);
                TestApp.WhileDialog<saveImageOptions>(form.openImageOpts, dlg =>
                {
                    dlg.tbxOrdner.Text = images;
                    ((Button)dlg.Controls.Find("btnOK", true)[0]).PerformClick();
                    return true;
                });
                Assert.True(form.tsbtnStapel.Visible);
                Assert.True(display.tsmiBilderstapel.Available);

                // no snapshot: leaving stack mode makes no folder and runs nothing
                TakeStack(form, 0);
                form.tsbtnStapel.PerformClick();
                Assert.Empty(Directory.GetDirectories(images));
                Assert.False(form.HeliconLoader.Enabled);

                // without the stacking program switched on, the snapshots stay in their folder
                form.HeliconFocus.isActive = false;
                TakeStack(form, 2);
                form.tsbtnStapel.PerformClick();
                TestApp.Pump(500);
                Assert.False(form.HeliconLoader.Enabled);
                Assert.False(display.imageIsStacked);

                // the next stack gets a new folder
                TakeStack(form, 1);
                form.tsbtnStapel.PerformClick();
                // Sorted by path, the first stack's folder with two files comes before the
                // one-snapshot folder.
                string[] folders = Directory.GetDirectories(images).OrderBy(f => f).ToArray();
                Assert.Equal(2, folders.Length);
                Assert.Equal(2, Directory.GetFiles(folders[0]).Length);
                Assert.Single(Directory.GetFiles(folders[1]));
                Assert.True(form.icImagingControl1.LiveVideoRunning);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
