/*
 * Drives Form1's measuring display by calling the protected On… handlers of its top layer through
 * reflection, so that presses, moves, double clicks and keys arrive as they would from the window
 * system. Each test starts the form with its own configuration folder and usually freezes the
 * image first. It then picks a tool from the display's tool strip, draws in screen coordinates and
 * checks the stored drawings, their value texts or the overlay pixels. Screen lengths are divided
 * by the zoom factor to give image lengths, so the expected values are written as multiples of
 * 1/z. Calibrate stores a micrometres-per-pixel factor under the key from getCalibrationString,
 * and that factor turns px values into µm. Every test closes its form in a finally block.
 */
using System;
using System.Drawing;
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
    /// Measuring, counting, annotating and calibrating on the still image, driven with the mouse
    /// through the handlers the display hangs on the layer over the image.
    /// </summary>
    public class MeasuringTests
    {
        // ---- helpers -----------------------------------------------------------------------

        /// <summary>Form1 with the stand-in camera in a fresh configuration; the image frozen.</summary>
        static Form1 Start(bool freeze = true)
        {
            // Each test begins with a new configuration folder before the form starts, so what one
            // test stores is not read by the next.
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            if (freeze)
            {
                // Pumping messages for 300 ms after the click lets the form act on it before any
                // drawing starts. Tests that pass freeze: false keep the live image.
                form.tsbtnStandbild.PerformClick();
                TestApp.Pump(300);
            }
            return form;
        }

        /// <summary>
        /// Every simulated mouse and key event goes to this top layer and not to the imaging
        /// control itself.
        /// </summary>
        static UCtransp Layer(Display d) => d.icImagingControl2.TopLayer;

        /// <summary>
        /// The factor gives screen pixels per image pixel. A drag of 200 screen pixels at z = 0.5
        /// spans 200 / 0.5 = 400 image pixels, which is why expected lengths are written as n / z.
        /// </summary>
        static float Zoom(Display d) => d.icImagingControl2.LiveDisplayZoomFactor;

        static void Raise(Control c, string what, EventArgs e)
        {
            // The lookup matches on the exact argument type: OnMouseDown needs MouseEventArgs,
            // OnKeyDown needs KeyEventArgs and OnDoubleClick needs plain EventArgs. With any other
            // type GetMethod returns null and the Invoke below throws.
            MethodInfo m = typeof(Control).GetMethod("On" + what, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
            m.Invoke(c, new object[] { e });
        }

        /// <summary>
        /// The click count is 0 for a move and 1 for a press or release, and the wheel delta is
        /// always 0.
        /// </summary>
        static void Mouse(Control c, string what, MouseButtons b, int x, int y) =>
            Raise(c, what, new MouseEventArgs(b, what == "MouseMove" ? 0 : 1, x, y, 0));

        /// <summary>
        /// A press and a release at one point with no move between. The counting test passes the
        /// right button to take a mark away again.
        /// </summary>
        static void Click(Display d, int x, int y, MouseButtons b = MouseButtons.Left)
        {
            Mouse(Layer(d), "MouseDown", b, x, y);
            Mouse(Layer(d), "MouseUp", b, x, y);
        }

        /// <summary>Pressed at from, moved with the button held and let go at to.</summary>
        static void Drag(Display d, int x0, int y0, int x1, int y1)
        {
            Mouse(Layer(d), "MouseDown", MouseButtons.Left, x0, y0);
            // Four moves at quarter steps, with integer arithmetic. From x 50 to 250 they go to
            // 100, 150, 200 and 250, so the last move already reaches the end point before the
            // release.
            for (int i = 1; i <= 4; i++)
                Mouse(Layer(d), "MouseMove", MouseButtons.Left, x0 + (x1 - x0) * i / 4, y0 + (y1 - y0) * i / 4);
            Mouse(Layer(d), "MouseUp", MouseButtons.Left, x1, y1);
        }

        static void DoubleClick(Display d, int x, int y)
        {
            // The events come in the order Windows Forms raises them for a real double click: a
            // whole click, then a second press, DoubleClick and the release. In the polygon test
            // the point of the double click is added only once.
            Click(d, x, y);
            Mouse(Layer(d), "MouseDown", MouseButtons.Left, x, y);
            Raise(Layer(d), "DoubleClick", EventArgs.Empty);
            Mouse(Layer(d), "MouseUp", MouseButtons.Left, x, y);
        }

        /// <summary>A key as the window system gives it to the form (ProcessCmdKey first).</summary>
        static void Key(Form f, Keys k)
        {
            // The method is looked up on the form's actual type, so an override in Form1 or in a
            // dialog is the one called. The default Message carries no window handle, and only the
            // key data is meaningful.
            MethodInfo m = f.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
            m.Invoke(f, new object[] { new Message(), k });
        }

        /// <summary>Types text into the text box and ends it with key; a key it ignores closes it unanswered.</summary>
        static bool Answer(TextInput t, string text, Keys key)
        {
            t.txtInput.Text = text;
            Key(t, key);
            // A key the dialog does not act on leaves DialogResult at None. Closing the dialog
            // then ends it unanswered, as Escape would.
            if (t.DialogResult == DialogResult.None)
                t.Close();
            // The result is always true, which is what the WhileDialog callbacks in these tests
            // return once they have dealt with the dialog.
            return true;
        }

        /// <summary>
        /// The same drawing gives a different text when the calibration or the unit in PMS changes.
        /// With a factor of 0 (no calibration for the key) the text ends in " px", as the format
        /// test shows.
        /// </summary>
        static string Value(Display d, Distance m) => m.valueText(d.currentUmPerPixel(), d.MainWnd.PMS.Units);

        /// <summary>
        /// "0.00" follows the current culture, so the expected strings match valueText only while
        /// both use the same culture; Um(100) gives "100.00 µm" under an English one.
        /// </summary>
        static string Um(double v) => v.ToString("0.00") + " µm";

        /// <summary>A calibration stored for the current combination, as the calibration dialog leaves it.</summary>
        static void Calibrate(Form1 form, double umPerPixel)
        {
            // The key is built from the current camera, format and microscope choice, so this
            // factor holds only for that combination. The tests read the factor back through
            // currentUmPerPixel after CheckCalibration.
            form.Calibrations.Set(form.getCalibrationString(), umPerPixel);
            form.CheckCalibration();
        }

        /// <summary>The overlay over the image as paintAll leaves it (ARGB, one int a pixel of the image).</summary>
        static int[] Shot(Display d)
        {
            // The pump lets pending paints run first, so the overlay holds the latest drawing.
            // Clone gives a copy, so two shots can still be compared after the overlay has painted
            // again.
            TestApp.Pump(100);
            return (int[])Field<int[]>(d.icImagingControl2.OverlayBitmap, "pixels").Clone();
        }

        /// <summary>Pixels that differ in the rectangle r of screen coordinates (mapped onto the image).</summary>
        static int Differences(Display d, int[] a, int[] b, Rectangle r)
        {
            // The screen rectangle is mapped to image pixels by dividing by z and truncating. With
            // z = 0.5, Rectangle(200, 200, 30, 12) covers image x 400 to 459 and y 400 to 423.
            // Each pixel is read row by row at index y * ImageWidth + x.
            float z = Zoom(d);
            int w = d.icImagingControl2.ImageWidth, n = 0;
            for (int y = (int)(r.Top / z); y < (int)(r.Bottom / z); y++)
                for (int x = (int)(r.Left / z); x < (int)(r.Right / z); x++)
                    if (a[y * w + x] != b[y * w + x])
                        n++;
            return n;
        }

        // ---- jobs --------------------------------------------------------------------------

        [Fact]
        public void ACalibrationOverAKnownDistanceIsUsedStoredUnderItsKeyAndKeptAfterARestart()
        {
            var form = Start();
            float z;
            try
            {
                var d = form.MeasureDisplay;
                // z is read before drawing so that screen distances can be turned into the image
                // lengths the display stores.
                z = Zoom(d);
                d.tsbtnLaengenmessung.PerformClick();
                Drag(d, 50, 50, 250, 50);
                // With no calibration yet, the 200-pixel drag shows its image length in px with at
                // most one decimal.
                Assert.Equal((200 / z).ToString("0.#") + " px", Value(d, d.allMeasures.Single()));

                // a line over 300 screen pixels spans 30 marks of 10 µm
                d.tsbtnKalibrieren.PerformClick();
                Assert.False(d.tsbtnLaengenmessung.Checked, "one tool at a time");
                // The drag with the tool on opens the dialog. The dialog turns 30 marks × 10 µm =
                // 300 µm over 300 / z image pixels into z µm per pixel. The earlier line of 200 /
                // z px then reads 200 / z × z = 200 µm.
                var dlg = TestApp.WhileDialog<Calibrate>(() => Drag(d, 100, 200, 400, 200), c =>
                {
                    c.txtStriche.Text = "30";
                    c.txtMikrometer.Text = "10";
                    Field<Button>(c, "btnOK").PerformClick();
                    return true;
                });
                Assert.NotNull(dlg);
                // Compared to three decimal places, since the factor comes from a division of
                // floats.
                Assert.Equal(z, d.currentUmPerPixel(), 3);
                Assert.False(d.tsbtnKalibrieren.Checked);
                Assert.Equal(z, form.Calibrations.Find(form.getCalibrationString()).MicrometerPerPixel, 3);
                Assert.Equal(Um(200), Value(d, d.allMeasures.Single()));
            }
            finally { form.Close(); }

            // No new configuration folder is made here, so this start reads the folder the first
            // form used and finds the factor under the same key.
            var again = TestApp.StartWithCamera(out _);
            try
            {
                Assert.Equal(z, again.MeasureDisplay.currentUmPerPixel(), 3);
            }
            finally { again.Close(); }
        }

        [Fact]
        public void ACancelledCalibrationChangesNothingAndAnotherFormatMeasuresInPixelsUntilItIsCalibrated()
        {
            // Calibration and format changes are tested on the live image here.
            var form = Start(freeze: false);
            try
            {
                var d = form.MeasureDisplay;
                Calibrate(form, 2.0);
                Assert.Equal(2.0, d.currentUmPerPixel());

                d.tsbtnKalibrieren.PerformClick();
                // Cancel leaves the factor set by Calibrate unchanged.
                TestApp.WhileDialog<Calibrate>(() => Drag(d, 100, 200, 400, 200), c =>
                {
                    Field<Button>(c, "btnAbbrechen").PerformClick();
                    return true;
                });
                Assert.Equal(2.0, d.currentUmPerPixel());
                // "0 µm" per mark gives no factor either
                d.tsbtnKalibrieren.PerformClick();
                TestApp.WhileDialog<Calibrate>(() => Drag(d, 100, 200, 400, 200), c =>
                {
                    c.txtStriche.Text = "30";
                    c.txtMikrometer.Text = "0";
                    Field<Button>(c, "btnOK").PerformClick();
                    return true;
                });
                Assert.Equal(2.0, d.currentUmPerPixel());

                // the key holds the format: another one has no calibration yet
                int first = form.cbxFormat.SelectedIndex;
                form.cbxFormat.SelectedIndex = first == 0 ? 1 : 0;
                // 800 ms lets the format change and its calibration lookup finish before the
                // assert.
                TestApp.Pump(800);
                // 0 means no calibration is stored under the new key, so lengths come out in px.
                Assert.Equal(0, d.currentUmPerPixel());
                d.tsbtnLaengenmessung.PerformClick();
                Drag(d, 10, 10, 110, 10);
                Assert.EndsWith(" px", Value(d, d.allMeasures.Single()));
                form.cbxFormat.SelectedIndex = first;
                TestApp.Pump(800);
                // Going back to the first format gives back its key, and so the stored factor of
                // 2.0.
                Assert.Equal(2.0, d.currentUmPerPixel());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void EachToolDrawsWithTheMouseAndShowsItsValueInMicrometresOrMillimetres()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                // At 2 µm per image pixel, 100 screen pixels give 100 / z × 2 = 200 / z µm. That
                // value is expected from the line, the two-point measure and the circle's
                // diameter.
                Calibrate(form, 2.0);
                float z = Zoom(d);

                d.tsbtnLaengenmessung.PerformClick();
                Drag(d, 10, 10, 110, 10);
                d.tsbtnZweipunkt.PerformClick();
                Click(d, 10, 50);
                Click(d, 110, 50);
                d.tsbtnKreismessung.PerformClick();
                // The first click is the centre and the second a point on the edge 50 screen
                // pixels away, so the diameter is 100 screen pixels, or 200 / z µm.
                Click(d, 300, 300);
                Click(d, 350, 300);
                d.tsbtnWinkelmessung.PerformClick();
                // The middle click (110, 200) is the vertex. One arm runs left and one runs up, so
                // the angle is 90°.
                Click(d, 10, 200);
                Click(d, 110, 200);
                Click(d, 110, 100);
                d.tsbtnPolygon.PerformClick();
                // A square of 100 screen pixels a side: area (100 / z)² px² × 4 µm² per px² =
                // 40000 / z² µm², and perimeter 400 / z px × 2 = 800 / z µm. The double click at
                // the fourth corner adds that corner and ends the polygon.
                Click(d, 400, 50);
                Click(d, 500, 50);
                Click(d, 500, 150);
                DoubleClick(d, 400, 150);
                d.tsbtnPfeil.PerformClick();
                Drag(d, 200, 300, 250, 350);

                Assert.Equal(Um(200 / z), Value(d, d.allMeasures.Single()));
                Assert.Equal(Um(200 / z), Value(d, d.allTwoPointMeasures.Single()));
                Assert.StartsWith("Ø " + Um(200 / z) + ", A = ", Value(d, d.allCircles.Single()));
                Assert.Equal("90.0°", Value(d, d.allAngleMeasures.Single()));
                var poly = d.allAreaMeasures.Single();
                Assert.Equal(4, poly.Points.Count);
                Assert.Equal("A = " + (40000 / z / z).ToString("0.00") + " µm², U = " + Um(800 / z), Value(d, poly));
                Assert.Equal(2, d.allArrows.Single().Points.Count);

                // millimetres from the menu, the work area follows; and back from the work area
                d.tsmimm.PerformClick();
                Assert.True(form.rbtn_mm.Checked);
                Assert.False(d.tsmiµm.Checked);
                // 200 / z µm is 0.2 / z mm, shown with four decimals.
                Assert.Equal((0.2 / z).ToString("0.0000") + " mm", Value(d, d.allMeasures.Single()));
                // Setting the radio button directly also has to move the check marks in the
                // display's unit menu.
                form.rbtn_µm.Checked = true;
                Assert.True(d.tsmiµm.Checked);
                Assert.False(d.tsmimm.Checked);
                Assert.Equal(Um(200 / z), Value(d, d.allMeasures.Single()));
            }
            finally { form.Close(); }
        }

        [Fact]
        public void ADrawingIsSelectedMovedResizedAndDeletedAndStaysInPlaceThroughZoom()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                float z = Zoom(d);
                d.tsbtnLaengenmessung.PerformClick();
                Drag(d, 10, 100, 210, 100);
                // A second click on the tool button switches it off, so the following drags select
                // and move instead of drawing.
                d.tsbtnLaengenmessung.PerformClick();
                var m = d.allMeasures.Single();
                // A click away from any drawing leaves nothing selected.
                Click(d, 300, 400);
                Assert.Null(d.activeSelectable);

                // the middle moves the whole line, an end point only that end
                Drag(d, 110, 100, 110, 150);
                Assert.Same(m, d.activeSelectable);
                Assert.Equal(150 / z, m.Points[0].Y, 1);
                Assert.Equal(150 / z, m.Points[1].Y, 1);
                Drag(d, 210, 150, 310, 150);
                Assert.Equal(10 / z, m.Points[0].X, 1);
                Assert.Equal(310 / z, m.Points[1].X, 1);

                // the image coordinates stay through a zoom; the line is found where it is drawn now
                PointF[] before = m.Points.ToArray();
                // Index 3 or 8 is chosen so the zoom always differs from the current one.
                form.cbxzoom.SelectedIndex = form.cbxzoom.SelectedIndex == 3 ? 8 : 3;
                TestApp.Pump(300);
                float z2 = Zoom(d);
                Assert.NotEqual(z, z2);
                Assert.Equal(before, m.Points.ToArray());
                Click(d, 5, 5);
                Assert.Null(d.activeSelectable);
                // The middle of the line in image coordinates, (160 / z, 150 / z), times the new
                // zoom z2 is where the line is drawn now. A click there has to hit it.
                Click(d, (int)(160 / z * z2), (int)(150 / z * z2));
                Assert.Same(m, d.activeSelectable);

                // Del deletes the selected drawing
                Raise(Layer(d), "KeyDown", new KeyEventArgs(Keys.Delete));
                Assert.Empty(d.allMeasures);
                Assert.Null(d.activeSelectable);

                // "Delete all measurements" takes measurements, texts, arrows and the scale bar
                d.tsbtnKreismessung.PerformClick();
                Click(d, 100, 100);
                Click(d, 150, 100);
                d.tsbtnPfeil.PerformClick();
                Drag(d, 200, 200, 250, 250);
                // This button creates the scale bar in skala. The menu entry below removes it
                // along with the drawings and unchecks the button.
                d.tsbtnMaßstab.PerformClick();
                Assert.NotNull(d.skala);
                d.tsmiMessungenLoeschen.PerformClick();
                Assert.Empty(d.allCircles);
                Assert.Empty(d.allArrows);
                Assert.Null(d.skala);
                Assert.False(d.tsbtnMaßstab.Checked);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TooShortDrawingsAreDroppedAndSwitchingToolsDropsAnUnfinishedOne()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                d.tsbtnLaengenmessung.PerformClick();
                // Two clicks at one point give a line of length 0, which is not kept.
                Click(d, 100, 100);
                Click(d, 100, 100);
                Assert.Empty(d.allMeasures);
                d.tsbtnPolygon.PerformClick();
                Click(d, 100, 100);
                // A polygon with only two points is not kept.
                DoubleClick(d, 200, 100);
                Assert.Empty(d.allAreaMeasures);
                d.tsbtnWinkelmessung.PerformClick();
                Click(d, 10, 200);
                Click(d, 110, 200);
                // The angle has two of its three points when the tool is switched, and the
                // unfinished drawing is dropped.
                d.tsbtnKreismessung.PerformClick();
                Assert.Empty(d.allAngleMeasures);
                // A move with no button held afterwards finds nothing left to drag.
                Mouse(Layer(d), "MouseMove", MouseButtons.None, 300, 300);
                Assert.Null(d.activeMoveable);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CountingsCountWithCrossesCirclesAndNamesAndAreDeleted()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                d.tsbtnZaehlung_mit_kreuz.PerformClick();
                // While a counting tool is on, the layer has no context menu, so the right button
                // reaches the counting. Once the tool is off the menu is back.
                Assert.Null(Layer(d).ContextMenuStrip);
                Click(d, 100, 100);
                Click(d, 150, 100);
                Click(d, 200, 100);
                // A right click on the middle mark takes it away, so three marks become 2.
                Click(d, 150, 100, MouseButtons.Right);
                var crosses = d.zaehlung;
                Assert.False(crosses.Circles);
                Assert.Equal(2, crosses.Count);

                // The other counting tool starts a new counting object instead of adding to the
                // crosses, which makes two countings.
                d.tsbtnZaehlung_mit_kreis.PerformClick();
                Assert.False(d.tsbtnZaehlung_mit_kreuz.Checked);
                Click(d, 100, 300);
                Assert.NotSame(crosses, d.zaehlung);
                Assert.True(d.zaehlung.Circles);
                Assert.Equal(2, d.allCountings.Count);

                // a new counting with a name
                d.tsmiNeueZaehlungMitNamen.Checked = true;
                Assert.True(form.cbxZaehlung_benennen.Checked);
                TestApp.WhileDialog<TextInput>(() => d.tsbtnZaehlung_mit_kreuz.PerformClick(), t => Answer(t, "Kerne", Keys.Return));
                Assert.Equal("Kerne", d.zaehlung.Name);
                Click(d, 400, 400);
                // The name shows in Kind once the counting has a mark.
                Assert.Contains("Kerne", d.zaehlung.Kind);
                Assert.Equal(3, d.allCountings.Count);

                // delete the active counting, then all through the Count menu
                Field<ToolStripButton>(d, "tsbtnZaehlung_loeschen").PerformClick();
                Assert.Null(d.zaehlung);
                Assert.Equal(2, d.allCountings.Count);
                d.tsmiAlleZaehlungenLoeschen.PerformClick();
                Assert.Empty(d.allCountings);

                // The button is switched off and no longer checked, and the context menu returns.
                d.tsbtnZaehlung_mit_kreuz.PerformClick();
                Assert.False(d.tsbtnZaehlung_mit_kreuz.Checked);
                Assert.NotNull(Layer(d).ContextMenuStrip);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TextArrowDateAndTimeAppearOnTheImage()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                // The overlay before any annotation serves as the reference for the pixel
                // comparisons below.
                int[] plain = Shot(d);

                d.tSbtnAnnotation.PerformClick();
                // A click with the text tool opens the TextInput. Return keeps the text and
                // switches the tool off.
                TestApp.WhileDialog<TextInput>(() => Click(d, 200, 200), t => Answer(t, "Zelle", Keys.Return));
                Assert.Equal("Zelle", d.allAnnotations.Single().Text);
                Assert.False(d.tSbtnAnnotation.Checked);
                // Escape leaves no text
                d.tSbtnAnnotation.PerformClick();
                // Escape ends the input without a text, so there is still one annotation.
                TestApp.WhileDialog<TextInput>(() => Click(d, 200, 300), t => Answer(t, "nicht", Keys.Escape));
                Assert.Single(d.allAnnotations);
                d.tSbtnAnnotation.PerformClick();

                d.tsbtnPfeil.PerformClick();
                Drag(d, 300, 100, 400, 150);
                Assert.Single(d.allArrows);

                d.tsbtnDatum.PerformClick();
                d.tsbtnTime.PerformClick();
                Assert.True(d.dateTime.showDate && d.dateTime.showTime);
                // The date part is matched as today's short date in the current culture.
                Assert.Contains(DateTime.Now.ToShortDateString(), d.dateTime.Text);

                int[] drawn = Shot(d);
                // Each rectangle is where the text, the arrow or the date and time line are drawn.
                // A small count of changed pixels is enough to show that something was painted
                // there.
                Assert.True(Differences(d, plain, drawn, new Rectangle(200, 200, 30, 12)) > 10, "the text shows");
                Assert.True(Differences(d, plain, drawn, new Rectangle(300, 100, 100, 50)) > 20, "the arrow shows");
                Assert.True(Differences(d, plain, drawn, new Rectangle(5, 5, 40, 10)) > 10, "date and time show");

                // Turning off the date leaves the time. Turning off both removes the dateTime
                // object.
                d.tsbtnDatum.PerformClick();
                Assert.False(d.dateTime.showDate);
                d.tsbtnTime.PerformClick();
                Assert.Null(d.dateTime);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void LineWidthBackgroundMarkSizeAndTheDisplayOptionsApply()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                // A factor of 1.0 gives value texts in µm, so each line has a value text to hide
                // below.
                Calibrate(form, 1.0);
                d.tsbtnLaengenmessung.PerformClick();
                Drag(d, 10, 100, 210, 100);
                Drag(d, 10, 300, 210, 300);
                var first = d.allMeasures[0];
                var second = d.allMeasures[1];
                // The line drawn last is the selected one.
                Assert.Same(second, d.activeSelectable);

                // the line width holds for the selected drawing and the next ones
                form.tbrLinienstaerke.Value = 5;
                Assert.Equal(5, second.LineWidth);
                Assert.NotEqual(5, first.LineWidth);
                // The menu entry sets the trackbar too, and through it the selected drawing's
                // width.
                d.tsmi3px.PerformClick();
                Assert.Equal(3, form.tbrLinienstaerke.Value);
                Assert.Equal(3, second.LineWidth);
                // The checkbox is toggled from whatever it was. The selected drawing and the menu
                // check mark follow it.
                form.cbxHintergrundfarbe_verwenden_messen.Checked = !form.cbxHintergrundfarbe_verwenden_messen.Checked;
                Assert.Equal(form.cbxHintergrundfarbe_verwenden_messen.Checked, second.UseFontBgColor);
                Assert.Equal(form.cbxHintergrundfarbe_verwenden_messen.Checked, d.tsmihintergrundfarbeVerwenden.Checked);

                // hide values, then show only the active drawing
                int[] shown = Shot(d);
                form.cbx_Messswerte_ausblenden.Checked = true;
                Assert.True(d.tsmi_MesswerteAusblenden.Checked);
                int[] hidden = Shot(d);
                // The rectangle lies beside the middle of the first line, where its value text is
                // drawn.
                Assert.True(Differences(d, shown, hidden, new Rectangle(110, 100, 60, 20)) > 10, "the value text goes");
                form.cbx_Messswerte_ausblenden.Checked = false;
                // Only the selected second line stays. The strip over the first line at y 100
                // loses its pixels, and the strip over the second line at y 300 keeps every pixel.
                form.cbxAktive_messung_einblenden.Checked = true;
                Assert.True(d.tsmiInaktiveAusblenden.Checked);
                int[] onlyActive = Shot(d);
                Assert.True(Differences(d, shown, onlyActive, new Rectangle(20, 98, 80, 5)) > 20, "the inactive line goes");
                Assert.Equal(0, Differences(d, shown, onlyActive, new Rectangle(20, 298, 80, 5)));
                // The menu entry unchecks the work-area box again.
                d.tsmiInaktiveAusblenden.PerformClick();
                Assert.False(form.cbxAktive_messung_einblenden.Checked);

                // mark size from the work area and from the menu for the active counting
                d.tsbtnZaehlung_mit_kreis.PerformClick();
                // A mark is placed first so there is an active counting for the size to apply to.
                Click(d, 300, 200);
                // The trackbar sets the counting's mark size, label9 and the matching menu check
                // mark. The 20 px menu entry then sets the counting and the trackbar.
                form.tBrDurchmesser_Markierungen.Value = 30;
                Assert.Equal(30, d.zaehlung.MarkDiameter);
                Assert.Equal("30", form.label9.Text);
                Assert.True(d.tsmi30pix.Checked);
                d.tsmi20pix.PerformClick();
                Assert.Equal(20, d.zaehlung.MarkDiameter);
                Assert.Equal(20, form.tBrDurchmesser_Markierungen.Value);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void TheDataViewListsEveryMeasurementAndCountingInTheCurrentUnit()
        {
            var form = Start();
            try
            {
                var d = form.MeasureDisplay;
                Calibrate(form, 1.0);
                float z = Zoom(d);
                d.tsbtnLaengenmessung.PerformClick();
                Drag(d, 10, 100, 110, 100);
                d.tsbtnKreismessung.PerformClick();
                Click(d, 300, 300);
                Click(d, 350, 300);
                d.tsbtnZaehlung_mit_kreuz.PerformClick();
                Click(d, 100, 400);
                Click(d, 150, 400);

                d.tsmiDatenansicht.PerformClick();
                TestApp.Pump(300);
                var view = form.data;
                Assert.NotNull(view);
                Assert.True(view.Visible);
                var grid = Field<DataGridView>(view, "dgvDaten");
                // Each row is read as strings so that numbers and formatted values compare as
                // text.
                string[] Row(int i) => grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray();
                // The placeholder row for new entries is not counted.
                Assert.Equal(3, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                // Columns are number, kind and value. 100 screen pixels at 1 µm per pixel give 100
                // / z µm. The counting's row shows its 2 marks.
                Assert.Equal(new[] { "1", d.allMeasures[0].Kind, Um(100 / z) }, Row(0));
                Assert.StartsWith("Ø " + Um(100 / z), Row(1)[2]);
                Assert.Equal("2", Row(2)[2]);

                // it follows the unit and new drawings while open
                d.tsmimm.PerformClick();
                // While the view is open it follows the unit: 100 / z µm becomes 0.1 / z mm.
                Assert.Equal((0.1 / z).ToString("0.0000") + " mm", Row(0)[2]);
                // The cross counting tool is still on, so this click adds a third mark to that
                // row.
                Click(d, 200, 400);
                Assert.Equal("3", Row(2)[2]);
                d.tsbtnZweipunkt.PerformClick();
                Click(d, 10, 50);
                Click(d, 60, 50);
                Assert.Equal(4, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // the main window's button shows the same window
                form.tsbtnDatenansicht_Click(null, EventArgs.Empty);
                Assert.Same(view, form.data);
                view.Close();
            }
            finally { form.Close(); }
        }
    }
}
