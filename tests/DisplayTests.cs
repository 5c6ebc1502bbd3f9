/*
 * Drives the measuring display of a freshly started Form1 through its own controls (toolbar
 * buttons, menu and context menu entries, key handlers and mouse events) and checks the imaging
 * control's size, position, freeze and selection state, frame filters and status texts. Each test
 * creates a new configuration folder and form and closes the form in a finally block, so a failing
 * assertion still closes the window. The helpers raise protected mouse handlers by reflection or
 * send a wheel message through WndProc. They snapshot the active buffer to decide whether the
 * picture moves or stands still, and compute expected zoomed sizes. Many steps pump the message
 * loop for a fixed time so that frames, layouts and repaints caused by a click have happened
 * before the next assertion.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using menu;
using Xunit;
using static Mikroskop.Tests.TestApp;

namespace Mikroskop.Tests
{
    /// <summary>
    /// The display window: freeze and live, zoom and best fit, rulers, the layer over the image and
    /// its context menu, selection, pixel info and full screen, driven on a Form1 started with the
    /// stand-in camera.
    /// </summary>
    public class DisplayTests
    {
        // ---- helpers -----------------------------------------------------------------------

        static Form1 Start()
        {
            // A new configuration folder is created before the form starts, so each test begins
            // from the same settings and not from those changed by an earlier test, such as the
            // button size or the runtime preference.
            TestApp.NewConfigFolder();
            // The camera handed out by the start helper isn't needed by these tests and is
            // discarded.
            return TestApp.StartWithCamera(out _);
        }

        /// <summary>Raises a protected mouse event of a control as the window system would.</summary>
        static void Mouse(Control c, string what, MouseButtons b, int x, int y, int delta = 0)
        {
            // Looks up the protected handler named "On" plus the event name, for example
            // OnMouseDown or OnMouseWheel, taking a MouseEventArgs, so the control's own handlers
            // run without a real mouse.
            MethodInfo m = typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null);
            // The click count is 1 only for MouseDown and MouseUp and 0 for moves and the wheel,
            // and delta only matters for MouseWheel.
            m.Invoke(c, new object[] { new MouseEventArgs(b, what == "MouseDown" || what == "MouseUp" ? 1 : 0, x, y, delta) });
        }

        /// <summary>One wheel notch at (x, y) of the focused control c, delivered as the window system does.</summary>
        static void Wheel(Control c, int x, int y, int delta)
        {
            // A wheel message goes to the focused window, so the caller must have focused c first,
            // as the zoom test does with TopLayer.Focus().
            Assert.True(c.Focused);
            // 0x020A is the Windows mouse wheel message; the wheel delta sits in the high word of
            // wParam, and lParam packs y in the high word and x in the low word, so (100, 100)
            // becomes 100 << 16 | 100.
            var m = Message.Create(c.Handle, 0x020A, (IntPtr)(delta << 16), (IntPtr)(y << 16 | x));
            // Going through WndProc instead of OnMouseWheel lets the control's own message
            // handling turn the raw message into a wheel event.
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { m });
        }

        static Bitmap Frame(myImagingControl ic)
        {
            // MemorySnapImage takes the next frame into the active buffer, so two calls a while
            // apart give two frames to compare.
            ic.MemorySnapImage();
            return ic.ImageActiveBuffer.Bitmap;
        }

        /// <summary>The image changes within three seconds (a busy machine may be slow).</summary>
        static bool Moves(myImagingControl ic)
        {
            // The first frame is the reference; the loop below compares each new frame with it,
            // not with the one before.
            Bitmap first = Frame(ic);
            DateTime end = DateTime.Now.AddSeconds(3);
            while (DateTime.Now < end)
            {
                // Pumping 100 ms between snapshots lets the live video deliver frames; the loop
                // ends at the first difference or after the three-second deadline.
                TestApp.Pump(100);
                if (!SamePixels(first, Frame(ic)))
                    return true;
            }
            return false;
        }

        /// <summary>The image stays the same for 600 ms.</summary>
        static bool Frozen(myImagingControl ic)
        {
            Bitmap first = Frame(ic);
            // 600 ms is several frame intervals, so a live image would almost surely differ by
            // then.
            TestApp.Pump(600);
            return SamePixels(first, Frame(ic));
        }

        /// <summary>
        /// The expected control size is the image size times the factor, cut to whole pixels by the
        /// int casts; at 0.5 a 1920x1080 image gives 960x540.
        /// </summary>
        static Size Scaled(myImagingControl ic, float f) => new Size((int)(ic.ImageWidth * f), (int)(ic.ImageHeight * f));

        // ---- jobs --------------------------------------------------------------------------

        [Fact]
        public void FreezeHoldsTheImageAndTheButtonMenuAndStopButtonGoLiveAgain()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                // Checking that the picture moves first makes the later Frozen result meaningful;
                // a camera that never changed would also pass Frozen.
                Assert.True(Moves(ic), "the live image moves");

                form.tsbtnStandbild.PerformClick();
                TestApp.Pump(200); // the still image is the next frame after the click
                Assert.True(ic.FreezeFrameActive);
                Assert.True(d.tsmiEinfrieren.Checked);
                Assert.True(Frozen(ic), "the button freezes the image");
                // a repaint or a zoom change shows the same still image
                Bitmap still = Frame(ic);
                // Changing the zoom while frozen must not bring back live frames; index 3 is the
                // 50 % step.
                form.cbxzoom.SelectedIndex = 3;
                TestApp.Pump(300);
                Assert.True(SamePixels(still, Frame(ic)), "the still image stays while zooming");

                // The display's menu entry toggles the same freeze state as the toolbar button, so
                // one click here unfreezes it.
                d.tsmiEinfrieren.PerformClick();
                Assert.False(ic.FreezeFrameActive);
                Assert.False(d.tsmiEinfrieren.Checked);
                Assert.True(Moves(ic), "the menu entry goes live again");

                // TopControl's stop button (the full screen bar)
                form.Form1_KeyDown(form, new KeyEventArgs(Keys.F1));
                // Going to full screen with F1 makes the top bar and its stop button visible.
                TestApp.Pump(300);
                Assert.True(d.topControlFS.Visible, "the top bar shows in full screen");
                // The stop button toggles the freeze: the first click freezes and the second goes
                // live again.
                d.topControlFS.btn_Stop.PerformClick();
                TestApp.Pump(200);
                Assert.True(ic.FreezeFrameActive, "the stop button freezes");
                Assert.True(Frozen(ic), "the stop button holds the image");
                d.topControlFS.btn_Stop.PerformClick();
                Assert.False(ic.FreezeFrameActive);
                Assert.True(Moves(ic), "the stop button goes live again");
                // Releasing Escape leaves full screen.
                form.Form1_KeyUp(form, new KeyEventArgs(Keys.Escape));
                // The freeze is done by a FreezeFilter among the device frame filters, and going
                // live must take it out of the list, not only switch it off.
                Assert.DoesNotContain(ic.DeviceFrameFilters.Cast<TIS.Imaging.FrameFilter>(), f => f.FrameFilterImpl is FreezeFilter);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ZoomGoesThroughEveryStepByComboButtonsMenuAndWheelAndBestFitFitsTheImage()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                // The menu entries are listed in the same order as Zoomfactors, so index i of the
                // combo matches entry i; the next assertion guards that both have the same length.
                var menuEntries = new[] { d.tsmi25Prozent, d.tsmi30Prozent, d.tsmi40Prozent, d.tsmi50Prozent, d.tsmi60Prozent, d.tsmi70Prozent,
                    d.tsmi80Prozent, d.tsmi90Prozent, d.tsmi100Prozent, d.tsmi110Prozent, d.tsmi120Prozent, d.tsmi130Prozent,
                    d.tsmi140Prozent, d.tsmi150Prozent, d.tsmi175Prozent, d.tsm200Prozent, d.tsmi250Prozent };
                Assert.Equal(form.Zoomfactors.Length, menuEntries.Length);

                // Visits every fixed zoom step. The best fit item lies after them, at Items.Count
                // - 1, and isn't covered by this loop.
                for (int i = 0; i < form.Zoomfactors.Length; i++)
                {
                    form.cbxzoom.SelectedIndex = i;
                    TestApp.Pump(50);
                    Assert.Equal(Scaled(ic, form.Zoomfactors[i]), ic.Size);
                    Assert.True(menuEntries[i].Checked, "menu entry " + i + " checked");
                    // Plus is disabled on the last fixed step even though best fit follows it in
                    // the combo, and minus is disabled only on the first step.
                    Assert.Equal(i < form.Zoomfactors.Length - 1, form.tsbtnZoom_plus.Enabled);
                    Assert.Equal(i > 0, form.tsbtnZoom_minus.Enabled);
                    Rectangle area = d.mainPanel.ClientRectangle;
                    // A control narrower than the panel must sit centred, with its left edge at
                    // half the spare width, give or take one pixel of rounding; a wider one
                    // instead relies on the panel's scroll bars.
                    if (ic.Width <= area.Width)
                        Assert.True(Math.Abs(ic.Left - (area.Width - ic.Width) / 2) <= 1, "a smaller image is centred");
                    else
                        Assert.True(d.mainPanel.AutoScroll, "a larger image can be scrolled");
                }

                // minus and plus step one entry
                form.tsbtnZoom_minus.PerformClick();
                // The loop ends on the last step, 16, so minus gives 15 and plus gives 16 again.
                Assert.Equal(15, form.cbxzoom.SelectedIndex);
                form.tsbtnZoom_plus.PerformClick();
                Assert.Equal(16, form.cbxzoom.SelectedIndex);

                // the menu's percent entries
                d.tsmi50Prozent.PerformClick();
                // The 50 % entry is the fourth factor (25, 30, 40, 50 %), index 3, and it must
                // move the combo as well as resize the image.
                Assert.Equal(3, form.cbxzoom.SelectedIndex);
                Assert.Equal(Scaled(ic, 0.5f), ic.Size);

                // best fit: the whole image inside the image area, touching two of its sides
                d.bestFitToolStripMenuItem.PerformClick();
                TestApp.Pump(100);
                // Best fit is the combo's last item and also sets the display's best fit mode
                // flag.
                Assert.Equal(form.cbxzoom.Items.Count - 1, form.cbxzoom.SelectedIndex);
                Assert.True(d.modeBestFit);
                Size a = d.mainPanel.ClientSize;
                Assert.True(ic.Width <= a.Width && ic.Height <= a.Height, "best fit " + ic.Size + " in " + a);
                // Fitting keeps the aspect ratio, so only one side must reach the panel's edge,
                // within 2 pixels of rounding.
                Assert.True(a.Width - ic.Width <= 2 || a.Height - ic.Height <= 2, "best fit fills one direction");
                Assert.True(new Rectangle(Point.Empty, a).Contains(ic.Bounds));

                // one notch of the mouse wheel, delivered to the focused layer over the image, steps the zoom once
                form.cbxzoom.SelectedIndex = 8;
                // Index 8 is the 100 % step. Focus is needed because Wheel sends the message to
                // the focused layer.
                ic.TopLayer.Focus();
                Wheel(ic.TopLayer, 100, 100, 120);
                // A positive delta of one notch, 120, steps one entry up, and negative deltas step
                // down, so 9 and then twice down gives 7.
                Assert.Equal(9, form.cbxzoom.SelectedIndex);
                Wheel(ic.TopLayer, 100, 100, -120);
                Wheel(ic.TopLayer, 100, 100, -120);
                Assert.Equal(7, form.cbxzoom.SelectedIndex);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void WheelZoomKeepsThePointUnderTheMouseAndScrollingReachesTheWholeImage()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                form.cbxzoom.SelectedIndex = 8;
                // The setter takes positive offsets, while the getter and the scrolled child's
                // location come back negative, hence (-300, -200).
                d.mainPanel.AutoScrollPosition = new Point(300, 200);
                TestApp.Pump(200);
                Assert.Equal(new Point(-300, -200), ic.Location);

                // image point (600, 400) lies under the mouse before and after the zoom
                Point onScreen = ic.PointToScreen(new Point(600, 400));
                // This calls OnMouseWheel directly, so unlike Wheel it needs no focus.
                Mouse(ic.TopLayer, "MouseWheel", MouseButtons.None, 600, 400, 120);
                TestApp.Pump(200);
                Assert.Equal(9, form.cbxzoom.SelectedIndex);
                // After one step up to 110 % the same image pixel lies at (660, 440) in the
                // control; its screen position may move by at most 2 pixels from where it was.
                Point after = ic.PointToScreen(new Point((int)Math.Round(600 * 1.1), (int)Math.Round(400 * 1.1)));
                Assert.True(Math.Abs(after.X - onScreen.X) <= 2 && Math.Abs(after.Y - onScreen.Y) <= 2, onScreen + " -> " + after);
                // the panel's scroll position is the image's place, so the scroll bars reach every part
                Assert.Equal(ic.Location, d.mainPanel.AutoScrollPosition);

                // Asking for a scroll position beyond the end is clamped by the panel to the
                // largest possible one, which puts the image's right and bottom edges on the
                // panel's client edges.
                d.mainPanel.AutoScrollPosition = new Point(ic.Width, ic.Height);
                TestApp.Pump(200);
                Assert.Equal(d.mainPanel.ClientSize.Width, ic.Right);
                Assert.Equal(d.mainPanel.ClientSize.Height, ic.Bottom);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void RulersShowFromTheStartFollowTheMouseAndTheMenuHidesThem()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                Assert.True(form.linealToolStripMenuItem.Checked);
                Assert.True(d.topPanel.Visible && d.leftPanel.Visible, "Ansicht → Lineal is checked, so the rulers show");
                Assert.True(d.topPanel.Bottom <= d.mainPanel.Top && d.leftPanel.Right <= d.mainPanel.Left, "the rulers lie beside the image area");

                form.cbxzoom.SelectedIndex = 3;
                TestApp.Pump(200);
                Mouse(ic.TopLayer, "MouseMove", MouseButtons.None, 200, 150);
                TestApp.Pump(200);
                // The mouse point is mapped through screen coordinates into each ruler's own
                // coordinates, giving the column of the top ruler and the row of the left ruler
                // where the mark should be.
                int markX = d.topPanel.PointToClient(ic.TopLayer.PointToScreen(new Point(200, 150))).X;
                int markY = d.leftPanel.PointToClient(ic.TopLayer.PointToScreen(new Point(200, 150))).Y;
                using (var top = new Bitmap(d.topPanel.Width, d.topPanel.Height))
                using (var left = new Bitmap(d.leftPanel.Width, d.leftPanel.Height))
                {
                    d.topPanel.DrawToBitmap(top, new Rectangle(Point.Empty, top.Size));
                    d.leftPanel.DrawToBitmap(left, new Rectangle(Point.Empty, left.Size));
                    // The mark is expected in pure red across the middle of each ruler's
                    // thickness, at the mouse position.
                    Assert.Equal(Color.FromArgb(255, 0, 0), top.GetPixel(markX, top.Height / 2));
                    Assert.Equal(Color.FromArgb(255, 0, 0), left.GetPixel(left.Width / 2, markY));
                }

                // The rulers menu entry toggles, so two clicks hide the rulers and then show them
                // again.
                form.linealToolStripMenuItem.PerformClick();
                Assert.False(d.topPanel.Visible || d.leftPanel.Visible);
                form.linealToolStripMenuItem.PerformClick();
                Assert.True(d.topPanel.Visible && d.leftPanel.Visible);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void SelectionShowsOnlyItsPartAndEndingItReturnsToTheFullImage()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                form.cbxzoom.SelectedIndex = 3; // 50 %: the whole 1920x1080 image is 960x540
                TestApp.Pump(200);
                Size full = new Size(ic.ImageWidth, ic.ImageHeight);

                d.TSMI_Bildausschnitt.PerformClick();
                Assert.True(form.tsbtn_StatROI.Checked);
                // At 50 % the drag from (100, 50) to (300, 200) covers 200x150 display pixels,
                // which is 400x300 image pixels; the asserted image size checks that conversion.
                Mouse(ic.TopLayer, "MouseDown", MouseButtons.Left, 100, 50);
                Mouse(ic.TopLayer, "MouseMove", MouseButtons.Left, 300, 200);
                Mouse(ic.TopLayer, "MouseUp", MouseButtons.Left, 300, 200);
                TestApp.Pump(500);
                Assert.True(ic.ROIFilterActive);
                Assert.Equal(new Size(400, 300), new Size(ic.ImageWidth, ic.ImageHeight));
                // Applying the selection must leave the live video running.
                Assert.True(ic.LiveVideoRunning);

                // The toolbar button that shows the selection as started also ends it and restores
                // the full image size.
                form.tsbtn_StatROI.PerformClick();
                TestApp.Pump(500);
                Assert.False(ic.ROIFilterActive);
                Assert.False(form.tsbtn_StatROI.Checked);
                Assert.Equal(full, new Size(ic.ImageWidth, ic.ImageHeight));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void PixelInfoShowsTheColourUnderTheMouseAndTheFrameRateShows()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                // After 1.2 s at least one frame rate has been measured, so the label holds a
                // number.
                TestApp.Pump(1200);
                Assert.Matches(@"\d", form.tSpLabelFrequenz.Text);

                form.cbxzoom.SelectedIndex = 3;
                // Freezing keeps the frame read below the same as the one the pixel info read.
                form.tsbtnStandbild.PerformClick();
                TestApp.Pump(200);
                form.tsbtnPixelinfo.PerformClick();
                Assert.True(form.pixelInfoActive);
                Mouse(ic.TopLayer, "MouseMove", MouseButtons.None, 100, 60);
                // At 50 % the mouse point (100, 60) is image pixel (200, 120), whose colour the
                // label must show.
                Color c = Frame(ic).GetPixel(200, 120);
                Assert.Equal("X: 200  Y: 120  R: " + c.R + "  G: " + c.G + "  B: " + c.B, form.tspLabelModus.Text);

                form.tsbtnPixelinfo.PerformClick();
                Assert.False(form.pixelInfoActive);
                Mouse(ic.TopLayer, "MouseMove", MouseButtons.None, 10, 10);
                // With pixel info off, a mouse move clears the status label.
                Assert.Equal("", form.tspLabelModus.Text);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ContextMenuEntriesDoWhatTheirTwinsDo()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                var layer = ic.TopLayer;
                Assert.Same(layer.ctxtFormTransparent, layer.ContextMenuStrip);

                // Zoom: between 100 % and best fit
                form.cbxzoom.SelectedIndex = 3;
                layer.tsmiZoomCtx.PerformClick();
                Assert.Equal(8, form.cbxzoom.SelectedIndex);
                layer.tsmiZoomCtx.PerformClick();
                Assert.Equal(form.cbxzoom.Items.Count - 1, form.cbxzoom.SelectedIndex);

                // anti-aliasing, monochromator and the runtime preferences switch their twins
                bool aa = form.cbx_Antialiasing.Checked;
                layer.tsmiAntialiasKont.PerformClick();
                Assert.NotEqual(aa, form.cbx_Antialiasing.Checked);
                layer.tsmiAntialiasKont.PerformClick();
                Assert.Equal(aa, form.cbx_Antialiasing.Checked);

                bool prefs = form.usePrefsForRuntime;
                layer.tsmiPrefsRuntime.PerformClick();
                // The menu entry's check mark must follow the form's flag.
                Assert.NotEqual(prefs, form.usePrefsForRuntime);
                Assert.Equal(form.usePrefsForRuntime, layer.tsmiPrefsRuntime.Checked);

                layer.tsmiMonochrom.PerformClick();
                Assert.True(ic.monoChromatorActive, "monochromator on");
                layer.tsmiMonochrom.PerformClick();
                Assert.False(ic.monoChromatorActive, "monochromator off");

                // histogram window
                layer.tsmiHistoKont.PerformClick();
                TestApp.Pump(300);
                // SingleOrDefault also fails the test if more than one histogram window is open.
                var histo = Application.OpenForms.OfType<Histogramm>().SingleOrDefault();
                Assert.NotNull(histo);
                histo.Close();
                TestApp.Pump(300);

                // full screen and back; in full screen the selection and button size entries
                layer.tsmiMaximierenKont.PerformClick();
                TestApp.Pump(300);
                Assert.True(d.FullScreen, "full screen");
                Assert.True(layer.tsmiMaximierenKont.Checked, "entry checked");
                // The selection and button size entries are available only in full screen.
                Assert.True(layer.tsmiSnippetKont.Available && layer.tsmiButtonsize.Available, "full screen entries");
                layer.tsmiSnippetKont.PerformClick();
                Assert.True(form.tsbtn_StatROI.Checked, "the selection starts");
                layer.tsmiSnippetKont.PerformClick();
                Assert.False(form.tsbtn_StatROI.Checked);
                // the button size dialog: a new size for the bars' buttons
                var dlg = TestApp.WhileDialog<BSize>(() => layer.tsmiButtonsize.PerformClick(), b =>
                {
                    b.Controls.OfType<NumericUpDown>().Single().Value = 80;
                    ((Button)b.AcceptButton).PerformClick();
                    return true;
                });
                Assert.NotNull(dlg);
                Assert.Equal(80, form.btnSize);
                // The new size is applied to the full screen bars' buttons at once, not only
                // stored in btnSize.
                Assert.Equal(new Size(80, 80), d.topControlFS.btn_Stop.Size);
                layer.tsmiMaximierenKont.PerformClick();
                TestApp.Pump(300);
                Assert.False(d.FullScreen);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void FullScreenShowsItsBarsOpensWithF1AndEndsWithEscapeBackAtTheFormerZoom()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                // Index 5 is 70 %; the zoom must come back to it after full screen, which uses
                // best fit.
                form.cbxzoom.SelectedIndex = 5;
                TestApp.Pump(200);

                form.Form1_KeyDown(form, new KeyEventArgs(Keys.F1));
                // If the key-up of the F1 that opened full screen were not ignored, the release of
                // that same key would leave full screen straight away.
                form.Form1_KeyUp(form, new KeyEventArgs(Keys.F1)); // the key-up of the opening F1 is ignored
                TestApp.Pump(500);
                Assert.True(d.FullScreen);
                Assert.False(form.tsMain.Visible || form.statusStrip.Visible || d.topPanel.Visible);
                Assert.True(d.modeBestFit);
                Rectangle screen = d.mainPanel.ClientRectangle;
                foreach (Control bar in new Control[] { d.topControlFS, d.btnControlFS, d.btmControlFS })
                {
                    Assert.True(bar.Visible, bar.Name + " shows");
                    // Each of the three bars must lie entirely inside the image area.
                    Assert.True(screen.Contains(bar.Bounds), bar.Name + " " + bar.Bounds + " lies on the screen " + screen);
                }
                // the left bar stacks its buttons without overlap, the bottom bar shows only its
                // two buttons outside an MLI file
                var shown = d.btnControlFS.Controls.Cast<Control>().Where(c => c.Visible).ToList();
                // More than three visible buttons are required, so the pairwise overlap check
                // below compares several distinct buttons.
                Assert.True(shown.Count > 3);
                foreach (var a in shown)
                    foreach (var b in shown)
                        Assert.True(a == b || !a.Bounds.IntersectsWith(b.Bounds), a.Bounds + " overlaps " + b.Bounds);
                // Counts every visible control of the bottom bar, not only buttons.
                Assert.Equal(3, d.btmControlFS.Controls.Cast<Control>().Count(c => c.Visible));

                // Escape ends full screen on key-up, as the handler is called with KeyUp here.
                form.Form1_KeyUp(form, new KeyEventArgs(Keys.Escape));
                TestApp.Pump(500);
                Assert.False(d.FullScreen);
                Assert.False(d.topControlFS.Visible || d.btnControlFS.Visible || d.btmControlFS.Visible);
                Assert.True(form.tsMain.Visible && form.statusStrip.Visible);
                Assert.True(d.topPanel.Visible && d.leftPanel.Visible);
                Assert.Equal(5, form.cbxzoom.SelectedIndex);
                // The zoom is back at index 5 and the size matches that step, so best fit did not
                // stay in force.
                Assert.Equal(Scaled(ic, form.Zoomfactors[5]), ic.Size);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void BestFitFollowsTheSizeOfTheImageArea()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                var ic = d.icImagingControl2;
                // Best fit, the combo's last item, must recompute the size when the panel changes,
                // not only when it is chosen.
                form.cbxzoom.SelectedIndex = form.cbxzoom.Items.Count - 1;
                TestApp.Pump(200);
                Size before = ic.Size;
                form.linealToolStripMenuItem.PerformClick(); // rulers away: the area grows
                TestApp.Pump(300);
                Size a = d.mainPanel.ClientSize;
                // Hiding the rulers makes the panel larger, so at least one side of the image must
                // grow and one side must still touch the panel's edge.
                Assert.True(ic.Width > before.Width || ic.Height > before.Height);
                Assert.True(a.Width - ic.Width <= 2 || a.Height - ic.Height <= 2, ic.Size + " fits " + a);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TheWheelOverAToolbarComboDoesNotChangeItsSelection()
        {
            var form = Start();
            try
            {
                int idx = form.cbxzoom.SelectedIndex;
                // A wheel notch down, -120, at a point inside the combo; HandledMouseEventArgs
                // lets the handler mark the event as used.
                var args = new HandledMouseEventArgs(MouseButtons.None, 0, 5, 5, -120);
                // The handler is given the inner ComboBox that the toolbar item wraps, as the
                // wheel event would arrive there.
                form.EatMouseWheel(form.cbxzoom.ComboBox, args);
                // Marking the event handled keeps the combo from stepping its selection, so the
                // zoom stays the same.
                Assert.True(args.Handled);
                Assert.Equal(idx, form.cbxzoom.SelectedIndex);
            }
            finally { form.Close(); }
        }
    }
}
