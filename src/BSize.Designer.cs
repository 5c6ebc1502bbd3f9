namespace menu
{
    partial class BSize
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
            this.lblSize = new System.Windows.Forms.Label();
            this.tbrSize = new System.Windows.Forms.TrackBar();
            this.nudSize = new System.Windows.Forms.NumericUpDown();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.btnPreview = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.tbrSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).BeginInit();
            this.pnlPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(12, 15);
            this.lblSize.Name = "lblSize";
            this.lblSize.Text = "Größe der Schaltflächen (Pixel):";
            // 
            // tbrSize
            // 
            this.tbrSize.Location = new System.Drawing.Point(12, 40);
            this.tbrSize.Maximum = 120;
            this.tbrSize.Minimum = 24;
            this.tbrSize.Name = "tbrSize";
            this.tbrSize.Size = new System.Drawing.Size(220, 45);
            this.tbrSize.TickFrequency = 8;
            this.tbrSize.Value = 60;
            this.tbrSize.Scroll += new System.EventHandler(this.tbrSize_Scroll);
            // 
            // nudSize
            // 
            this.nudSize.Location = new System.Drawing.Point(240, 42);
            this.nudSize.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.nudSize.Minimum = new decimal(new int[] { 24, 0, 0, 0 });
            this.nudSize.Name = "nudSize";
            this.nudSize.Size = new System.Drawing.Size(60, 20);
            this.nudSize.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.nudSize.ValueChanged += new System.EventHandler(this.nudSize_ValueChanged);
            // 
            // pnlPreview
            // 
            this.pnlPreview.BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
            this.pnlPreview.Controls.Add(this.btnPreview);
            this.pnlPreview.Location = new System.Drawing.Point(12, 90);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(288, 130);
            // 
            // btnPreview
            // 
            this.btnPreview.BackgroundImage = global::menu.Properties.Resources.Exp;
            this.btnPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPreview.Location = new System.Drawing.Point(114, 35);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(60, 60);
            this.btnPreview.TabStop = false;
            this.btnPreview.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(144, 232);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(225, 232);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // BSize
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 269);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.tbrSize);
            this.Controls.Add(this.nudSize);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BSize";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schaltflächengröße";
            ((System.ComponentModel.ISupportInitialize)(this.tbrSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSize)).EndInit();
            this.pnlPreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.TrackBar tbrSize;
        private System.Windows.Forms.NumericUpDown nudSize;
        private System.Windows.Forms.Panel pnlPreview;
        private System.Windows.Forms.Button btnPreview;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
