namespace menu
{
    partial class Dynamic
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
            this.lblDegree = new System.Windows.Forms.Label();
            this.lblDegreeValue = new System.Windows.Forms.Label();
            this.tbrDegree = new System.Windows.Forms.TrackBar();
            this.lblClipping = new System.Windows.Forms.Label();
            this.lblClippingValue = new System.Windows.Forms.Label();
            this.tbrClipping = new System.Windows.Forms.TrackBar();
            this.btnStandard = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbrDegree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrClipping)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDegree
            // 
            this.lblDegree.AutoSize = true;
            this.lblDegree.Location = new System.Drawing.Point(12, 12);
            this.lblDegree.Name = "lblDegree";
            this.lblDegree.Text = Form1.textDeEn("Aufhellung dunkler Bereiche:", "Brightening of dark areas:");
            // 
            // lblDegreeValue
            // 
            this.lblDegreeValue.AutoSize = true;
            this.lblDegreeValue.Location = new System.Drawing.Point(240, 12);
            this.lblDegreeValue.Name = "lblDegreeValue";
            this.lblDegreeValue.Text = "55 %";
            // 
            // tbrDegree
            // 
            this.tbrDegree.LargeChange = 10;
            this.tbrDegree.Location = new System.Drawing.Point(12, 32);
            this.tbrDegree.Maximum = 100;
            this.tbrDegree.Name = "tbrDegree";
            this.tbrDegree.Size = new System.Drawing.Size(280, 45);
            this.tbrDegree.TickFrequency = 10;
            this.tbrDegree.Value = 55;
            this.tbrDegree.ValueChanged += new System.EventHandler(this.tbr_ValueChanged);
            // 
            // lblClipping
            // 
            this.lblClipping.AutoSize = true;
            this.lblClipping.Location = new System.Drawing.Point(12, 84);
            this.lblClipping.Name = "lblClipping";
            this.lblClipping.Text = Form1.textDeEn("Begrenzung (Helligkeit 0-255):", "Limit (brightness 0-255):");
            // 
            // lblClippingValue
            // 
            this.lblClippingValue.AutoSize = true;
            this.lblClippingValue.Location = new System.Drawing.Point(240, 84);
            this.lblClippingValue.Name = "lblClippingValue";
            this.lblClippingValue.Text = "240";
            // 
            // tbrClipping
            // 
            this.tbrClipping.LargeChange = 16;
            this.tbrClipping.Location = new System.Drawing.Point(12, 104);
            this.tbrClipping.Maximum = 255;
            this.tbrClipping.Minimum = 64;
            this.tbrClipping.Name = "tbrClipping";
            this.tbrClipping.Size = new System.Drawing.Size(280, 45);
            this.tbrClipping.TickFrequency = 16;
            this.tbrClipping.Value = 240;
            this.tbrClipping.ValueChanged += new System.EventHandler(this.tbr_ValueChanged);
            // 
            // btnStandard
            // 
            this.btnStandard.Location = new System.Drawing.Point(12, 160);
            this.btnStandard.Name = "btnStandard";
            this.btnStandard.Size = new System.Drawing.Size(75, 25);
            this.btnStandard.Text = Form1.textDeEn("Standard", "Default");
            this.btnStandard.UseVisualStyleBackColor = true;
            this.btnStandard.Click += new System.EventHandler(this.btnStandard_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(136, 160);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(217, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = Form1.textDeEn("Abbrechen", "Cancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // Dynamic
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(304, 197);
            this.Controls.Add(this.lblDegree);
            this.Controls.Add(this.lblDegreeValue);
            this.Controls.Add(this.tbrDegree);
            this.Controls.Add(this.lblClipping);
            this.Controls.Add(this.lblClippingValue);
            this.Controls.Add(this.tbrClipping);
            this.Controls.Add(this.btnStandard);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dynamic";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dynamic Enhancer";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dynamic_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.tbrDegree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrClipping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDegree;
        private System.Windows.Forms.Label lblDegreeValue;
        internal System.Windows.Forms.TrackBar tbrDegree;
        private System.Windows.Forms.Label lblClipping;
        private System.Windows.Forms.Label lblClippingValue;
        private System.Windows.Forms.TrackBar tbrClipping;
        private System.Windows.Forms.Button btnStandard;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
    }
}
