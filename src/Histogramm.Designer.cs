namespace menu
{
    partial class Histogramm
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
            this.pnlHistogram = new System.Windows.Forms.Panel();
            this.cbxRot = new System.Windows.Forms.CheckBox();
            this.cbxGruen = new System.Windows.Forms.CheckBox();
            this.cbxBlau = new System.Windows.Forms.CheckBox();
            this.cbxHelligkeit = new System.Windows.Forms.CheckBox();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // pnlHistogram
            // 
            this.pnlHistogram.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlHistogram.BackColor = System.Drawing.Color.Black;
            this.pnlHistogram.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlHistogram.Location = new System.Drawing.Point(8, 8);
            this.pnlHistogram.Name = "pnlHistogram";
            this.pnlHistogram.Size = new System.Drawing.Size(368, 190);
            this.pnlHistogram.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlHistogram_Paint);
            this.pnlHistogram.Resize += new System.EventHandler(this.pnlHistogram_Resize);
            // 
            // cbxRot
            // 
            this.cbxRot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxRot.AutoSize = true;
            this.cbxRot.Checked = true;
            this.cbxRot.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxRot.ForeColor = System.Drawing.Color.DarkRed;
            this.cbxRot.Location = new System.Drawing.Point(8, 206);
            this.cbxRot.Name = "cbxRot";
            this.cbxRot.Text = Form1.textDeEn("Rot", "Red");
            this.cbxRot.CheckedChanged += new System.EventHandler(this.cbx_CheckedChanged);
            // 
            // cbxGruen
            // 
            this.cbxGruen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxGruen.AutoSize = true;
            this.cbxGruen.Checked = true;
            this.cbxGruen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxGruen.ForeColor = System.Drawing.Color.DarkGreen;
            this.cbxGruen.Location = new System.Drawing.Point(70, 206);
            this.cbxGruen.Name = "cbxGruen";
            this.cbxGruen.Text = Form1.textDeEn("Grün", "Green");
            this.cbxGruen.CheckedChanged += new System.EventHandler(this.cbx_CheckedChanged);
            // 
            // cbxBlau
            // 
            this.cbxBlau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxBlau.AutoSize = true;
            this.cbxBlau.Checked = true;
            this.cbxBlau.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxBlau.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbxBlau.Location = new System.Drawing.Point(138, 206);
            this.cbxBlau.Name = "cbxBlau";
            this.cbxBlau.Text = Form1.textDeEn("Blau", "Blue");
            this.cbxBlau.CheckedChanged += new System.EventHandler(this.cbx_CheckedChanged);
            // 
            // cbxHelligkeit
            // 
            this.cbxHelligkeit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxHelligkeit.AutoSize = true;
            this.cbxHelligkeit.Location = new System.Drawing.Point(204, 206);
            this.cbxHelligkeit.Name = "cbxHelligkeit";
            this.cbxHelligkeit.Text = Form1.textDeEn("Helligkeit", "Brightness");
            this.cbxHelligkeit.CheckedChanged += new System.EventHandler(this.cbx_CheckedChanged);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Interval = 500;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // Histogramm
            // 
            this.ClientSize = new System.Drawing.Size(384, 234);
            this.Controls.Add(this.pnlHistogram);
            this.Controls.Add(this.cbxRot);
            this.Controls.Add(this.cbxGruen);
            this.Controls.Add(this.cbxBlau);
            this.Controls.Add(this.cbxHelligkeit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(260, 180);
            this.Name = "Histogramm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Form1.textDeEn("Histogramm", "Histogram");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Histogramm_FormClosed);
            this.Shown += new System.EventHandler(this.Histogramm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel pnlHistogram;
        private System.Windows.Forms.CheckBox cbxRot;
        private System.Windows.Forms.CheckBox cbxGruen;
        private System.Windows.Forms.CheckBox cbxBlau;
        private System.Windows.Forms.CheckBox cbxHelligkeit;
        private System.Windows.Forms.Timer timerRefresh;
    }
}
