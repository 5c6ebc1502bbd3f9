using System;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Small window shown while a video is recorded: it shows the running time and stops the
    /// recording with its button (as the video button of the tool bar does).
    /// </summary>
    public partial class ControlVideo : Form
    {
        private Form1 MainWnd;
        private DateTime started;
        private bool stopping;

        public ControlVideo(Form1 mainWnd)
        {
            this.InitializeComponent();
            if (mli_files.Distance.isEnglish)
            {
                this.lblAufnahme.Text = "● Recording video";
                this.btnStop.Text = "Stop";
            }
            this.MainWnd = mainWnd;
            this.started = DateTime.Now;
            this.stopping = false;
            this.showTime();
        }

        private void ControlVideo_Shown(object sender, EventArgs e)
        {
            // The start is taken again when the window appears, so the clock counts from the
            // moment it is visible.
            this.started = DateTime.Now;
            this.showTime();
            this.timerClock.Enabled = true;
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            this.showTime();
        }

        private void showTime()
        {
            TimeSpan t = DateTime.Now - this.started;
            // The hours come from TotalHours so they keep counting past a day: 25 hours and 3
            // minutes show as 25:03:00, not 01:03:00.
            this.lblZeit.Text = string.Format("{0:00}:{1:00}:{2:00}", (int)t.TotalHours, t.Minutes, t.Seconds);
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.stopRecording();
            this.Close();
        }

        /// <summary>
        /// Ends a running recording through the tool bar's video button.
        /// </summary>
        private void stopRecording()
        {
            // The flag makes stopping happen once, so the FormClosing that follows the Stop button
            // does not click the tool bar button a second time.
            if (this.stopping || this.MainWnd == null)
            {
                return;
            }
            this.stopping = true;
            if (this.MainWnd.Aufnahme)
            {
                this.MainWnd.tsbtn_Videosequenz_speichern.PerformClick();
            }
        }

        private void ControlVideo_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timerClock.Enabled = false;
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.stopRecording();
            }
        }

        private void ControlVideo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared only if the main window still refers to this window, so a newer one
            // registered meanwhile stays.
            if (this.MainWnd != null && this.MainWnd.videoStopper == this)
            {
                this.MainWnd.videoStopper = null;
            }
        }
    }
}
