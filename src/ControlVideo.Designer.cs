namespace menu
{
    partial class ControlVideo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAufnahme = new System.Windows.Forms.Label();
            this.lblZeit = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.timerClock = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblAufnahme
            // 
            this.lblAufnahme.AutoSize = true;
            this.lblAufnahme.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAufnahme.ForeColor = System.Drawing.Color.DarkRed;
            this.lblAufnahme.Location = new System.Drawing.Point(12, 12);
            this.lblAufnahme.Name = "lblAufnahme";
            this.lblAufnahme.Text = "● Videoaufnahme läuft";
            // 
            // lblZeit
            // 
            this.lblZeit.AutoSize = true;
            this.lblZeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.lblZeit.Location = new System.Drawing.Point(12, 38);
            this.lblZeit.Name = "lblZeit";
            this.lblZeit.Text = "00:00:00";
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = global::menu.Properties.Resources.stopper;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnStop.Location = new System.Drawing.Point(196, 14);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(80, 46);
            this.btnStop.Text = "Stopp";
            this.btnStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // timerClock
            // 
            this.timerClock.Interval = 1000;
            this.timerClock.Tick += new System.EventHandler(this.timerClock_Tick);
            // 
            // ControlVideo
            // 
            this.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.ClientSize = new System.Drawing.Size(290, 74);
            this.Controls.Add(this.lblAufnahme);
            this.Controls.Add(this.lblZeit);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ControlVideo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Video";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ControlVideo_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ControlVideo_FormClosed);
            this.Shown += new System.EventHandler(this.ControlVideo_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAufnahme;
        private System.Windows.Forms.Label lblZeit;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Timer timerClock;
    }
}
