namespace menu
{
    partial class Gamma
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
            this.lblGammaText = new System.Windows.Forms.Label();
            this.lblWert = new System.Windows.Forms.Label();
            this.tbrGammaDiag = new System.Windows.Forms.TrackBar();
            this.btn045 = new System.Windows.Forms.Button();
            this.btn100 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbrGammaDiag)).BeginInit();
            this.SuspendLayout();
            // 
            // lblGammaText
            // 
            this.lblGammaText.AutoSize = true;
            this.lblGammaText.Location = new System.Drawing.Point(12, 12);
            this.lblGammaText.Name = "lblGammaText";
            this.lblGammaText.Text = "Gamma:";
            // 
            // lblWert
            // 
            this.lblWert.AutoSize = true;
            this.lblWert.Location = new System.Drawing.Point(70, 12);
            this.lblWert.Name = "lblWert";
            this.lblWert.Text = "1.00";
            // 
            // tbrGammaDiag
            // 
            this.tbrGammaDiag.LargeChange = 6;
            this.tbrGammaDiag.Location = new System.Drawing.Point(12, 34);
            this.tbrGammaDiag.Maximum = 125;
            this.tbrGammaDiag.Minimum = 25;
            this.tbrGammaDiag.Name = "tbrGammaDiag";
            this.tbrGammaDiag.Size = new System.Drawing.Size(260, 45);
            this.tbrGammaDiag.TickFrequency = 10;
            this.tbrGammaDiag.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.tbrGammaDiag.Value = 100;
            this.tbrGammaDiag.Scroll += new System.EventHandler(this.tbrGammaDiag_Scroll);
            // 
            // btn045
            // 
            this.btn045.Location = new System.Drawing.Point(12, 88);
            this.btn045.Name = "btn045";
            this.btn045.Size = new System.Drawing.Size(60, 25);
            this.btn045.Text = Form1.textDeEn("0,45", "0.45");
            this.btn045.UseVisualStyleBackColor = true;
            this.btn045.Click += new System.EventHandler(this.btn045_Click);
            // 
            // btn100
            // 
            this.btn100.Location = new System.Drawing.Point(78, 88);
            this.btn100.Name = "btn100";
            this.btn100.Size = new System.Drawing.Size(60, 25);
            this.btn100.Text = Form1.textDeEn("1,0", "1.0");
            this.btn100.UseVisualStyleBackColor = true;
            this.btn100.Click += new System.EventHandler(this.btn100_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClose.Location = new System.Drawing.Point(197, 88);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = Form1.textDeEn("Schließen", "Close");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Gamma
            // 
            this.AcceptButton = this.btnClose;
            this.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(284, 125);
            this.Controls.Add(this.lblGammaText);
            this.Controls.Add(this.lblWert);
            this.Controls.Add(this.tbrGammaDiag);
            this.Controls.Add(this.btn045);
            this.Controls.Add(this.btn100);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Gamma";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gamma";
            ((System.ComponentModel.ISupportInitialize)(this.tbrGammaDiag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblGammaText;
        private System.Windows.Forms.Label lblWert;
        private System.Windows.Forms.TrackBar tbrGammaDiag;
        private System.Windows.Forms.Button btn045;
        private System.Windows.Forms.Button btn100;
        private System.Windows.Forms.Button btnClose;
    }
}
