/*
 * Drives the running main form through its menus and dialogs. It checks that changed settings, the
 * image folder, the language, a reset, the standard configuration and an exported file all come
 * back after a restart, and it covers the help and view menus, the memory label and standby
 * suppression. Each test first takes a fresh folder from NewFolder and works on a form started
 * with the camera. It then closes that form and calls UseFolder with the same folder before
 * building a new Form1, so the second start reads what the first one wrote. Modal dialogs are
 * handled from inside the call that opens them: the settings dialog through ChangeSettings and
 * TestApp.WhileDialog, and message boxes and folder browsers through Answer, whose timer ticks
 * while the modal loop runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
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
    /// Area D: the configuration kept across starts, Bearbeiten → Einstellungen, the Ansicht and
    /// Hilfe menus, the memory display and the standby calls.
    /// </summary>
    public class ConfigurationTests
    {
        /// <summary>
        /// Flags of the Windows SetThreadExecutionState call. ES_CONTINUOUS alone is the state
        /// without any requirement, which the standby test expects to find after the form closes.
        /// </summary>
        const uint ES_CONTINUOUS = 0x80000000u, ES_SYSTEM_REQUIRED = 1u, ES_DISPLAY_REQUIRED = 2u;

        [Fact]
        public void SettingsChangedInTheProgramAreThereAgainAfterARestart()
        {
            // The folder is kept so UseFolder can point the second start at it again.
            string home = NewFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // Both changes go through the settings dialog and its accept button, as a user
                // would make them. The next asserts check that the work area's line width bar and
                // the measuring units follow.
                ChangeSettings(form, dlg =>
                {
                    Find<NumericUpDown>(dlg, "nudLineWidth").Value = 5;
                    Find<RadioButton>(dlg, "rbtnMillimeter").Checked = true;
                });
                Assert.Equal(5, form.tbrLinienstaerke.Value);
                Assert.Equal(Form1.unit_of_length.mm, form.PMS.Units);

                // The microscope is added to the list and the combo box is rebuilt by generateMiks
                // before it is selected; IndexOf would return -1 for a name not yet among the
                // items.
                form.Microscopes.Add(new Microscope("Testmikroskop"));
                form.generateMiks();
                form.cbxMikroskop.SelectedIndex = form.cbxMikroskop.Items.IndexOf("Testmikroskop");
            }
            finally
            {
                // Closing saves the configuration that the second start reads, as the
                // damaged-configuration test also relies on.
                form.Close();
            }

            UseFolder(home);
            form = TestApp.StartWithCamera(out _);
            try
            {
                // Both the loaded preference and the track bar built from it are checked, so the
                // value must be read and also applied at start.
                Assert.Equal(5, form.voreinstellungen.LineWidth);
                Assert.Equal(5, form.tbrLinienstaerke.Value);
                Assert.Equal(Form1.unit_of_length.mm, form.PMS.Units);
                Assert.Equal("Testmikroskop", form.cbxMikroskop.SelectedItem as string);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheImageFolderChosenInTheImageOptionsIsThereAgainAfterARestart()
        {
            string home = NewFolder();
            // The image folder lies inside the fresh configuration folder, so it is new for every
            // run.
            string pictures = Directory.CreateDirectory(Path.Combine(home, "Bilder")).FullName;
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The callback runs while the image options dialog is open, fills the folder box
                // and confirms with the dialog's OK button.
                TestApp.WhileDialog<saveImageOptions>(form.openImageOpts, dlg =>
                {
                    Find<TextBox>(dlg, "tbxOrdner").Text = pictures;
                    Find<Button>(dlg, "btnOK").PerformClick();
                    return true;
                });
            }
            finally
            {
                form.Close();
            }
            UseFolder(home);
            // A plain Form1 without the camera start is enough, since only the loaded image
            // options are read; using disposes it again.
            using (var restarted = new Form1())
                Assert.Equal(pictures, restarted.usedImageOptions.Verzeichnis);
        }

        [Fact]
        public void TheLanguageChosenInTheHelpMenuIsUsedAfterTheRestart()
        {
            string home = NewFolder();
            // Both cultures are saved because the second start switches the thread's UI culture,
            // as the assert on its two-letter name shows. The finally block puts them back so
            // later tests run in the old language.
            CultureInfo ui = Thread.CurrentThread.CurrentUICulture, culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                var form = TestApp.StartWithCamera(out _);
                bool english = form.useEnglish;
                // The item for the language not in use is taken, so the test works whichever
                // language the fresh configuration starts with.
                var other = Item(form, english ? "tsmi_deutsch" : "tsmi_english");

                // Cancel keeps the language and the check marks as they were.
                Answer(() => other.Checked = true, DialogResult.Cancel);
                // Setting Checked raised the question; after Cancel the item must be unchecked
                // again.
                Assert.False(other.Checked);
                Assert.Equal(english, form.useEnglish);

                // OK saves the other language and ends the program.
                Answer(() => other.Checked = true, DialogResult.OK);
                // Pump lets the shutdown that follows OK run; afterwards the form may be disposed
                // or merely hidden, and either is accepted.
                TestApp.Pump(300);
                Assert.True(form.IsDisposed || !form.Visible);

                UseFolder(home);
                form = TestApp.StartWithCamera(out _);
                try
                {
                    // For example, with english true at first, the second start must run in
                    // German: useEnglish false, UI culture "de" and tsmi_deutsch checked.
                    Assert.Equal(!english, form.useEnglish);
                    Assert.Equal(english ? "de" : "en", Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName);
                    Assert.True(Item(form, english ? "tsmi_deutsch" : "tsmi_english").Checked);
                }
                finally
                {
                    form.Close();
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ui;
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ADamagedConfigurationFallsBackToTheBackupAndWithoutOneToTheStandards()
        {
            string home = NewFolder();
            var form = TestApp.StartWithCamera(out _);
            // The paths are taken from the running form so the test damages and deletes exactly
            // the files the program uses.
            string cfg = form.cfgpath, bak = form.cfgBak;
            try
            {
                ChangeSettings(form, dlg => Find<NumericUpDown>(dlg, "nudLineWidth").Value = 6);
            }
            finally
            {
                form.Close();
            }
            // closing saved once more: the backup holds the line width too
            Assert.True(File.Exists(bak));

            // Eight bytes that are no valid configuration. With the backup still present, the
            // restart must fall back to it and find line width 6.
            File.WriteAllBytes(cfg, new byte[] { 0, 1, 2, 3, 4, 5, 6, 7 });
            UseFolder(home);
            using (var restarted = new Form1())
                Assert.Equal(6, restarted.voreinstellungen.LineWidth);

            // With the backup deleted, the same damage must lead to the standard values.
            File.Delete(bak);
            File.WriteAllBytes(cfg, new byte[] { 0, 1, 2, 3, 4, 5, 6, 7 });
            UseFolder(home);
            using (var restarted = new Form1())
            {
                // The standard is taken from a new Preferences, so the check holds whatever the
                // default line width is.
                Assert.Equal(new Preferences().LineWidth, restarted.voreinstellungen.LineWidth);
                Assert.False(File.Exists(cfg), "the unreadable file is removed, so it does not fail on every start");
            }
        }

        [Fact]
        public void ResetGoesBackToTheStandardValuesAndSavesThem()
        {
            string home = NewFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                ChangeSettings(form, dlg =>
                {
                    Find<NumericUpDown>(dlg, "nudLineWidth").Value = 7;
                    Find<NumericUpDown>(dlg, "nudMarkDiameter").Value = 30;
                });
                // Kept to check that resetting leaves the language as it was.
                bool english = form.useEnglish;
                var reset = Item(form, "tsmi_einstellungenZurücksetzen");

                // No must leave the changed values in place; Yes then restores the standards.
                Answer(reset.PerformClick, DialogResult.No);
                Assert.Equal(7, form.voreinstellungen.LineWidth);

                Answer(reset.PerformClick, DialogResult.Yes);
                var standard = new Preferences();
                // The track bars are compared with a fresh Preferences, so the test does not
                // depend on the standard numbers.
                Assert.Equal(standard.LineWidth, form.tbrLinienstaerke.Value);
                Assert.Equal(standard.MarkDiameter, form.tBrDurchmesser_Markierungen.Value);
                Assert.Equal(english, form.useEnglish);

                // saved at once: a second program start reads the standards
                using (var second = new Form1())
                    Assert.Equal(standard.LineWidth, second.voreinstellungen.LineWidth);
            }
            finally
            {
                UseFolder(home);
                form.Close();
            }
        }

        [Fact]
        public void TheStandardConfigurationReplacesTheCurrentOneAndTheOldGoesToTheBackup()
        {
            string home = NewFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                ChangeSettings(form, dlg => Find<NumericUpDown>(dlg, "nudLineWidth").Value = 6);
            }
            finally
            {
                form.Close();
            }
            // Copying the saved configuration, which has line width 6, to cfgBasis creates the
            // standard configuration that the menu entry offers.
            File.Copy(form.cfgpath, form.cfgBasis);

            UseFolder(home);
            form = TestApp.StartWithCamera(out _);
            var entry = Item(form, "tsmi_Ausgangskonfiguration");
            Assert.True(entry.Available, "the entry is shown once standard6.cfg exists");
            // Width 3 is set after the copy, so the current (3) and the standard (6) configuration
            // differ and each later start shows which file it read.
            ChangeSettings(form, dlg => Find<NumericUpDown>(dlg, "nudLineWidth").Value = 3);

            // Two boxes are expected: Yes confirms the replacement and OK acknowledges the notice
            // that follows.
            var texts = Answer(entry.PerformClick, DialogResult.Yes, DialogResult.OK);
            Assert.Equal(2, texts.Count);
            TestApp.Pump(300);
            Assert.True(form.IsDisposed || !form.Visible, "the program ends to read it at the next start");

            UseFolder(home);
            using (var restarted = new Form1())
                Assert.Equal(6, restarted.voreinstellungen.LineWidth);
            // Copying the backup over the current file and reading width 3 shows that the replaced
            // configuration was moved to the backup.
            File.Copy(form.cfgBak, form.cfgpath, true);
            UseFolder(home);
            using (var fromBackup = new Form1())
                Assert.Equal(3, fromBackup.voreinstellungen.LineWidth);
        }

        [Fact]
        public void ExportWritesTheConfigurationToAFolderAndImportBringsItBack()
        {
            string home = NewFolder();
            string folder = Directory.CreateDirectory(Path.Combine(home, "Export")).FullName;
            var form = TestApp.StartWithCamera(out _);
            try
            {
                ChangeSettings(form, dlg => Find<NumericUpDown>(dlg, "nudLineWidth").Value = 6);
                // The export folder is passed to Answer, which puts it into the folder browser and
                // presses OK. The exported file must then match the current one byte for byte.
                Answer(Item(form, "tsmi_konfigurationExportieren").PerformClick, folder, DialogResult.OK);
                Assert.Equal(File.ReadAllBytes(form.cfgpath), File.ReadAllBytes(Path.Combine(folder, "mikrolive6.cfg")));

                // Width 2 differs from the exported 6, so the restart can show whether the import
                // won.
                ChangeSettings(form, dlg => Find<NumericUpDown>(dlg, "nudLineWidth").Value = 2);
                // The same folder is chosen for the import. Yes confirms it and OK acknowledges
                // the notice.
                Answer(Item(form, "tsmi_konfigurationImportieren").PerformClick, folder, DialogResult.Yes, DialogResult.OK);
                TestApp.Pump(300);
                Assert.True(form.IsDisposed || !form.Visible, "the program ends to read the imported file at the next start");
            }
            finally
            {
                // The import may already have ended and disposed the form, so Close is only called
                // on a live one.
                if (!form.IsDisposed)
                    form.Close();
            }
            // The import keeps the configuration it replaced as mikrolive6_old.cfg beside the
            // current file.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(form.cfgpath), "mikrolive6_old.cfg")));
            UseFolder(home);
            using (var restarted = new Form1())
                Assert.Equal(6, restarted.voreinstellungen.LineWidth);
        }

        [Fact]
        public void HelpMenuOpensTheManualAndShowsTheVersion()
        {
            NewFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                string shipped = Path.Combine(Path.GetDirectoryName(typeof(Form1).Assembly.Location), "Anleitung.pdf");
                Assert.True(File.Exists(shipped), "the manual ships beside the program");
                // the program looks beside the entry program, here the test host
                string manual = Path.Combine(Application.StartupPath, "Anleitung.pdf");
                // The manual is copied beside Application.StartupPath only if none is there, and
                // placed records whether it must be deleted afterwards.
                bool placed = !File.Exists(manual);
                if (placed)
                    File.Copy(shipped, manual);
                // The desktop's opener (xdg-open) gets the manual's path; without one the user is told,
                // and the program goes on.
                string bin = Path.Combine(TestApp.ConfigHome, "bin"), opened = Path.Combine(TestApp.ConfigHome, "opened.txt");
                Directory.CreateDirectory(bin);
                // A shell script named xdg-open writes its arguments to opened.txt, so the test
                // can read which path the program handed to the opener.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > '" + opened + "'\n");
                Process.Start("/bin/chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                List<string> texts;
                try
                {
                    // PATH holds only the script folder, so this script is the only opener found;
                    // the original PATH is restored in finally.
                    Environment.SetEnvironmentVariable("PATH", bin);
                    // No message box may appear when the opener exists.
                    Assert.Empty(Answer(Item(form, "anleitungZuMikroLivepdfToolStripMenuItem").PerformClick, DialogResult.OK));
                    // The opener runs in its own process, so the file is polled for up to about
                    // five seconds (50 × 100 ms).
                    for (int i = 0; i < 50 && !File.Exists(opened); i++)
                        TestApp.Pump(100);
                    Assert.Equal(manual, File.ReadAllText(opened).Trim());

                    // With the script gone there is no opener on PATH, and the program must then
                    // show exactly one message.
                    File.Delete(Path.Combine(bin, "xdg-open"));
                    texts = Answer(Item(form, "anleitungZuMikroLivepdfToolStripMenuItem").PerformClick, DialogResult.OK);
                    Assert.Single(texts);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("PATH", path);
                    if (placed)
                        File.Delete(manual);
                }
                // A still visible form shows that the failed open did not end the program.
                Assert.True(form.Visible);

                texts = Answer(Item(form, "überToolStripMenuItem").PerformClick, DialogResult.OK);
                // Application.ProductVersion of the program (here the test host is the entry assembly)
                string version = typeof(Form1).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
                // The version comes from Form1's assembly attribute. Assert.Single checks that
                // exactly one box appeared and returns its text, which must contain that version.
                Assert.Contains(version, Assert.Single(texts));
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ViewMenuEntriesHideAndShowTheirPartsAndTheStatusBarShowsTheFreeMemory()
        {
            NewFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                // The form is pumped long enough for the status bar's memory label to be filled,
                // and the label must then read a whole number followed by " MB".
                TestApp.Pump(1600);
                Assert.Matches(@"^\d+ MB$", form.tspLabelRam.Text);

                var display = form.MeasureDisplay;
                // Each entry is paired with a check of whether its part is shown; the ruler counts
                // as shown only when both of its panels are visible.
                var parts = new (string entry, Func<bool> shown)[]
                {
                    ("linealToolStripMenuItem", () => display.topPanel.Visible && display.leftPanel.Visible),
                    ("statuszeileToolStripMenuItem", () => form.statusStrip.Visible),
                    ("tsmiArbeitsbereich", () => !form.SpContainer.Panel1Collapsed),
                    ("symbolleisteToolStripMenuItem", () => form.tsMain.Visible),
                };
                foreach (var (name, shown) in parts)
                {
                    var entry = Item(form, name);
                    // Two clicks per entry test both directions and leave the part as it was for
                    // the next entry.
                    for (int i = 0; i < 2; i++)
                    {
                        bool was = shown();
                        // Before each click the check mark must match the visibility, and after it
                        // both must have flipped together.
                        Assert.True(was == entry.Checked, name + " is checked while its part is shown");
                        entry.PerformClick();
                        TestApp.Pump(50);
                        Assert.True(was != shown(), name + " shows or hides its part");
                        Assert.True(shown() == entry.Checked, name + " follows its part");
                    }
                }
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void PreventingStandbyKeepsTheSystemAwakeUntilTheProgramCloses()
        {
            NewFolder();
            var form = TestApp.StartWithCamera(out _);
            try
            {
                ChangeSettings(form, dlg => Find<CheckBox>(dlg, "cbxDeactivateStandby").Checked = true);
                Assert.True(form.standbySupressed);
                // All three flags: continuous, system required and display required.
                uint awake = ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED;
                // the call returns the state in force: the one SuppressStandby set
                Assert.Equal(awake, Form1.SetThreadExecutionState(awake));
            }
            finally
            {
                form.Close();
            }
            // SetThreadExecutionState returns the state that was in force before the call. Getting
            // ES_CONTINUOUS back therefore means that closing left no system or display
            // requirement.
            Assert.False(form.standbySupressed);
            Assert.Equal(ES_CONTINUOUS, Form1.SetThreadExecutionState(ES_CONTINUOUS));
        }

        // ---- helpers ---------------------------------------------------------------------

        static string NewFolder()
        {
            // Creates a fresh configuration folder and returns it, so the test can hand it to
            // UseFolder before a later start.
            TestApp.NewConfigFolder();
            return TestApp.ConfigHome;
        }

        /// <summary>The program reads its folder at each start; other classes may have moved it.</summary>
        static void UseFolder(string home)
        {
            // Both are set so that TestApp.ConfigHome and XDG_DATA_HOME name the same folder for
            // the next start.
            TestApp.ConfigHome = home;
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
        }

        /// <summary>Bearbeiten → Einstellungen, values changed, OK.</summary>
        static void ChangeSettings(Form1 form, Action<Einstellungen> change)
        {
            // The dialog is confirmed through its AcceptButton, whatever that button is named. A
            // non-null result shows that the dialog opened at all.
            var seen = TestApp.WhileDialog<Einstellungen>(Item(form, "tsmi_Einstellungen").PerformClick, dlg =>
            {
                change(dlg);
                ((Button)dlg.AcceptButton).PerformClick();
                return true;
            });
            Assert.NotNull(seen);
        }

        /// <summary>
        /// Runs action and answers the message boxes it shows, one answer each in turn, and a
        /// folder browser with folder and OK; returns the message boxes' texts.
        /// </summary>
        static List<string> Answer(Action action, params DialogResult[] answers)
        {
            // A null folder means that no folder browser is expected.
            return Answer(action, null, answers);
        }

        static List<string> Answer(Action action, string folder, params DialogResult[] answers)
        {
            var texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread inside the modal loop of the dialog
            // that action shows, which is how the boxes get answered before action returns.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The forms are copied with ToList, because setting DialogResult closes a form and
                // would change OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    // Only as many boxes are answered as there are answers; any further box stays
                    // open. With Yes and OK, the first box gets Yes and the second OK.
                    if (f.GetType().Name == "MessageBoxForm" && texts.Count < answers.Length)
                    {
                        // The box text is read by reflection from the form's non-public field
                        // msgbox_text.
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        // texts.Count - 1 is the index of the text just added, so the n-th box
                        // gets the n-th answer.
                        f.DialogResult = answers[texts.Count - 1];
                    }
                    else if (f.GetType().Name == "DialogForm" && folder != null)
                    {
                        // The form's owner field leads back to the FolderBrowserDialog, whose
                        // SelectedPath is set before the form's OK button is pressed.
                        var owner = (FolderBrowserDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        owner.SelectedPath = folder;
                        // Clearing folder makes later ticks leave any further folder browser
                        // alone.
                        folder = null;
                        f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }
    }
}
