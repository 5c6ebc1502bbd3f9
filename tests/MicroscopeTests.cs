/*
 * Works through Form1's microscope configuration. CreateScope opens cfgMicroscope from its menu
 * entry, adds objectives from the catalogue list with AddObjective, adds the 1.5 zoom factor and
 * saves. A repeated magnification brings up FormObjektivvergleich, which a question callback
 * answers. Dialogs are handled inside TestApp.WhileDialog callbacks, and message boxes through
 * AnswerMessageBox, which sets DialogResult on the visible box from a timer. The tests then check
 * the combo boxes, the calibration each combination selects, what the camera keeps and what
 * returns after a restart.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using menu;
using Xunit;
using static Mikroskop.Tests.TestApp;

namespace Mikroskop.Tests
{
    /// <summary>
    /// Area F: Bearbeiten → Mikroskopkonfiguration (cfgMicroscope, FormObjektivvergleich), the
    /// microscope, zoom-factor and objective combo boxes, the calibration key and the choice kept
    /// with the camera.
    /// </summary>
    public class MicroscopeTests
    {
        [Fact]
        public void ANewMicroscopeIsCreatedAndChosenInTheComboBoxes()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The objectives are added as 2x, 4x, 2x. The second 2x asks for a description and
                // gets "PL".
                CreateScope(form, "Axio", "PL", "2x", "4x", "2x");

                Assert.Contains("Axio", form.cbxMikroskop.Items.Cast<object>());
                // The new microscope gets its own entry, its name followed by "...", at the top of
                // the configuration menu.
                Assert.Equal("Axio...", form.tsmiMikroskopkonfiguration.DropDownItems[0].Text);

                form.cbxMikroskop.SelectedIndex = form.cbxMikroskop.Items.IndexOf("Axio");
                Assert.Same(form.Microscopes[0], form.TheScope);
                // the only zoom factor is chosen at once; the objectives wait for a choice
                Assert.Equal("1.5x", form.cbxZusatzfaktor.SelectedItem);
                // The combo box lists the objectives as 2x, 2x, 4x, not in the order they were
                // added.
                Assert.Equal(new[] { "2x", "2x", "4x" }, form.cbxObjektiv.Items.Cast<string>());
                // With no objective chosen there is no full combination, so no calibration is in
                // use.
                Assert.Null(form.MeasureDisplay.usedCalibration);

                // Index 1 is the 2x objective with "PL". The one without a description shows an
                // empty label.
                form.cbxObjektiv.SelectedIndex = 1;
                Assert.Equal("PL", form.labelObjektivDescr.Text);
                form.cbxObjektiv.SelectedIndex = 0;
                Assert.Equal("", form.labelObjektivDescr.Text);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ASecondObjectiveOfTheSameMagnificationAsksForADescription()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // These locals are filled inside the dialog callback and checked only after the
                // dialog has closed.
                string asked = null;
                bool okWithUsedDescription = true;
                int afterCancel = -1;
                bool? deleteAfterCancel = null;
                TestApp.WhileDialog<cfgMicroscope>(Item(form, "neuToolStripMenuItem").PerformClick, dlg =>
                {
                    if (asked != null) return false;   // the timer ticks again while the question is open
                    asked = "";
                    dlg.txtMikDescription.Text = "Leica";
                    // The first 10x comes with no question, since no objective of that
                    // magnification is there yet.
                    AddObjective(dlg, "10x");
                    // the same magnification: the question comes; Cancel adds nothing
                    AddObjective(dlg, "10x", q => { asked = q.Text; q.CancelButton.PerformClick(); });
                    // Only the first 10x is in the list at this point, so the count is 1.
                    afterCancel = dlg.helper.lenses.Count;
                    // OK: with a description of its own
                    AddObjective(dlg, "10x", q =>
                    {
                        Find<TextBox>(q, "txtBeschreibung").Text = "PL";
                        q.AcceptButton.PerformClick();
                    });
                    // a description that is there already is refused
                    AddObjective(dlg, "10x", q =>
                    {
                        Find<TextBox>(q, "txtBeschreibung").Text = "PL";
                        // The OK button's state is read while the question still shows the
                        // repeated description "PL".
                        okWithUsedDescription = Find<Button>(q, "btnOK").Enabled;
                        q.CancelButton.PerformClick();
                    });
                    // with the last added lens deleted, Cancel leaves no row chosen and nothing to delete
                    AddObjective(dlg, "20x");
                    Find<Button>(dlg, "btnDelObjective").PerformClick();
                    AddObjective(dlg, "10x", q => q.CancelButton.PerformClick());
                    deleteAfterCancel = Find<Button>(dlg, "btnDelObjective").Enabled;
                    // A zoom factor is added before saving, as in CreateScope.
                    Find<TextBox>(dlg, "txtZusatz").Text = "1";
                    Find<Button>(dlg, "btnZusatz").PerformClick();
                    Find<Button>(dlg, "btnSpeichern").PerformClick();
                    return true;
                });

                Assert.Equal(1, afterCancel);
                Assert.EndsWith("(10x)", asked);
                Assert.False(okWithUsedDescription);
                Assert.False(deleteAfterCancel);
                var scope = (Microscope)form.Microscopes[0];
                // Two 10x lenses were kept, one without a description and one with "PL". OrderBy
                // puts the null first.
                Assert.Equal(new[] { null, "PL" }, scope.lenses.Cast<ObjectiveLens>().Select(l => l.Description).OrderBy(d => d));
                Assert.All(scope.lenses.Cast<ObjectiveLens>(), l => Assert.Equal(10, l.Magnification));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AMicroscopeIsEditedFromItsMenuEntryAndDeletedAgain()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                CreateScope(form, "Axio", "PL", "2x", "4x", "2x");
                form.cbxMikroskop.SelectedIndex = 0;
                // Index 1 is the "PL" objective, whose choice should survive the edit.
                form.cbxObjektiv.SelectedIndex = 1;

                // its own menu entry opens it with its values; a second factor and the mirror are added
                string[] shown = null;
                TestApp.WhileDialog<cfgMicroscope>(form.tsmiMikroskopkonfiguration.DropDownItems[0].PerformClick, dlg =>
                {
                    // The entries are trimmed before comparing, since the list may pad them.
                    shown = Find<ListBox>(dlg, "lstObjectives").Items.Cast<string>().Select(s => s.Trim()).ToArray();
                    Find<TextBox>(dlg, "txtZusatz").Text = "2";
                    Find<Button>(dlg, "btnZusatz").PerformClick();
                    Find<CheckBox>(dlg, "cbxMirror").Checked = true;
                    Find<Button>(dlg, "btnSpeichern").PerformClick();
                    return true;
                });
                Assert.Equal(new[] { "2x", "2x", "4x" }, shown);
                var scope = (Microscope)form.Microscopes[0];
                // The factor 1.5 from CreateScope and the 2 added here.
                Assert.Equal(2, scope.intermediateFactors.Count);
                Assert.Same(scope, form.TheScope);
                // the choice stays, and the image of a mirrored microscope is mirrored
                Assert.Equal("1.5x", form.cbxZusatzfaktor.SelectedItem);
                Assert.Equal("PL", form.labelObjektivDescr.Text);
                // A mirrored microscope turns on both the horizontal and the vertical flip of the
                // camera image.
                Assert.True(form.icImagingControl1.DeviceFlipHorizontal && form.icImagingControl1.DeviceFlipVertical);

                // Delete, Yes
                bool busy = false;
                TestApp.WhileDialog<cfgMicroscope>(form.tsmiMikroskopkonfiguration.DropDownItems[0].PerformClick, dlg =>
                {
                    if (busy) return false;   // the timer ticks again while the message box is open
                    busy = true;
                    // Delete asks with a message box. AnswerMessageBox answers it with Yes while
                    // the click is still running.
                    AnswerMessageBox(Find<Button>(dlg, "btnLoeschen").PerformClick, DialogResult.Yes);
                    return true;
                });
                Assert.Empty(form.Microscopes);
                Assert.Empty(form.cbxMikroskop.Items);
                Assert.Null(form.TheScope);
                Assert.Empty(form.cbxObjektiv.Items);
                Assert.DoesNotContain(form.tsmiMikroskopkonfiguration.DropDownItems.Cast<ToolStripItem>(), i => i.Text == "Axio...");
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheChoiceAndItsCalibrationAreThereAgainAfterARestart()
        {
            TestApp.NewConfigFolder();
            // The folder is kept so the second start can be pointed at it again.
            string home = TestApp.ConfigHome;
            var form = TestApp.StartWithCamera(out _);
            Calibration cal;
            try
            {
                CreateScope(form, "Axio", "PL", "2x", "4x", "2x");
                // A second microscope makes sure the choice of "Axio" is really restored and not
                // just the first entry.
                CreateScope(form, "Zeiss", null, "10x");
                form.cbxMikroskop.SelectedIndex = form.cbxMikroskop.Items.IndexOf("Axio");
                form.cbxObjektiv.SelectedIndex = 1;
                // Set returns the stored Calibration. CheckCalibration then makes the display use
                // that same object.
                cal = form.Calibrations.Set(form.getCalibrationString(), 0.25);
                form.CheckCalibration();
                Assert.Same(cal, form.MeasureDisplay.usedCalibration);
                // another objective has no calibration of its own
                form.cbxObjektiv.SelectedIndex = 2;
                Assert.Null(form.MeasureDisplay.usedCalibration);
                form.cbxObjektiv.SelectedIndex = 1;
                Assert.Same(cal, form.MeasureDisplay.usedCalibration);
            }
            finally
            {
                form.Close();
            }

            // Both TestApp.ConfigHome and XDG_DATA_HOME are set back to the first folder, so this
            // start loads what the first form stored.
            TestApp.ConfigHome = home;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            form = TestApp.StartWithCamera(out _);
            try
            {
                Assert.Equal("Axio", form.cbxMikroskop.SelectedItem);
                Assert.Equal("1.5x", form.cbxZusatzfaktor.SelectedItem);
                Assert.Equal(1, form.cbxObjektiv.SelectedIndex);
                Assert.Equal("PL", form.labelObjektivDescr.Text);
                Assert.Equal(0.25, form.MeasureDisplay.usedCalibration.MicrometerPerPixel);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SaveCamMicroscopeStoresTheChoiceWithTheCameraOfTheDisplay()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                CreateScope(form, "Axio", "PL", "2x", "4x", "2x");
                form.cbxMikroskop.SelectedIndex = 0;
                form.cbxObjektiv.SelectedIndex = 1;
                // The first camera in IEEECams is cast to GenericCam so its stored choice can be
                // read.
                var cam = (GenericCam)form.IEEECams[0];

                form.MeasureDisplay.saveCamMicroscope();
                Assert.Equal("Axio", cam.MyScope);
                // The factor 1.5 from CreateScope is kept with the camera, and MyLens reads 2 with
                // the "PL" objective at index 1 chosen.
                Assert.Equal(1.5, cam.MyFactor);
                Assert.Equal(2, cam.MyLens);
                Assert.Equal("PL", cam.MyLensDescr);

                // a camera set not to keep its microscope keeps nothing
                cam.Savescope = false;
                form.cbxObjektiv.SelectedIndex = 2;
                form.MeasureDisplay.saveCamMicroscope();
                Assert.Equal(2, cam.MyLens);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheCalibrationKeyNamesTheWholeCombinationAndNotTheLanguage()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out _);
            // The culture is kept and set back in finally, so later tests are not run under German
            // settings.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                CreateScope(form, "Axio", "PL", "2x", "4x", "2x");
                form.cbxMikroskop.SelectedIndex = 0;
                form.cbxObjektiv.SelectedIndex = 0;
                // Index 0 is the 2x objective without a description. The key contains the camera,
                // the format and the microscope name.
                string plain = form.getCalibrationString();
                Assert.Contains(form.cbxKamera.SelectedItem.ToString(), plain);
                Assert.Contains(form.cbxFormat.SelectedItem.ToString(), plain);
                Assert.Contains("Axio", plain);

                // the two 2x objectives differ by their description
                form.cbxObjektiv.SelectedIndex = 1;
                string pl = form.getCalibrationString();
                Assert.NotEqual(plain, pl);

                // German numbers (1,5) give the same key as English ones (1.5)
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de");
                Assert.Equal(pl, form.getCalibrationString());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                form.Close();
            }
        }

        // ---- helpers ---------------------------------------------------------------------

        /// <summary>
        /// Bearbeiten → Mikroskopkonfiguration → Neu: name, the objectives from the catalogue list
        /// (a repeated one gets description descr in the question), zoom factor 1.5, Speichern.
        /// </summary>
        static void CreateScope(Form1 form, string name, string descr, params string[] objectives)
        {
            // The callback can run again while a question from the comparison dialog is open. busy
            // lets only the first run fill in the dialog.
            bool busy = false;
            var seen = TestApp.WhileDialog<cfgMicroscope>(Item(form, "neuToolStripMenuItem").PerformClick, dlg =>
            {
                if (busy) return false;
                busy = true;
                dlg.txtMikDescription.Text = name;
                // added records the magnifications entered so far. A repeat is answered in the
                // comparison dialog with descr, and a first one is added with no question.
                var added = new System.Collections.Generic.List<string>();
                foreach (string o in objectives)
                {
                    if (added.Contains(o))
                        AddObjective(dlg, o, q =>
                        {
                            Find<TextBox>(q, "txtBeschreibung").Text = descr;
                            q.AcceptButton.PerformClick();
                        });
                    else
                        AddObjective(dlg, o);
                    added.Add(o);
                }
                // Every microscope made here gets the zoom factor 1.5, which the tests then expect
                // in cbxZusatzfaktor.
                Find<TextBox>(dlg, "txtZusatz").Text = "1.5";
                Find<Button>(dlg, "btnZusatz").PerformClick();
                Find<Button>(dlg, "btnSpeichern").PerformClick();
                return true;
            });
            // A null result would mean the configuration dialog never appeared.
            Assert.NotNull(seen);
        }

        /// <summary>Chooses entry item of the catalogue list and clicks "Hinzufügen".</summary>
        static void AddObjective(cfgMicroscope dlg, string item, Action<FormObjektivvergleich> question = null)
        {
            var list = Find<ListBox>(dlg, "lstSelObjectives");
            // The entry is matched on its trimmed text. If no entry matches, FindIndex gives -1
            // and the list is left with nothing chosen.
            list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(s => s.Trim() == item);
            Action click = Find<Button>(dlg, "btnObjective").PerformClick;
            // Without a question callback the click is made directly. With one, the click runs
            // inside WhileDialog and the callback answers the comparison dialog.
            if (question == null)
                click();
            else
                Assert.NotNull(TestApp.WhileDialog<FormObjektivvergleich>(click, q => { question(q); return true; }));
        }

        static void AnswerMessageBox(Action action, DialogResult answer)
        {
            // Every 100 ms the timer looks for a visible form of type MessageBoxForm. It keeps
            // running while the message box's modal loop holds the action.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                // Setting DialogResult on the modal box closes it with that answer, which lets
                // action return.
                box.DialogResult = answer;
            };
            timer.Start();
            // The timer is stopped and disposed even when the action throws, so it cannot answer a
            // later message box.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
