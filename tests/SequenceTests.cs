/*
 * Drives the program's image-sequence and video recording through its own buttons and dialogs, as
 * a user would, and checks the files written to disk. Each test starts the program with a new
 * configuration folder and an empty "sequence" output folder. It opens the sequence window from
 * the toolbar, fills and confirms that window's settings dialog, starts recording, and pumps
 * messages until the window disposes itself or its running flag drops. Modal message boxes are
 * answered by a polling WinForms timer while the blocking click runs. Video tests read the written
 * AVI's header directly. Every test closes the main form in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using menu;
using Xunit;
using static Mikroskop.Tests.TestApp;

namespace Mikroskop.Tests
{
    public class SequenceTests
    {
        /// <summary>
        /// Creates the output folder before the program starts. A missing folder keeps a sequence
        /// from starting, as the time-limit test shows when it points the options at a folder that
        /// does not exist.
        /// </summary>
        static Form1 Start(out string folder)
        {
            TestApp.NewConfigFolder();
            folder = Path.Combine(TestApp.ConfigHome, "sequence");
            Directory.CreateDirectory(folder);
            return TestApp.StartWithCamera(out _);
        }

        /// <summary>
        /// The stack button opens the sequence window without blocking. Pump lets the window
        /// appear, and Single fails the test if none or several sequence windows are open.
        /// </summary>
        static ImageTimer OpenSequenceWindow(Form1 form)
        {
            form.tsbtnStack.PerformClick();
            TestApp.Pump(300);
            return Application.OpenForms.OfType<ImageTimer>().Single();
        }

        /// <summary>The sequence window's settings dialog filled like a user and confirmed.</summary>
        static void Configure(ImageTimer timer, string folder, string prefix, int seconds, int stopAfterFrames, int stopAfterSeconds, bool runTime)
        {
            // The lambda runs while the modal dialog is shown. Returning true ends the wait,
            // whereas the render test in the stacking tests returns false to be called again
            // later.
            TestApp.WhileDialog<saveBildfolgeOptions>(timer.btnEinstellungen.PerformClick, dlg =>
            {
                dlg.tbxOrdner.Text = folder;
                dlg.tbxDateisuffix.Text = prefix;
                // Minutes are always 0, so the interval is exactly the given seconds: with seconds
                // = 1, an image is saved about once a second.
                dlg.tbxIntervallMinuten.Text = "0";
                dlg.tbxIntervallSekunden.Text = seconds.ToString();
                // A limit of 0 only clears its checkbox. The number is still written to the text
                // box, so the dialog sees "0" in it.
                dlg.cbxStopNachAnzahl.Checked = stopAfterFrames > 0;
                dlg.tbxEndeNumberOfFrames.Text = stopAfterFrames.ToString();
                dlg.cbxStopNachZeit.Checked = stopAfterSeconds > 0;
                dlg.tbxEndeMinuten.Text = "0";
                dlg.tbxEndeSekunden.Text = stopAfterSeconds.ToString();
                // These checkboxes are private and are reached through Field's reflection. Both
                // take the same value, and with true the display shows the run time, which the
                // hand-stopped test checks through runTimeAnnot.
                Field<CheckBox>(dlg, "cbxSekunden").Checked = runTime;
                Field<CheckBox>(dlg, "cbxMinuten").Checked = runTime;
                Field<Button>(dlg, "btnOK").PerformClick();
                return true;
            });
        }

        /// <summary>Runs action and answers the message box it shows; returns the box's text.</summary>
        static string AnswerMessageBox(Action action, DialogResult answer)
        {
            string text = null;
            // action() blocks in the message box's modal loop, but this timer still ticks on the
            // UI thread. It finds the box by its type name, records its title and control texts,
            // and closes it by setting DialogResult. If no box ever appears, text stays null,
            // which callers assert against.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                // Stopping before answering keeps a later tick from answering a second box or the
                // same box twice.
                timer.Stop();
                text = box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text));
                box.DialogResult = answer;
            };
            timer.Start();
            // The finally disposes the timer even when action throws, so no polling timer survives
            // into the next test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return text;
        }

        static string[] Names(string folder)
        {
            // Sorting makes the result independent of the order GetFiles returns. Because the
            // counter is zero-padded, "Probe_0002.jpg" sorts before "Probe_0010.jpg".
            return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
        }

        /// <summary>Aufnahmeoptionen → Videos filled like a user: folder, prefix, the first video
        /// format and frame rate, direct recording; confirmed.</summary>
        static void ConfigureVideo(Form1 form, string folder, string prefix, bool date)
        {
            // Index 0 of both combo boxes is never kept. With nothing or the first entry selected,
            // the format becomes entry 1 and the frame rate becomes the last entry, which the
            // video test relies on as videoRate.
            TestApp.WhileDialog<saveVideoOptions>(Field<ToolStripMenuItem>(form, "tsmiVideos").PerformClick, dlg =>
            {
                dlg.tbxOrdner.Text = folder;
                dlg.tbxDateisuffix.Text = prefix;
                Field<CheckBox>(dlg, "cbxDatum").Checked = date;
                var format = Field<ComboBox>(dlg, "cbxVideoFormat");
                if (format.SelectedIndex <= 0)
                    format.SelectedIndex = 1;
                var rate = Field<ComboBox>(dlg, "cbxVideoFramerate");
                if (rate.SelectedIndex <= 0)
                    rate.SelectedIndex = rate.Items.Count - 1;
                // Direct recording is switched on, which the video test reads back as
                // usedVideoOptions.Direktaufnahme.
                dlg.cbxDirektSpeichern.Checked = true;
                Field<Button>(dlg, "btnOK").PerformClick();
                return true;
            });
        }

        /// <summary>Frame count, width and height from the AVI's main header, after checking the
        /// RIFF size matches the file.</summary>
        static int[] AviHeader(string file)
        {
            // A RIFF file starts with "RIFF", then a 32-bit size of everything after those first 8
            // bytes, then "AVI ". A 1000-byte file must therefore declare 992. The fixed offsets
            // assume the usual layout where the avih chunk's data begins at byte 32. The result
            // holds frames, width and height, with microseconds per frame added at index 3.
            using (var r = new BinaryReader(File.OpenRead(file)))
            {
                Assert.Equal("RIFF", new string(r.ReadChars(4)));
                Assert.Equal(r.BaseStream.Length - 8, r.ReadInt32());
                Assert.Equal("AVI ", new string(r.ReadChars(4)));
                r.BaseStream.Position = 32;                     // avih: dwMicroSecPerFrame
                int usPerFrame = r.ReadInt32();
                r.BaseStream.Position = 48;                     // dwTotalFrames
                int frames = r.ReadInt32();
                r.BaseStream.Position = 64;                     // dwWidth, dwHeight
                return new[] { frames, r.ReadInt32(), r.ReadInt32(), usPerFrame };
            }
        }

        /// <summary>
        /// One image a second, stopping after three. The sequence must end and close its window
        /// without any user step.
        /// </summary>
        [Fact]
        public void ASequenceStoppingAfterANumberSavesThatManyImagesAndEndsByItself()
        {
            var form = Start(out string folder);
            try
            {
                var timer = OpenSequenceWindow(form);
                // The toolbar's stack button stays disabled while the sequence window is open.
                Assert.False(form.tsbtnStack.Enabled);
                Configure(timer, folder, "Probe", 1, 3, 0, false);
                // Confirming the dialog writes the folder into the main form's stackOptions, which
                // the other tests also set directly.
                Assert.Equal(folder, form.stackOptions.Verzeichnis);

                timer.btnBildfolgeStart.PerformClick();
                Assert.True(form.Aufnahme, "the interface is locked while the sequence runs");
                Assert.False(form.ControlBox);
                // Three images at one-second intervals take about three seconds; 8000 ms leaves
                // room for slow machines.
                Assert.True(WaitFor(() => timer.IsDisposed, 8000), "the sequence ends by itself");

                Assert.Equal(new[] { "Probe_0001.jpg", "Probe_0002.jpg", "Probe_0003.jpg" }, Names(folder));
                // The saved image has the camera's full image size, not a scaled display size.
                using (var img = ReadImage(Path.Combine(folder, "Probe_0003.jpg")))
                    Assert.Equal(new Size(form.icImagingControl1.ImageWidth, form.icImagingControl1.ImageHeight), img.Size);
                Assert.False(form.Aufnahme, "the interface is unlocked afterwards");
                Assert.True(form.ControlBox);
                Assert.True(form.tsbtnStack.Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ASequenceStoppedByHandKeepsItsImagesAndShowsTheRunTimeWhileItRuns()
        {
            var form = Start(out string folder);
            try
            {
                var timer = OpenSequenceWindow(form);
                // No frame or time limit, so only the stop button ends this sequence.
                Configure(timer, folder, "Hand", 1, 0, 0, true);
                timer.btnBildfolgeStart.PerformClick();
                var runTime = form.MeasureDisplay.runTimeAnnot;
                Assert.NotNull(runTime);
                // Waits until at least two images exist, so the run time has advanced before it is
                // read.
                Assert.True(WaitFor(() => Directory.GetFiles(folder).Length >= 2, 6000));
                // The run time is two two-digit groups, such as "00:02".
                Assert.Matches(@"^\d\d:\d\d$", runTime.Text);

                // No goes on with the sequence, Yes ends it
                Assert.NotNull(AnswerMessageBox(timer.btnBildfolgeStoppen.PerformClick, DialogResult.No));
                // After No, the sequence is still marked as running.
                Assert.True(timer.aufzeichnung_laeuft);
                Assert.NotNull(AnswerMessageBox(timer.btnBildfolgeStoppen.PerformClick, DialogResult.Yes));
                Assert.True(timer.IsDisposed);
                // The names are taken right after Yes. Pumping 1500 ms, longer than the one-second
                // interval, would let a timer that was still running add a file, which the
                // equality check would catch.
                string[] kept = Names(folder);
                TestApp.Pump(1500);

                Assert.Equal(kept, Names(folder));
                Assert.True(kept.Length >= 2);
                // The counter runs from 0001 without gaps: with three files, the names are
                // Hand_0001.jpg, Hand_0002.jpg and Hand_0003.jpg.
                for (int i = 0; i < kept.Length; i++)
                    Assert.Equal("Hand_" + (i + 1).ToString("0000") + ".jpg", kept[i]);
                // Ending the sequence removes the run-time annotation from the display.
                Assert.Null(form.MeasureDisplay.runTimeAnnot);
                Assert.False(form.Aufnahme);
                Assert.True(form.tsbtnStack.Enabled);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void ASequenceStoppingAfterATimeEndsByItselfAtTheIntervalAndForEveryFrame()
        {
            var form = Start(out string folder);
            try
            {
                // a missing folder: the sequence does not start
                var timer = OpenSequenceWindow(form);
                Configure(timer, folder, "Zeit", 1, 0, 2, false);
                // The folder is changed after the dialog, straight in stackOptions, so the start
                // click finds it missing.
                form.stackOptions.Verzeichnis = Path.Combine(folder, "fehlt");
                // Starting shows a message box, which OK dismisses, and recording never begins.
                Assert.NotNull(AnswerMessageBox(timer.btnBildfolgeStart.PerformClick, DialogResult.OK));
                Assert.False(timer.aufzeichnung_laeuft);
                form.stackOptions.Verzeichnis = folder;

                // every second, for two seconds
                timer.btnBildfolgeStart.PerformClick();
                Assert.True(WaitFor(() => timer.IsDisposed, 8000), "the sequence ends after its time");
                int atInterval = Names(folder).Length;
                // Two seconds at one image a second gives about two images; the range 2–4 allows
                // for timing.
                Assert.InRange(atInterval, 2, 4);

                // an interval of 0 min 0 s saves every frame of the live image until the time is over
                string every = Path.Combine(folder, "every");
                Directory.CreateDirectory(every);
                form.stackOptions.Verzeichnis = every;
                form.stackOptions.Praefix = "Bild";
                // Options are set directly rather than through the dialog. An interval of 0 min 0
                // s selects every-frame mode.
                form.stackOptions.minutes = 0;
                form.stackOptions.seconds = 0;
                timer = OpenSequenceWindow(form);
                timer.btnBildfolgeStart.PerformClick();
                // In every-frame mode the window is not disposed at the end, so the wait is on the
                // running flag instead.
                Assert.True(WaitFor(() => !timer.aufzeichnung_laeuft, 8000), "every-frame sequence ends after its time");
                Assert.True(timer.btnBildfolgeStart.Enabled, "the window stays open for the next sequence");
                timer.Close();
                string[] frames = Names(every);
                // Saving every frame for the same time must produce more files than the timed run
                // did.
                Assert.True(frames.Length > atInterval, frames.Length + " frames");
                Assert.Equal("Bild_0001.jpg", frames[0]);
                Assert.False(form.Aufnahme);
                // Pumping after the end shows that no late frame is written.
                TestApp.Pump(500);
                Assert.Equal(frames.Length, Names(every).Length);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void AnEveryFrameBmpSequenceWithATimeLimitRunsAndATimedSequenceAfterItKeepsItsInterval()
        {
            var form = Start(out string folder);
            try
            {
                var timer = OpenSequenceWindow(form);
                // The dialog is used only to set the folder, prefix and a one-second time limit.
                // The window is then closed so the format and interval can be changed straight in
                // stackOptions.
                Configure(timer, folder, "Frame", 1, 0, 1, false);
                timer.Close();
                form.stackOptions.IsJpg = false;
                form.stackOptions.IsBmp = true;
                form.stackOptions.minutes = 0;
                form.stackOptions.seconds = 0;
                // The window is opened again after stackOptions was changed directly.
                timer = OpenSequenceWindow(form);
                timer.btnBildfolgeStart.PerformClick();
                Assert.True(WaitFor(() => !timer.aufzeichnung_laeuft, 8000), "every-frame sequence ends after its time");
                string[] frames = Names(folder);
                Assert.True(frames.Length > 1, frames.Length + " frames");
                Assert.Equal("Frame_0001.bmp", frames[0]);

                // a timed sequence in the same window: the first image comes after a second
                string timed = Path.Combine(folder, "timed");
                Directory.CreateDirectory(timed);
                // Configure leaves the format alone, so IsBmp stays set and this timed run also
                // writes .bmp files.
                Configure(timer, timed, "Takt", 1, 2, 0, false);
                timer.btnBildfolgeStart.PerformClick();
                // After half a second there is still no file, so the timed run waits its
                // one-second interval before the first image. It does not save at once, as
                // every-frame mode did.
                TestApp.Pump(500);
                Assert.Empty(Names(timed));
                Assert.True(WaitFor(() => timer.IsDisposed, 8000));
                Assert.Equal(new[] { "Takt_0001.bmp", "Takt_0002.bmp" }, Names(timed));
            }
            finally
            {
                form.Close();
            }
        }

        /// <summary>Opens the settings dialog, fills folder and prefix, runs the user's steps; an
        /// exception they throw is returned and closes the dialog.</summary>
        static Exception InSettings(ImageTimer timer, string folder, Action<saveBildfolgeOptions> steps)
        {
            // Assertions thrown inside the callback would occur within the dialog's modal loop.
            // They are caught, the dialog is closed so WhileDialog can return, and the exception
            // is handed back for the test to check.
            Exception error = null;
            TestApp.WhileDialog<saveBildfolgeOptions>(timer.btnEinstellungen.PerformClick, dlg =>
            {
                dlg.tbxOrdner.Text = folder;
                dlg.tbxDateisuffix.Text = "Zahl";
                try { steps(dlg); }
                catch (Exception e) { error = e; dlg.Close(); }
                return true;
            });
            return error;
        }

        /// <summary>
        /// Calls Control's protected OnKeyUp or OnKeyDown by reflection, as if that key event had
        /// reached the form.
        /// </summary>
        static void Key(Form f, string on, Keys key) =>
            typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { new KeyEventArgs(key) });

        [Fact]
        public void TheSequenceSettingsRefuseBadNumbersAndConfirmOnlyOnTheirOwnEnter()
        {
            var form = Start(out string folder);
            try
            {
                var timer = OpenSequenceWindow(form);
                var messages = new System.Collections.Generic.List<string>();
                bool open = false;
                Assert.Null(InSettings(timer, folder, dlg =>
                {
                    // pasted: a number too long and one that is no number
                    dlg.tbxEndeNumberOfFrames.Text = "99999999999";
                    // Each bad value makes OK show a message box instead of closing the dialog.
                    // AnswerMessageBox returns non-null only when a box appeared.
                    messages.Add(AnswerMessageBox(Field<Button>(dlg, "btnOK").PerformClick, DialogResult.OK));
                    dlg.tbxEndeNumberOfFrames.Text = "5";
                    dlg.tbxIntervallSekunden.Text = "2s";
                    messages.Add(AnswerMessageBox(Field<Button>(dlg, "btnOK").PerformClick, DialogResult.OK));
                    dlg.tbxIntervallSekunden.Text = "2";
                    // the release of an Enter pressed in a message box or the folder picker
                    Key(dlg, "OnKeyUp", Keys.Enter);
                    open = dlg.DialogResult == DialogResult.None;
                    Key(dlg, "OnKeyDown", Keys.Enter);
                }));
                Assert.All(messages, Assert.NotNull);
                Assert.True(open, "an Enter released here does not confirm");
                // The corrected values, 2 seconds and 5 frames, are what the confirmed dialog
                // saved.
                Assert.Equal(folder, form.stackOptions.Verzeichnis);
                Assert.Equal(2, form.stackOptions.seconds);
                Assert.Equal(5, form.stackOptions.numberOfFrames);
                timer.Close();
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void SequenceFileNamesCarryPrefixTimeStampAndCounterAsChosen()
        {
            // Each GetFileName call advances the counter: the first call gives P_0001.jpg, the
            // next P_0002.jpg.
            var o = new imageStack { Verzeichnis = "ordner", Praefix = "P" };
            Assert.Equal(Path.Combine("ordner", "P_0001.jpg"), o.GetFileName());
            Assert.Equal(Path.Combine("ordner", "P_0002.jpg"), o.GetFileName());

            // Setting idx to 1 makes the next name use 0001 again. Uhrzeit adds a time of three
            // two-digit groups, and Datum adds a four-digit year and two-digit groups in front of
            // it.
            o.idx = 1;
            o.Timestamp = true;
            o.Uhrzeit = true;
            Assert.Matches(@"^P_\d\d-\d\d-\d\d_0001\.jpg$", Path.GetFileName(o.GetFileName()));
            o.Datum = true;
            o.IsJpg = false;
            o.IsBmp = true;
            Assert.Matches(@"^P_\d{4}-\d\d-\d\d_\d\d-\d\d-\d\d_0002\.bmp$", Path.GetFileName(o.GetFileName()));
        }

        [Fact]
        public void TheVideoButtonRecordsTheLiveImageIntoAnAviUntilTheStopWindowEndsIt()
        {
            var form = Start(out string folder);
            try
            {
                ConfigureVideo(form, folder, "Film", false);
                Assert.True(form.usedVideoOptions.Direktaufnahme);
                Assert.Equal(folder, form.usedVideoOptions.Verzeichnis);

                // The camera's format and frame-rate selections are kept so the test can check
                // they are restored after recording.
                int format = form.cbxFormat.SelectedIndex, rate = form.cbxFramerate.SelectedIndex;
                int videoRate = form.cbxFramerate.Items.Count - 1;
                // ConfigureVideo chose the last frame rate. The camera must start on another rate
                // so the switch during recording can be seen.
                Assert.NotEqual(videoRate, rate);

                form.tsbtn_Videosequenz_speichern.PerformClick();
                var stopper = Application.OpenForms.OfType<ControlVideo>().Single();
                Assert.True(form.Aufnahme);
                // While recording, the camera runs at the video's frame rate.
                Assert.Equal(videoRate, form.cbxFramerate.SelectedIndex);
                TestApp.Pump(2000);
                Field<Button>(stopper, "btnStop").PerformClick();
                TestApp.Pump(300);

                Assert.True(stopper.IsDisposed);
                Assert.False(form.Aufnahme);
                Assert.True(form.icImagingControl1.LiveVideoRunning, "live video runs again");
                // After stopping, the camera's own format and frame rate return.
                Assert.Equal(format, form.cbxFormat.SelectedIndex);
                Assert.Equal(rate, form.cbxFramerate.SelectedIndex);
                // With the date off, the file name is just the prefix plus .avi.
                Assert.Equal(new[] { "Film.avi" }, Names(folder));
                int[] h = AviHeader(Path.Combine(folder, "Film.avi"));
                // Two seconds of recording must give at least two frames, and the frame size must
                // equal the camera image.
                Assert.True(h[0] >= 2, "frames: " + h[0]);
                Assert.Equal(form.icImagingControl1.ImageWidth, h[1]);
                Assert.Equal(form.icImagingControl1.ImageHeight, h[2]);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void TheDisplaysEntriesOpenTheSequenceAndRecordAVideoAfterAskingForTheFolder()
        {
            var form = Start(out string folder);
            try
            {
                var display = form.MeasureDisplay;
                display.tsbtnStack.PerformClick();
                TestApp.Pump(300);
                var timer = Application.OpenForms.OfType<ImageTimer>().Single();
                Assert.False(display.tsmiMessen.Enabled, "measuring is locked while the sequence window is open");
                timer.Close();
                TestApp.Pump(300);
                Assert.True(display.tsmiMessen.Enabled);

                // An empty Video.avi already exists, so the new recording must not overwrite it
                // and gets a suffixed name instead.
                File.WriteAllText(Path.Combine(folder, "Video.avi"), "");
                // no folder chosen yet: the video options come first, then the recording starts
                TestApp.WhileDialog<saveVideoOptions>(display.tsmiVideo.PerformClick, dlg =>
                {
                    dlg.tbxOrdner.Text = folder;
                    Field<ComboBox>(dlg, "cbxVideoFormat").SelectedIndex = 1;
                    Field<ComboBox>(dlg, "cbxVideoFramerate").SelectedIndex = 1;
                    dlg.cbxDirektSpeichern.Checked = true;
                    Field<Button>(dlg, "btnOK").PerformClick();
                    return true;
                });
                Assert.True(form.Aufnahme);
                Assert.NotNull(form.videoStopper);
                TestApp.Pump(1000);
                // Clicking the same entry a second time stops the recording and releases the stop
                // window.
                display.tsmiVideo.PerformClick();
                TestApp.Pump(300);

                Assert.Null(form.videoStopper);
                Assert.False(form.Aufnahme);
                // The existing file is kept, and the new recording is numbered _1.
                Assert.Equal(new[] { "Video.avi", "Video_1.avi" }, Names(folder));
                Assert.True(AviHeader(Path.Combine(folder, "Video_1.avi"))[0] > 0);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
