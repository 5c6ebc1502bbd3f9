using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using menu;
using TIS.Imaging;
using TIS.Imaging.VCDHelpers;
using Xunit;

namespace Mikroskop.Tests
{
    /// <summary>
    /// The camera adjustments of the work area (exposure, gain, white balance, colour, gamma, black
    /// point, sharpness, noise, flip, monochrome), driven on a Form1 started with the stand-in
    /// camera; each control is checked on the live image or on the device value it names.
    /// </summary>
    public class AdjustmentTests
    {
        // ---- helpers -----------------------------------------------------------------------

        static Form1 Start()
        {
            // A fresh configuration folder keeps saved settings, such as a collapsed group box,
            // from carrying over between tests.
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            // the camera keeps its values while the test process runs: each test begins at its defaults
            CameraDefaults(form);
            // Runs after the reset so the form starts from the default device values.
            form.icImagingControl1.initCamValues(form);
            return form;
        }

        static void End(Form1 form)
        {
            // Resetting before closing leaves the camera at defaults for the next test. The
            // restart test closes without this so that its values survive.
            CameraDefaults(form);
            form.Close();
        }

        /// <summary>
        /// Sets absolute values back to the device default and turns every listed automatic, colour
        /// enhancement and both flips off. If the camera lacks one of these interfaces, the cast or
        /// assignment fails and the test stops at start.
        /// </summary>
        static void CameraDefaults(Form1 f)
        {
            var items = f.icImagingControl1.VCDPropertyItems;
            string[][] values =
            {
                new[] { VCDIDs.VCDID_Brightness, VCDIDs.VCDElement_Value }, new[] { VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Value },
                new[] { VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoReference }, new[] { VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoMaxValue },
                new[] { VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Value }, new[] { VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed },
                new[] { VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceGreen }, new[] { VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceBlue },
                new[] { VCDIDs.VCDID_Hue, VCDIDs.VCDElement_Value }, new[] { VCDIDs.VCDID_Saturation, VCDIDs.VCDElement_Value },
                new[] { VCDIDs.VCDID_Gamma, VCDIDs.VCDElement_Value }, new[] { VCDIDs.VCDID_Sharpness, VCDIDs.VCDElement_Value },
                new[] { VCDIDs.VCDID_Denoise, VCDIDs.VCDElement_Value },
            };
            foreach (string[] v in values)
            {
                var p = (VCDAbsoluteValueProperty)items.FindInterface(v[0], v[1], VCDIDs.VCDInterface_AbsoluteValue);
                p.Value = p.Default;
            }
            string[][] switches =
            {
                new[] { VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Auto }, new[] { VCDIDs.VCDID_Gain, VCDIDs.VCDElement_Auto },
                new[] { VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto }, new[] { VCDIDs.VCDID_ColorEnhancement, VCDIDs.VCDElement_Value },
                new[] { VCDIDs.VCDID_FlipHorizontal, VCDIDs.VCDElement_Value }, new[] { VCDIDs.VCDID_FlipVertical, VCDIDs.VCDElement_Value },
            };
            foreach (string[] v in switches)
                ((VCDSwitchProperty)items.FindInterface(v[0], v[1], VCDIDs.VCDInterface_Switch)).Switch = false;
        }

        /// <summary>Mean red, green and blue of the live image (a grid of samples).</summary>
        static double[] Mean(Form1 f)
        {
            // Pumping first lets frames taken with the new settings reach the buffer before the
            // snap.
            TestApp.Pump(400); // a few frames with the new values
            var ic = f.icImagingControl1;
            ic.MemorySnapImage();
            Bitmap b = ic.ImageActiveBuffer.Bitmap;
            double r = 0, g = 0, bl = 0;
            int n = 0;
            // Samples every 37th pixel from offset 5: a 1920-wide image gives 52 samples per row.
            // A bitmap narrower or lower than 6 px leaves n at 0, and the means become NaN.
            for (int y = 5; y < b.Height; y += 37)
                for (int x = 5; x < b.Width; x += 37)
                {
                    Color c = b.GetPixel(x, y);
                    r += c.R; g += c.G; bl += c.B; n++;
                }
            return new[] { r / n, g / n, bl / n };
        }

        /// <summary>
        /// This is a plain average of the three channels, not a weighted luminance.
        /// </summary>
        static double Grey(double[] m) => (m[0] + m[1] + m[2]) / 3;

        /// <summary>
        /// Does not pump, so callers must wait for new frames themselves.
        /// </summary>
        static Color Pixel(Form1 f, int x, int y)
        {
            var ic = f.icImagingControl1;
            ic.MemorySnapImage();
            return ic.ImageActiveBuffer.Bitmap.GetPixel(x, y);
        }

        static VCDRangeProperty Range(Form1 f, string item, string element = VCDIDs.VCDElement_Value) =>
            (VCDRangeProperty)f.icImagingControl1.VCDPropertyItems.FindInterface(item, element, VCDIDs.VCDInterface_Range);

        static VCDSwitchProperty Switch(Form1 f, string item, string element) =>
            (VCDSwitchProperty)f.icImagingControl1.VCDPropertyItems.FindInterface(item, element, VCDIDs.VCDInterface_Switch);

        static double Exposure(Form1 f) => f.icImagingControl1.DeviceAbsoluteExposureValue.Value;

        /// <summary>Moves a slider as the user does: the value changes, then Scroll fires.</summary>
        static void Slide(TrackBar t, int value)
        {
            t.Value = value;
            // Setting Value does not raise Scroll, so handlers bound to Scroll would not run
            // without this call.
            Gamma.raiseScroll(t);
        }

        /// <summary>A control of the form by its field name (some are private).</summary>
        static T Ctl<T>(Form f, string name) =>
            (T)f.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(f);

        // ---- jobs --------------------------------------------------------------------------

        [Fact]
        public void TheWorkAreaIsShownWithTheCameraAndItsCloseButtonAndMenuEntryHideAndShowIt()
        {
            var form = Start();
            try
            {
                Assert.True(form.tsmiArbeitsbereich.Checked);
                Assert.False(form.SpContainer.Panel1Collapsed, "the ticked work area is open once the camera runs");
                Assert.True(form.TbControlKamera.Visible);

                form.btnCloseArbeitsBereich.PerformClick();
                Assert.True(form.SpContainer.Panel1Collapsed);
                Assert.False(form.tsmiArbeitsbereich.Checked);

                form.tsmiArbeitsbereich.PerformClick();
                Assert.False(form.SpContainer.Panel1Collapsed);
                Assert.True(form.tsmiArbeitsbereich.Checked);

                // the camera adjustments of the image's menu open the work area on the camera tab
                form.tsmiArbeitsbereich.PerformClick();
                // Another tab is selected first so that the check for tab 0 proves the switch.
                form.TbControlKamera.SelectedIndex = 3;
                form.ManageKameraParams();
                Assert.False(form.SpContainer.Panel1Collapsed);
                Assert.Equal(0, form.TbControlKamera.SelectedIndex);
            }
            finally { End(form); }
        }

        [Fact]
        public void ExposureSliderBoxAndButtonsSetTheCameraAndBrightenOrDarkenTheImage()
        {
            var form = Start();
            try
            {
                Assert.False(form.cbxBelichtungsautomatik.Checked);
                Assert.Equal((decimal)Exposure(form), form.nudBelichtung.Value, 3);

                Ctl<Button>(form, "btnEinhundertstel").PerformClick();
                Assert.Equal(0.01, Exposure(form), 4);
                double dark = Grey(Mean(form));

                Ctl<Button>(form, "btnEinfunfzigstel").PerformClick();
                Assert.Equal(0.02, Exposure(form), 4);
                double brighter = Grey(Mean(form));
                // Requires at least 10 grey levels of difference, so noise cannot pass the check.
                Assert.True(brighter > dark + 10, $"1/50 s is brighter than 1/100 s ({dark:0} -> {brighter:0})");

                // the slider goes in steps of 2.036^(1/5) and shows its value in the box
                Slide(form.tbrBelichtung, form.tbrBelichtung.Value - 10);
                Assert.Equal(0.0048, Exposure(form), 3);
                // Compared exactly: the box shows the value the camera reports.
                Assert.Equal((decimal)Exposure(form), form.nudBelichtung.Value);
                Assert.True(Grey(Mean(form)) < dark, "a shorter time darkens the image");

                form.nudBelichtung.Value = 0.04M;
                Assert.Equal(0.04, Exposure(form), 4);
                // The slider position is (int)(log base 2.036 of t × 5). For 0.04 that is -22.64,
                // truncated toward zero to -22.
                Assert.Equal((int)(Math.Log(0.04, 2.036) * 5), form.tbrBelichtung.Value);
            }
            finally { End(form); }
        }

        [Fact]
        public void AutomaticExposureFollowsItsReferenceAndMaximumAndOnePushLeavesTheFoundValue()
        {
            var form = Start();
            try
            {
                // the boxes show the camera's automatic values
                Assert.Equal(Range(form, VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoReference).Value, (int)form.nudBelichtungsautomatik.Value);

                // Starting dark at 2 ms leaves room for the automatic to brighten.
                form.nudBelichtung.Value = 0.002M;
                double dark = Grey(Mean(form));
                form.cbxBelichtungsautomatik.Checked = true;
                Assert.True(Switch(form, VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Auto).Switch);
                Assert.False(form.tbrBelichtung.Enabled);
                Slide(form.tbrBelichtungsauto, 160);
                Assert.Equal(160, Range(form, VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoReference).Value);
                TestApp.Pump(1500);
                double auto = Grey(Mean(form));
                Assert.True(auto > dark + 30, $"the automatic brightens the dark image ({dark:0} -> {auto:0})");

                // the maximum limits the time the automatic may choose
                Slide(form.tbrAutoMax, (int)(Math.Log(0.005, 2.036) * 5));
                Assert.Equal(0.005, (double)form.nudAutoMax.Value, 3);
                TestApp.Pump(1500);
                // The device maximum is divided by 1e6, so 5000 means 0.005 s.
                Assert.Equal((double)form.nudAutoMax.Value, Range(form, VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_AutoMaxValue).Value / 1e6, 4);
                // The 1e-6 margin allows one microsecond of rounding.
                Assert.True(Exposure(form) <= (double)form.nudAutoMax.Value + 1e-6, "exposure stays under the maximum: " + Exposure(form));

                // switching off takes over the found value as manual value
                form.cbxBelichtungsautomatik.Checked = false;
                Assert.Equal((double)form.nudBelichtung.Value, Exposure(form), 3);
                Assert.True(form.tbrBelichtung.Enabled, "manual slider enabled");

                // one push: the automatic runs for a moment, then the manual value stays
                Slide(form.tbrAutoMax, form.tbrAutoMax.Maximum);
                form.nudBelichtung.Value = 0.002M;
                Ctl<Button>(form, "btn_belichtung_one_push").PerformClick();
                Assert.True(form.exposureByButton, "one push runs");
                // Polls for at most 50 × 200 ms = 10 s, stopping as soon as the one push ends.
                for (int i = 0; i < 50 && form.exposureByButton; i++)
                    TestApp.Pump(200);
                Assert.False(form.exposureByButton, "the one-push exposure ends");
                Assert.False(form.cbxBelichtungsautomatik.Checked);
                Assert.False(Switch(form, VCDIDs.VCDID_Exposure, VCDIDs.VCDElement_Auto).Switch);
                // 0.004 is twice the starting 0.002.
                Assert.True(Exposure(form) > 0.004, "one push lengthened the time: " + Exposure(form));
                Assert.Equal((double)form.nudBelichtung.Value, Exposure(form), 3);

                // the full-screen bar's exposure button does the same
                form.nudBelichtung.Value = 0.002M;
                form.activateFullSize();
                // Gives the full-screen bar time to appear before its button is clicked.
                TestApp.Pump(500);
                form.MeasureDisplay.topControlFS.btn_Exp.PerformClick();
                Assert.True(form.exposureByButton, "the bar's button runs");
                for (int i = 0; i < 50 && form.exposureByButton; i++)
                    TestApp.Pump(200);
                Assert.True(Exposure(form) > 0.004, "the bar's button lengthened the time");
            }
            finally { End(form); }
        }

        [Fact]
        public void GainSliderBrightensTheImage()
        {
            var form = Start();
            try
            {
                double before = Grey(Mean(form));
                Slide(form.tbrVerstaerkung, 300);
                Assert.Equal(300, Range(form, VCDIDs.VCDID_Gain).Value);
                Assert.Equal("300", form.lbl_dB.Text);
                Assert.True(Grey(Mean(form)) > before + 20);
            }
            finally { End(form); }
        }

        [Fact]
        public void WhiteBalanceSlidersAutomaticAndOnePushChangeTheColours()
        {
            var form = Start();
            try
            {
                double[] before = Mean(form);
                // Red up by 30 and blue down by 20 from the current positions, so the mean shifts
                // visibly.
                Slide(form.TbrWb_rot, form.TbrWb_rot.Value + 30);
                Slide(form.tbrWb_blau, form.tbrWb_blau.Value - 20);
                double[] after = Mean(form);
                Assert.True(after[0] > before[0] + 10 && after[2] < before[2] - 10, "more red, less blue");
                Assert.Equal(form.TbrWb_rot.Value, Range(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed).Value);
                Slide(form.tbrWb_gruen, form.tbrWb_gruen.Value + 20);
                Assert.True(Mean(form)[1] > after[1] + 10, "more green");
                Assert.Equal(form.tbrWb_gruen.Value, form.wb_Green);

                // one push: the camera balances, the sliders show what it found
                form.TbControlKamera.SelectedIndex = 1;
                form.BtnWhiteBalance.PerformClick();
                TestApp.Pump(2500);
                double[] pushed = Mean(form);
                // Balanced means the mean red and blue lie within 6 levels of green.
                Assert.True(Math.Abs(pushed[0] - pushed[1]) < 6 && Math.Abs(pushed[2] - pushed[1]) < 6, "balanced: " + string.Join(",", pushed.Select(v => v.ToString("0"))));
                Assert.Equal(Range(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed).Value, form.TbrWb_rot.Value);
                Assert.Equal(Range(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceBlue).Value, form.tbrWb_blau.Value);

                // automatic: sliders locked, the camera keeps balancing
                form.cbxAuto_white_balance.Checked = true;
                Assert.True(Switch(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto).Switch);
                Assert.False(form.TbrWb_rot.Enabled);
                form.cbxAuto_white_balance.Checked = false;
                Assert.False(Switch(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto).Switch);

                // the DFK 41 page: its own automatic, one push and red/blue sliders
                form.cbxAuto_wb_dfk41.Checked = true;
                Assert.True(Switch(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_Auto).Switch);
                Assert.False(form.tbrWb_rot_dfk41.Enabled);
                form.cbxAuto_wb_dfk41.Checked = false;
                // The DFK 41 tab is shown before its slider is moved.
                form.TbControlKamera.SelectedIndex = 2;
                Slide(form.tbrWb_rot_dfk41, 20);
                Assert.Equal(20, Range(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed).Value);
                // Compared with the balanced image from the one push.
                Assert.True(Mean(form)[0] < pushed[0] - 20, "less red");
                form.Btn_Wb_OnePush_dfk41.PerformClick();
                TestApp.Pump(2500);
                Assert.Equal(Range(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed).Value, form.tbrWb_rot_dfk41.Value);
            }
            finally { End(form); }
        }

        [Fact]
        public void ThePipetteBalancesTheClickedPointToGrey()
        {
            var form = Start();
            try
            {
                var ic = form.icImagingControl1;
                var layer = ic.TopLayer;
                // Tinting with red 90 and blue 45 makes the point clearly off grey before the
                // pipette is used.
                Slide(form.TbrWb_rot, 90);
                Slide(form.tbrWb_blau, 45);
                // a light point of the background, clicked on the image
                int x = 1900, y = 80;
                Color c = Pixel(form, x, y);
                Assert.True(Math.Abs(c.R - c.G) > 8 || Math.Abs(c.B - c.G) > 8, "tinted before: " + c);

                form.TbControlKamera.SelectedIndex = 1;
                form.Btn_WB_Pipette.PerformClick();
                Assert.Equal(Cursors.Cross, layer.Cursor);
                float z = ic.LiveDisplayZoomFactor;
                var m = typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                // OnMouseDown is protected, so it is invoked through reflection. The layer works
                // in display coordinates, so image coordinates are scaled by the zoom: at 0.5 the
                // click lands at (950, 40).
                m.Invoke(layer, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(x * z), (int)(y * z), 0) });
                Color after = c;
                // Polls for at most 60 × 500 ms = 30 s, until red and blue are within 4 of green.
                for (int i = 0; i < 60 && !(Math.Abs(after.R - after.G) <= 4 && Math.Abs(after.B - after.G) <= 4); i++)
                {
                    TestApp.Pump(500);
                    after = Pixel(form, x, y);
                }
                Assert.True(Math.Abs(after.R - after.G) <= 4 && Math.Abs(after.B - after.G) <= 4, "grey after: " + after);
                Assert.Equal(form.TbrWb_rot.Value, Range(form, VCDIDs.VCDID_WhiteBalance, VCDIDs.VCDElement_WhiteBalanceRed).Value);
            }
            finally { End(form); }
        }
            [Fact]
        public void HueSaturationAndTheirNeutralButtonsAndColourEnhancementActOnTheCamera()
        {
            var form = Start();
            try
            {
                form.TbControlKamera.SelectedIndex = 1;
                double[] before = Mean(form);
                Slide(form.tbrSaettigung_dfk41, 0);
                Assert.Equal(0, Range(form, VCDIDs.VCDID_Saturation).Value);
                double[] grey = Mean(form);
                // The second condition shows the image had colour before, so the grey result is
                // not trivially true.
                Assert.True(Math.Abs(grey[0] - grey[2]) < 2 && Math.Abs(before[0] - before[1]) > 10, "no saturation: a grey image");
                form.btnSaturation_neutral.PerformClick();
                Assert.Equal(Range(form, VCDIDs.VCDID_Saturation).Default, form.tbrSaettigung_dfk41.Value);
                Assert.Equal(Range(form, VCDIDs.VCDID_Saturation).Default, Range(form, VCDIDs.VCDID_Saturation).Value);

                Slide(form.tbrFarbton, 120);
                Assert.Equal(120, Range(form, VCDIDs.VCDID_Hue).Value);
                double[] turned = Mean(form);
                Assert.True(Math.Abs(turned[1] - before[1]) > 10, "the hue turns the colours");

                form.TbControlKamera.SelectedIndex = 2;
                form.btnHue_180.PerformClick();
                Assert.Equal(0, Range(form, VCDIDs.VCDID_Hue).Value);
                Slide(form.tbrFarbton_dfk41, 60);
                Assert.Equal(60, Range(form, VCDIDs.VCDID_Hue).Value);

                form.TbControlKamera.SelectedIndex = 1;
                form.cbxFarbaufbesserung.Checked = true;
                Assert.True(Switch(form, VCDIDs.VCDID_ColorEnhancement, VCDIDs.VCDElement_Value).Switch);
                form.cbxFarbaufbesserung.Checked = false;
                Assert.False(Switch(form, VCDIDs.VCDID_ColorEnhancement, VCDIDs.VCDElement_Value).Switch);
            }
            finally { End(form); }
        }

        [Fact]
        public void GammaSliderButtonsAndTheFullScreenGammaDialogSetTheCameraGamma()
        {
            var form = Start();
            try
            {
                form.TbControlKamera.SelectedIndex = 3;
                Assert.Equal(100, form.tbrGamma.Value);
                // The label shows gamma as value / 100 in the current culture, so 100 reads as
                // 1.00.
                Assert.Equal(1.0.ToString("0.00"), form.lblGamma.Text);
                double linear = Grey(Mean(form));
                form.btn_Gamma045.PerformClick();
                Assert.Equal(45, Range(form, VCDIDs.VCDID_Gamma).Value);
                Assert.Equal(0.45.ToString("0.00"), form.lblGamma.Text);
                Assert.True(Grey(Mean(form)) > linear + 15, "gamma 0.45 lightens the mid tones");
                Slide(form.tbrGamma, 150);
                Assert.Equal(150, Range(form, VCDIDs.VCDID_Gamma).Value);
                form.btnGamma_eins.PerformClick();
                Assert.Equal(100, Range(form, VCDIDs.VCDID_Gamma).Value);

                // the dialog of the full-screen bar, with the work area hidden
                form.activateFullSize();
                TestApp.Pump(500);
                int after045 = 0, slider045 = 0, after80 = 0, work80 = 0, after100 = 0;
                // The values are collected inside the callback while the modal dialog is open and
                // asserted after it closes. d.Close() ends the dialog.
                var dlg = TestApp.WhileDialog<Gamma>(form.MeasureDisplay.topControlFS.btn_Gamma.PerformClick, d =>
                {
                    Ctl<Button>(d, "btn045").PerformClick();
                    after045 = Range(form, VCDIDs.VCDID_Gamma).Value;
                    TrackBar t = Ctl<TrackBar>(d, "tbrGammaDiag");
                    slider045 = t.Value;
                    Slide(t, 80);
                    after80 = Range(form, VCDIDs.VCDID_Gamma).Value;
                    work80 = form.tbrGamma.Value;
                    Ctl<Button>(d, "btn100").PerformClick();
                    after100 = Range(form, VCDIDs.VCDID_Gamma).Value;
                    d.Close();
                    return true;
                });
                Assert.NotNull(dlg);
                // Order: device after 0.45, dialog slider after 0.45, device after the slide to
                // 80, work-area slider after 80, device after 1.00.
                Assert.Equal(new[] { 45, 45, 80, 80, 100 }, new[] { after045, slider045, after80, work80, after100 });
            }
            finally { End(form); }
        }

        [Fact]
        public void BlackPointSharpnessAndNoiseReductionSetTheCamera()
        {
            var form = Start();
            try
            {
                form.TbControlKamera.SelectedIndex = 3;
                double before = Grey(Mean(form));
                Slide(form.tbrBlackpoint, 30);
                Assert.Equal(30, Range(form, VCDIDs.VCDID_Brightness).Value);
                Assert.Equal("30", form.lbl_spt.Text);
                Assert.True(Grey(Mean(form)) > before + 10, "the black point lifts the dark parts");

                Slide(form.tbrSchaerfe, 7);
                Assert.Equal(7, Range(form, VCDIDs.VCDID_Sharpness).Value);
                Assert.Equal("7", form.lbl_sharpness.Text);

                // The denoise index is written as the device value. The display's menu entry is
                // ticked only for a value other than 0.
                form.cbxEntrauschen.SelectedIndex = 3;
                Assert.Equal(3, Range(form, VCDIDs.VCDID_Denoise).Value);
                Assert.True(form.MeasureDisplay.tsmiEntrauschen.Checked);
                form.cbxEntrauschen.SelectedIndex = 0;
                Assert.Equal(0, Range(form, VCDIDs.VCDID_Denoise).Value);
                Assert.False(form.MeasureDisplay.tsmiEntrauschen.Checked);
            }
            finally { End(form); }
        }

        /// <summary>Share of grid points where b shows a's pixel mirrored.</summary>
        static double Mirrored(Bitmap a, Bitmap b, bool horizontal)
        {
            int same = 0, n = 0;
            // Samples every 41st pixel from offset 3. A channel difference summed under 12 counts
            // as a match. Both bitmaps must have the same size, and an image under 4 px leaves n
            // at 0 and returns NaN.
            for (int y = 3; y < a.Height; y += 41)
                for (int x = 3; x < a.Width; x += 41)
                {
                    Color p = a.GetPixel(x, y);
                    Color q = horizontal ? b.GetPixel(a.Width - 1 - x, y) : b.GetPixel(x, a.Height - 1 - y);
                    if (Math.Abs(p.R - q.R) + Math.Abs(p.G - q.G) + Math.Abs(p.B - q.B) < 12) same++;
                    n++;
                }
            return same / (double)n;
        }

        static Bitmap Snap(Form1 f)
        {
            TestApp.Pump(300);
            f.icImagingControl1.MemorySnapImage();
            // The clone keeps the image apart from the buffer that the next snap fills.
            return (Bitmap)f.icImagingControl1.ImageActiveBuffer.Bitmap.Clone();
        }

        [Fact]
        public void FlipButtonsAndMenuMirrorTheImageAndMonochromeMakesItGrey()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                Bitmap straight = Snap(form);
                form.tsbtn_HorizontalSpiegel.PerformClick();
                Assert.True(form.icImagingControl1.DeviceFlipHorizontal);
                Assert.True(d.tsmi_BildspiegelHoriz.Checked);
                Assert.True(Mirrored(straight, Snap(form), true) > 0.9, "mirrored left to right");
                d.tsmi_BildspiegelHoriz.PerformClick();
                Assert.False(form.icImagingControl1.DeviceFlipHorizontal);
                // Fewer than half the points matching shows the scene is not mirror-symmetric,
                // which the 0.9 check relies on.
                Assert.True(Mirrored(straight, Snap(form), true) < 0.5);

                d.tsmi_BildspiegelVert.PerformClick();
                Assert.True(form.icImagingControl1.DeviceFlipVertical);
                Assert.True(Mirrored(straight, Snap(form), false) > 0.9, "mirrored top to bottom");
                form.tsbtn_VertikalSpiegel.PerformClick();
                Assert.False(form.icImagingControl1.DeviceFlipVertical);
                Assert.False(d.tsmi_BildspiegelVert.Checked);

                // monochrome from the tool bar, the image's menu and the layer's context menu
                form.tsbtnMonochromator.PerformClick();
                Assert.True(form.icImagingControl1.monoChromatorActive);
                Assert.True(d.tsmiMonochrom.Checked);
                Color c = Pixel(form, 700, 500);
                double[] m = Mean(form);
                Assert.True(Math.Abs(m[0] - m[1]) < 2 && Math.Abs(m[2] - m[1]) < 2, "grey image");
                d.tsmiMonochrom.PerformClick();
                Assert.False(form.icImagingControl1.monoChromatorActive);
                double[] colour = Mean(form);
                Assert.True(Math.Abs(colour[0] - colour[1]) > 10, "colours again");
                Assert.Equal(64, Range(form, VCDIDs.VCDID_Saturation).Value);
                form.icImagingControl1.TopLayer.tsmiMonochrom.PerformClick();
                Assert.True(form.icImagingControl1.monoChromatorActive);
                Assert.True(form.icImagingControl1.TopLayer.tsmiMonochrom.Checked);
                // Turning off in code must also clear the menu tick.
                form.deactivateMonochromator();
                Assert.False(d.tsmiMonochrom.Checked);
            }
            finally { End(form); }
        }

        [Fact]
        public void ACollapsedGroupBoxAndTheCameraValuesAreThereAgainAfterARestart()
        {
            var form = Start();
            int tall;
            try
            {
                var box = form.groupBox3;
                tall = box.Height;
                int below = form.groupBox4.Top;
                Ctl<SizeChangeButton>(form, "btnExpand3").PerformClick();
                Assert.True(box.Height < tall / 2, "collapsed");
                Assert.True(form.groupBox4.Top < below, "the camera box moves up");
                // closedboxes records the collapsed box, and the restart below reads it back.
                Assert.Equal(minimizedGroupboxes.groupBox3, form.closedboxes);

                form.TbControlKamera.SelectedIndex = 3;
                Slide(form.tbrGamma, 70);
                form.TbControlKamera.SelectedIndex = 0;
                Slide(form.tbrVerstaerkung, 200);
            }
            finally { form.Close(); } // the camera keeps its values

            // No new configuration folder here, so the settings written on close are read again.
            var again = TestApp.StartWithCamera(out _);
            try
            {
                Assert.Equal(minimizedGroupboxes.groupBox3, again.closedboxes);
                Assert.True(again.groupBox3.Height < tall / 2, "still collapsed");
                Ctl<SizeChangeButton>(again, "btnExpand3").PerformClick();
                // Expanding restores the exact earlier height.
                Assert.Equal(tall, again.groupBox3.Height);
                Assert.Equal(minimizedGroupboxes.allexpanded, again.closedboxes);
                // the work area shows the values the camera kept
                Assert.Equal(70, again.tbrGamma.Value);
                Assert.Equal(200, again.tbrVerstaerkung.Value);
            }
            finally { End(again); }
        }
    }
}
