/*
 * Checks the image corrections on the running program and its camera: deshading, the dynamic
 * enhancer, the histogram window and colour-fringe compensation. The deshading tests set
 * TIS_IMAGING_EMPTY_FIELD so that the camera shows an evenly lit field. Each frame is then judged
 * by Evenness, the ratio of a corner patch's green to that of the centre: below 0.85 counts as
 * uneven and 0.97 to 1.03 as corrected. NextFrame waits for fresh frames before snapping one, and
 * WaitForReference looks for the stored deshade_*.des file, so the on-screen result is tied to
 * what is kept on disk. Two tests call enhanceDynamic and correctCVD directly on small bitmaps
 * with known colours.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using menu;
using TIS.Imaging;
using TIS.Imaging.VCDHelpers;
using Xunit;

namespace Mikroskop.Tests
{
    /// <summary>
    /// Image corrections: deshading, dynamic enhancer, histogram, colour-fringe compensation.
    /// The stand-in camera's illumination falls off towards the corners; with
    /// TIS_IMAGING_EMPTY_FIELD=1 it looks at the bare light, an evenly lit field.
    /// </summary>
    public class CorrectionsTests
    {
        /// <summary>
        /// Each test that sets this variable clears it in its finally block, so later tests see the
        /// uneven light again.
        /// </summary>
        const string EmptyField = "TIS_IMAGING_EMPTY_FIELD";

        [Fact]
        public void DeshadingEvensTheLightAndItsStoredReferenceComesBackAfterARestart()
        {
            TestApp.NewConfigFolder();
            Environment.SetEnvironmentVariable(EmptyField, "1");
            try
            {
                var form = TestApp.StartWithCamera(out _);
                try
                {
                    // Before deshading, the corner has less than 85% of the centre's brightness.
                    Assert.True(Evenness(NextFrame(form)) < 0.85, "the stand-in's light falls off towards the corners");

                    // The deshade button shows a message box, and OK starts recording the
                    // reference.
                    Answer(DialogResult.OK, () => form.btnDeshade_Click(form.btnDeshading, EventArgs.Empty));
                    // Waiting for the reference file, for up to 60 s, ensures that recording has
                    // finished before the next frame is judged.
                    Assert.NotNull(WaitForReference());
                    Assert.InRange(Evenness(NextFrame(form)), 0.97, 1.03);
                    // The same button now reads Stop, which later ends deshading.
                    Assert.Equal("Stop", form.btnDeshading.Text);

                    // switched off and on again from the work area
                    form.btnDeshadeActive_Click(form.btnDeshading_deaktivieren, EventArgs.Empty);
                    // Deactivating brings the uneven light back, and the button shows the text
                    // Res2.T1300; the second click restores the even image.
                    Assert.True(Evenness(NextFrame(form)) < 0.85);
                    Assert.Equal(Res2.T1300, form.btnDeshading_deaktivieren.Text);
                    form.btnDeshadeActive_Click(form.btnDeshading_deaktivieren, EventArgs.Empty);
                    Assert.InRange(Evenness(NextFrame(form)), 0.97, 1.03);
                }
                finally
                {
                    form.Close();
                }

                // A second start with the same folder must find the stored reference and switch
                // deshading on without a new recording.
                form = TestApp.StartWithCamera(out _);
                try
                {
                    // Single also checks that exactly one display child window is open.
                    var display = form.MdiChildren.OfType<Display>().Single();
                    Assert.True(form.icImagingControl1.DeshadingFilterIsActive, "the stored reference is switched on again");
                    Assert.InRange(Evenness(NextFrame(form)), 0.97, 1.03);

                    // the display's menu switches it off and on as well
                    display.tsmiDeshadingDeaktivieren.PerformClick();
                    // The display's menu item toggles the same way as the work area's button.
                    Assert.True(Evenness(NextFrame(form)) < 0.85);
                    display.tsmiDeshadingDeaktivieren.PerformClick();
                    Assert.InRange(Evenness(NextFrame(form)), 0.97, 1.03);

                    // Stop ends deshading and drops the stored reference
                    display.tsmiDeshadingStarten.PerformClick();
                    // With a wait of 0 the folder is looked at without waiting, so the reference
                    // file must already be gone.
                    Assert.Null(WaitForReference(0));
                    Assert.False(form.icImagingControl1.DeshadingFilterExists);
                    Assert.True(Evenness(NextFrame(form)) < 0.85);
                    Assert.Equal(Res2.T9, display.tsmiDeshadingStarten.Text);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(EmptyField, null);
            }
        }

        [Fact]
        public void DeshadingReferenceBelongsToItsFormatAndCancelRecordsNone()
        {
            TestApp.NewConfigFolder();
            Environment.SetEnvironmentVariable(EmptyField, "1");
            try
            {
                var form = TestApp.StartWithCamera(out _);
                try
                {
                    // Cancel must record nothing: afterwards there is neither a filter nor a
                    // reference file.
                    Answer(DialogResult.Cancel, () => form.btnDeshade_Click(form.btnDeshading, EventArgs.Empty));
                    // The pause gives any recording a chance to start before the two checks.
                    TestApp.Pump(800);
                    Assert.False(form.icImagingControl1.DeshadingFilterExists);
                    Assert.Null(WaitForReference(0));

                    Answer(DialogResult.OK, () => form.btnDeshade_Click(form.btnDeshading, EventArgs.Empty));
                    Assert.NotNull(WaitForReference());
                    // The first format's index is kept so the test can return to it; the next line
                    // picks index 1 if it was 0 and 0 otherwise, which needs at least two formats.
                    int first = form.cbxFormat.SelectedIndex;

                    // another format: its image has no reference, the deshader is gone
                    form.cbxFormat.SelectedIndex = first == 0 ? 1 : 0;
                    TestApp.Pump(800);
                    Assert.False(form.icImagingControl1.DeshadingFilterExists);
                    // No frame filter named DeshadeFilter may remain on the device.
                    Assert.Empty(form.icImagingControl1.DeviceFrameFilters.Where(f => f.Name == "DeshadeFilter"));
                    Assert.True(Evenness(NextFrame(form)) < 0.9);

                    // back to the first format: its stored reference is used again
                    form.cbxFormat.SelectedIndex = first;
                    // Returning to the first format must switch its stored reference on again
                    // without another recording.
                    Assert.True(form.icImagingControl1.DeshadingFilterIsActive);
                    Assert.InRange(Evenness(NextFrame(form)), 0.97, 1.03);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(EmptyField, null);
            }
        }

        [Fact]
        public void DynamicEnhancerRaisesTheDarkPartsOfTheStillImageAndLiveEndsIt()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // Pause freezes the live image, so the enhancer works on a still image.
                form.tSBtn_Pause_Click(null, EventArgs.Empty);
                Bitmap still = form.icImagingControl1.stillImage();
                Bitmap enhanced = null, unchanged = null;
                // Inside the dialog the active buffer is read at the degree the dialog opens with,
                // then at degree 0. The degree is then set to 80 and confirmed, so the order of
                // these steps decides which buffer each variable holds.
                TestApp.WhileDialog<Dynamic>(() => form.tsbtnDynamicEnhancer_Click(null, EventArgs.Empty), dlg =>
                {
                    enhanced = form.icImagingControl1.ImageActiveBuffer.Bitmap;
                    dlg.tbrDegree.Value = 0;
                    unchanged = form.icImagingControl1.ImageActiveBuffer.Bitmap;
                    dlg.tbrDegree.Value = 80;
                    dlg.btnOK.PerformClick();
                    return true;
                });
                // DarkMean counts only the pixels that are dark in the still. The enhanced buffer
                // must be more than 20 higher there, and degree 0 must stay within 1 of the still.
                Assert.True(DarkMean(enhanced, still) > DarkMean(still, still) + 20, "dark parts are raised");
                Assert.InRange(DarkMean(unchanged, still), DarkMean(still, still) - 1, DarkMean(still, still) + 1);
                Assert.True(form.icImagingControl1.FreezeFrameActive);
                Assert.True(DarkMean(form.icImagingControl1.ImageActiveBuffer.Bitmap, still) > DarkMean(enhanced, still), "OK keeps the stronger degree");
                // 80 on the track bar is stored as 0.8, compared to three decimals.
                Assert.Equal(0.8f, form.degreeOfDynamic, 3);

                // the live image ends it
                form.tSBtn_Pause_Click(null, EventArgs.Empty);
                // Pausing a second time returns to the live image and must clear
                // comesFromEnhancer.
                Assert.True(form.icImagingControl1.LiveVideoRunning);
                Assert.False(form.comesFromEnhancer);
                // A new live frame must stay within 8 of the still over its dark pixels, so no
                // enhancement carries over to the live image.
                Assert.InRange(DarkMean(NextFrame(form), still), DarkMean(still, still) - 8, DarkMean(still, still) + 8);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void DynamicEnhancerCancelGoesBackToTheLiveImageAndTheOldValues()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The degree before opening is kept; 100 is set in the dialog only to be discarded
                // by Cancel.
                float degree = form.degreeOfDynamic;
                TestApp.WhileDialog<Dynamic>(() => form.tsbtnDynamicEnhancer_Click(null, EventArgs.Empty), dlg =>
                {
                    dlg.tbrDegree.Value = 100;
                    dlg.btnCancel.PerformClick();
                    return true;
                });
                // After Cancel the old degree, a running live image and no frozen frame are
                // expected.
                Assert.Equal(degree, form.degreeOfDynamic);
                Assert.False(form.icImagingControl1.FreezeFrameActive);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void EnhancerCurveRaisesBelowTheClippingValueAndKeepsColourAndBrightParts()
        {
            using (var bmp = new Bitmap(4, 1))
            {
                // Four pixels: a dark colour with R:G:B of 4:2:1, black, a colour whose red is
                // above the clipping value, and a bright grey.
                bmp.SetPixel(0, 0, Color.FromArgb(40, 20, 10));
                bmp.SetPixel(1, 0, Color.FromArgb(0, 0, 0));
                bmp.SetPixel(2, 0, Color.FromArgb(250, 100, 30));
                bmp.SetPixel(3, 0, Color.FromArgb(200, 200, 200));
                // Degree 0.6, clipping value 240.
                using (Bitmap e = Form1.enhanceDynamic(bmp, 0.6f, 240))
                {
                    Color dark = e.GetPixel(0, 0);
                    // Red 40 must be raised above 80 but not above the clipping value 240.
                    Assert.True(dark.R > 80 && dark.R <= 240, "raised, not above the clipping value: " + dark);
                    // G times 2 and B times 4 must stay within a few steps of R, so the 4:2:1
                    // ratio of the colour survives.
                    Assert.InRange(dark.G * 2, dark.R - 3, dark.R + 3);     // colour kept
                    Assert.InRange(dark.B * 4, dark.R - 6, dark.R + 6);
                    // Black stays black, and the pixel with red 250 above the clipping value comes
                    // back unchanged.
                    Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), e.GetPixel(1, 0).ToArgb());
                    Assert.Equal(Color.FromArgb(250, 100, 30).ToArgb(), e.GetPixel(2, 0).ToArgb());
                    // Grey 200 is raised but not above 240.
                    Assert.True(e.GetPixel(3, 0).R > 200 && e.GetPixel(3, 0).R <= 240);
                }
                // Degree 0 must leave the dark pixel exactly as it was.
                using (Bitmap none = Form1.enhanceDynamic(bmp, 0f, 240))
                    Assert.Equal(Color.FromArgb(40, 20, 10).ToArgb(), none.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void HistogramCountsEachChannelOfTheLiveImageAndFollowsIt()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                form.MdiChildren.OfType<Display>().Single().tsmiHistogramm.PerformClick();
                // Opening the window from the display's menu sets the form's hstWindow.
                Histogramm h = form.hstWindow;
                Assert.NotNull(h);
                Assert.True(h.Visible);
                // The counts are filled from live frames, so the test waits up to 60 s until the
                // green channel has any.
                Assert.True(TestApp.WaitFor(() => h.counts[1].Sum() > 0, 60000));
                // Skip(1) leaves out bin 0, so each channel must have more than 1000 counts above
                // black.
                Assert.All(Enumerable.Range(0, 3), c => Assert.True(h.counts[c].Skip(1).Sum() > 1000, "channel " + c));

                // the red channel of the live image goes dark: its histogram follows
                form.icImagingControl1.findRange(VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed).Value = 0;
                // All red counts in bin 0 after the red white balance is set to 0 show that the
                // histogram follows the changed image.
                Assert.True(TestApp.WaitFor(() => h.counts[0][0] == h.counts[0].Sum(), 60000));
                Assert.True(h.counts[1].Skip(1).Sum() > 1000, "green stays");
                h.Close();
                // Closing the window clears the form's reference to it.
                Assert.Null(form.hstWindow);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ColourFringeCompensationShiftsAndScalesRedAndBlueAndIsStoredPerCombination()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The compensation is stored per combination of microscope, zoom factor and
                // objective, so one is created and chosen first.
                AddAndChooseMicroscope(form, true);
                form.tSBtn_Pause_Click(null, EventArgs.Empty);
                Bitmap still = form.icImagingControl1.stillImage();
                var display = form.MdiChildren.OfType<Display>().Single();
                // The menu item must be enabled once a combination is chosen and the image is
                // still.
                Assert.True(display.tsmi_cvdKompensation.Enabled);
                display.tsmi_cvdKompensation.PerformClick();
                TestApp.Pump(300);
                // The dialog is modeless: PerformClick returns while it stays open, so it is
                // looked up among the open forms after a Pump.
                cvd dlg = Application.OpenForms.OfType<cvd>().Single();
                // A horizontal shift of 12 pixels.
                dlg.nudHoriz.Value = 12;
                TestApp.Pump(100);
                using (Bitmap shifted = form.icImagingControl1.ImageActiveBuffer.Bitmap)
                {
                    int y = still.Height / 2;
                    // At x 5, inside the 12 shifted columns, red and blue have no source, which
                    // leaves grey 128.
                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), shifted.GetPixel(5, y).ToArgb());
                    // On every 97th pixel across the middle row, away from the edges, green is
                    // unchanged and red and blue are taken from 12 pixels to the left.
                    for (int x = 100; x < still.Width - 100; x += 97)
                    {
                        Color c = shifted.GetPixel(x, y), g = still.GetPixel(x, y), rb = still.GetPixel(x - 12, y);
                        Assert.Equal(g.G, c.G);
                        Assert.Equal(rb.R, c.R);
                        Assert.Equal(rb.B, c.B);
                    }
                }
                // Red is enlarged by the factor 1.01, and the option to save without the frame is
                // set.
                dlg.nudRot.Value = 1.01m;
                dlg.cbxOhneRahmen.Checked = true;
                TestApp.Pump(100);
                Assert.True(form.icImagingControl1.still_Image_Is_CVD_Corrected);
                // red made larger has a source everywhere; blue, only shifted, sets the frame
                Assert.Equal(new Rectangle(12, 0, still.Width - 12, still.Height), new Rectangle(form.icImagingControl1.startPointCVDImage, form.icImagingControl1.sizeCVDImage));
                // The inner rectangle starts at x 12 and is 12 pixels narrower than the still, at
                // full height; OK then stores the values.
                dlg.btnOK.PerformClick();
                TestApp.Pump(200);
                // One stored entry exists, for this combination.
                Assert.Single(form.allCVDs);

                // the live image ends the correction
                form.tSBtn_Pause_Click(null, EventArgs.Empty);
                // Returning to live must switch the correction of the still image off.
                TestApp.Pump(300);
                Assert.False(form.icImagingControl1.still_Image_Is_CVD_Corrected);
            }
            finally
            {
                form.Close();
            }

            // after a restart a still image of the same combination is corrected with the stored values
            form = TestApp.StartWithCamera(out _);
            // The second start reads the stored combination from the configuration left by the
            // first.
            try
            {
                // With add false the microscope is not added again but only chosen, since it must
                // come from the stored configuration.
                AddAndChooseMicroscope(form, false);
                // The stored entry is found by the combination's string, and the cast shows that
                // it is a cvdKombi.
                cvdKombi k = (cvdKombi)form.allCVDs[form.allCVDs.getCVDIndex(form.getCVDString())];
                // The red factor, the shift and the frameless option are checked as they were set
                // in the dialog.
                Assert.Equal(1.01, k.Red_V, 6);
                Assert.Equal(12, k.horizShift);
                Assert.True(k.saveWithoutGreyFrame);
                form.tSBtn_Pause_Click(null, EventArgs.Empty);
                TestApp.Pump(200);
                // Pausing alone must apply the stored correction, including the frameless saving
                // and the grey edge at x 5.
                Assert.True(form.icImagingControl1.still_Image_Is_CVD_Corrected);
                Assert.True(form.icImagingControl1.save_CVD_Corrected_Image_Without_Border);
                using (Bitmap b = form.icImagingControl1.ImageActiveBuffer.Bitmap)
                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), b.GetPixel(5, b.Height / 2).ToArgb());
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ColourFringeCorrectionLeavesAGreyFrameWhereRedOrBlueHaveNoSource()
        {
            // The bitmap is 101 × 51 and filled with one colour, so any grey pixel can only be
            // frame.
            using (var bmp = new Bitmap(101, 51))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                    g.Clear(Color.FromArgb(200, 100, 50));
                Rectangle inner;
                // With both factors at 1.0 and shifts -7 and 3, the expected inner area is 101 − 7
                // = 94 wide starting at x 0 and 51 − 3 = 48 high starting at y 3.
                using (Bitmap c = myImagingControl.correctCVD(bmp, 1.0, 1.0, -7, 3, out inner))
                {
                    Assert.Equal(new Rectangle(0, 3, 94, 48), inner);
                    // x 96 lies right of the inner area and y 1 above it, so both are grey, while
                    // (50, 20) inside keeps the fill colour.
                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), c.GetPixel(96, 20).ToArgb());
                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), c.GetPixel(50, 1).ToArgb());
                    Assert.Equal(Color.FromArgb(200, 100, 50).ToArgb(), c.GetPixel(50, 20).ToArgb());
                }
                // a blue channel made smaller leaves a frame on every side
                using (Bitmap c = myImagingControl.correctCVD(bmp, 1.0, 0.96, 0, 0, out inner))
                {
                    // A factor of 0.96 on 101 × 51 gives the inner area 97 × 49 at (2, 1), leaving
                    // grey on the left at x 1 and on the right at x 99.
                    Assert.Equal(new Rectangle(2, 1, 97, 49), inner);
                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), c.GetPixel(1, 25).ToArgb());
                    Assert.Equal(Color.FromArgb(128, 128, 128).ToArgb(), c.GetPixel(99, 25).ToArgb());
                }
            }
        }

        // ---- helpers ------------------------------------------------------------------------

        /// <summary>A microscope with one zoom factor and one objective, chosen in the work area.</summary>
        static void AddAndChooseMicroscope(Form1 form, bool add)
        {
            // With add false the microscope is expected to be loaded from the configuration
            // already.
            if (add)
            {
                var m = new Microscope("Testmikroskop");
                m.intermediateFactors.Add(new IntermediateFactor(1.0));
                m.lenses.Add(new ObjectiveLens(10));
                form.Microscopes.Add(m);
                form.generateMiks();
            }
            // The first entry is chosen in each box; the Pump lets the work area react before the
            // caller goes on.
            form.cbxMikroskop.SelectedIndex = 0;
            form.cbxZusatzfaktor.SelectedIndex = 0;
            form.cbxObjektiv.SelectedIndex = 0;
            TestApp.Pump(100);
        }

        /// <summary>Answers the message box that action opens.</summary>
        static void Answer(DialogResult result, Action action)
        {
            // The timer ticks every 100 ms while action blocks on its message box. The first
            // visible form whose type name contains MessageBox gets result, and the timer then
            // stops, so only one box is answered.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                if (box == null)
                    return;
                timer.Stop();
                box.DialogResult = result;
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>The stored deshading reference, after waiting up to ms for it.</summary>
        static string WaitForReference(int ms = 60000)
        {
            // References are kept as deshade_*.des files in the MikroLive folder under the
            // configuration home.
            string dir = Path.Combine(TestApp.ConfigHome, "MikroLive");
            string found = null;
            // found is set inside the condition, so the result of the last check is returned: a
            // file path, or null if none appeared in time.
            TestApp.WaitFor(() => (found = Directory.GetFiles(dir, "deshade_*.des").FirstOrDefault()) != null, ms);
            return found;
        }

        /// <summary>A live frame made a few frames after this call (a deshader that starts with a
        /// stored reference passes its first two frames on unchanged; the machine may be slow).</summary>
        static Bitmap NextFrame(Form1 form)
        {
            // Only frames that arrive after the handler is attached are counted, and four leave
            // room beyond the first two frames, which may be passed on unchanged.
            int frames = 0;
            EventHandler<ICImagingControl.ImageAvailableEventArgs> count = (s, e) => frames++;
            form.icImagingControl1.ImageAvailable += count;
            try
            {
                Assert.True(TestApp.WaitFor(() => frames >= 4, 60000), "the live image runs");
            }
            finally
            {
                // The handler is detached even when the wait fails, so it does not outlive the
                // call.
                form.icImagingControl1.ImageAvailable -= count;
            }
            // The current frame is snapped into memory and read back from the active buffer.
            form.icImagingControl1.MemorySnapImage();
            return form.icImagingControl1.ImageActiveBuffer.Bitmap;
        }

        /// <summary>Brightness near the top left corner against the middle of the image.</summary>
        static double Evenness(Bitmap b)
        {
            // Patches at 1/50 of the width and height from the top left and at the centre are
            // compared. For example, a corner mean of 60 against a centre mean of 100 gives 0.6,
            // and 1.0 means equal light.
            return Mean(b, b.Width / 50, b.Height / 50) / Mean(b, b.Width / 2, b.Height / 2);
        }

        /// <summary>
        /// Mean green over a 16 × 16 patch starting at (x0, y0); 256 is its pixel count.
        /// </summary>
        static double Mean(Bitmap b, int x0, int y0)
        {
            double sum = 0;
            for (int y = y0; y < y0 + 16; y++)
                for (int x = x0; x < x0 + 16; x++)
                    sum += b.GetPixel(x, y).G;
            return sum / 256;
        }

        /// <summary>Mean brightest channel of b over the pixels that are dark in reference.</summary>
        static double DarkMean(Bitmap b, Bitmap reference)
        {
            double sum = 0;
            int n = 0;
            // Every 7th pixel in both directions is sampled.
            for (int y = 0; y < reference.Height; y += 7)
                for (int x = 0; x < reference.Width; x += 7)
                {
                    Color r = reference.GetPixel(x, y);
                    // Pixels whose brightest channel in reference is 100 or more are skipped, so
                    // the mean covers only dark areas.
                    if (Math.Max(r.R, Math.Max(r.G, r.B)) >= 100)
                        continue;
                    Color c = b.GetPixel(x, y);
                    sum += Math.Max(c.R, Math.Max(c.G, c.B));
                    n++;
                }
            // Math.Max(1, n) avoids dividing by zero when reference has no dark pixel; the result
            // is then 0.
            return sum / Math.Max(1, n);
        }
    }
}
