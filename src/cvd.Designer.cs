namespace menu
{
    partial class cvd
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
            this.lblKombination = new System.Windows.Forms.Label();
            this.lblRot = new System.Windows.Forms.Label();
            this.nudRot = new System.Windows.Forms.NumericUpDown();
            this.lblBlau = new System.Windows.Forms.Label();
            this.nudBlau = new System.Windows.Forms.NumericUpDown();
            this.lblHoriz = new System.Windows.Forms.Label();
            this.nudHoriz = new System.Windows.Forms.NumericUpDown();
            this.lblVert = new System.Windows.Forms.Label();
            this.nudVert = new System.Windows.Forms.NumericUpDown();
            this.cbxSaveWithCVDCorr = new System.Windows.Forms.CheckBox();
            this.cbxOhneRahmen = new System.Windows.Forms.CheckBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlau)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoriz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVert)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKombination
            // 
            this.lblKombination.Location = new System.Drawing.Point(12, 9);
            this.lblKombination.Name = "lblKombination";
            this.lblKombination.Size = new System.Drawing.Size(300, 30);
            this.lblKombination.Text = "";
            // 
            // lblRot
            // 
            this.lblRot.AutoSize = true;
            this.lblRot.Location = new System.Drawing.Point(12, 48);
            this.lblRot.Name = "lblRot";
            this.lblRot.Text = Form1.textDeEn("Rotkanal (Skalierung):", "Red channel (scaling):");
            // 
            // nudRot
            // 
            this.nudRot.DecimalPlaces = 4;
            this.nudRot.Increment = new decimal(new int[] { 5, 0, 0, 262144 });
            this.nudRot.Location = new System.Drawing.Point(212, 46);
            this.nudRot.Maximum = new decimal(new int[] { 105, 0, 0, 131072 });
            this.nudRot.Minimum = new decimal(new int[] { 95, 0, 0, 131072 });
            this.nudRot.Name = "nudRot";
            this.nudRot.Size = new System.Drawing.Size(100, 20);
            this.nudRot.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRot.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lblBlau
            // 
            this.lblBlau.AutoSize = true;
            this.lblBlau.Location = new System.Drawing.Point(12, 76);
            this.lblBlau.Name = "lblBlau";
            this.lblBlau.Text = Form1.textDeEn("Blaukanal (Skalierung):", "Blue channel (scaling):");
            // 
            // nudBlau
            // 
            this.nudBlau.DecimalPlaces = 4;
            this.nudBlau.Increment = new decimal(new int[] { 5, 0, 0, 262144 });
            this.nudBlau.Location = new System.Drawing.Point(212, 74);
            this.nudBlau.Maximum = new decimal(new int[] { 105, 0, 0, 131072 });
            this.nudBlau.Minimum = new decimal(new int[] { 95, 0, 0, 131072 });
            this.nudBlau.Name = "nudBlau";
            this.nudBlau.Size = new System.Drawing.Size(100, 20);
            this.nudBlau.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBlau.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lblHoriz
            // 
            this.lblHoriz.AutoSize = true;
            this.lblHoriz.Location = new System.Drawing.Point(12, 104);
            this.lblHoriz.Name = "lblHoriz";
            this.lblHoriz.Text = Form1.textDeEn("Horizontale Verschiebung (Pixel):", "Horizontal shift (pixels):");
            // 
            // nudHoriz
            // 
            this.nudHoriz.Location = new System.Drawing.Point(212, 102);
            this.nudHoriz.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudHoriz.Minimum = new decimal(new int[] { 50, 0, 0, -2147483648 });
            this.nudHoriz.Name = "nudHoriz";
            this.nudHoriz.Size = new System.Drawing.Size(100, 20);
            this.nudHoriz.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // lblVert
            // 
            this.lblVert.AutoSize = true;
            this.lblVert.Location = new System.Drawing.Point(12, 132);
            this.lblVert.Name = "lblVert";
            this.lblVert.Text = Form1.textDeEn("Vertikale Verschiebung (Pixel):", "Vertical shift (pixels):");
            // 
            // nudVert
            // 
            this.nudVert.Location = new System.Drawing.Point(212, 130);
            this.nudVert.Maximum = new decimal(new int[] { 50, 0, 0, 0 });
            this.nudVert.Minimum = new decimal(new int[] { 50, 0, 0, -2147483648 });
            this.nudVert.Name = "nudVert";
            this.nudVert.Size = new System.Drawing.Size(100, 20);
            this.nudVert.ValueChanged += new System.EventHandler(this.nud_ValueChanged);
            // 
            // cbxSaveWithCVDCorr
            // 
            this.cbxSaveWithCVDCorr.AutoSize = true;
            this.cbxSaveWithCVDCorr.Checked = true;
            this.cbxSaveWithCVDCorr.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxSaveWithCVDCorr.Location = new System.Drawing.Point(12, 162);
            this.cbxSaveWithCVDCorr.Name = "cbxSaveWithCVDCorr";
            this.cbxSaveWithCVDCorr.Text = Form1.textDeEn("Bilder mit Korrektur speichern", "Save images with the correction");
            this.cbxSaveWithCVDCorr.CheckedChanged += new System.EventHandler(this.cbxSaveWithCVDCorr_CheckedChanged);
            // 
            // cbxOhneRahmen
            // 
            this.cbxOhneRahmen.AutoSize = true;
            this.cbxOhneRahmen.Location = new System.Drawing.Point(30, 184);
            this.cbxOhneRahmen.Name = "cbxOhneRahmen";
            this.cbxOhneRahmen.Text = Form1.textDeEn("ohne grauen Rand speichern", "Save without the grey border");
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(12, 216);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 25);
            this.btnReset.Text = Form1.textDeEn("Zurücksetzen", "Reset");
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(156, 216);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(237, 216);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = Form1.textDeEn("Abbrechen", "Cancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cvd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(324, 253);
            this.Controls.Add(this.lblKombination);
            this.Controls.Add(this.lblRot);
            this.Controls.Add(this.nudRot);
            this.Controls.Add(this.lblBlau);
            this.Controls.Add(this.nudBlau);
            this.Controls.Add(this.lblHoriz);
            this.Controls.Add(this.nudHoriz);
            this.Controls.Add(this.lblVert);
            this.Controls.Add(this.nudVert);
            this.Controls.Add(this.cbxSaveWithCVDCorr);
            this.Controls.Add(this.cbxOhneRahmen);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "cvd";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Form1.textDeEn("Farbsaumkompensation", "Colour fringe compensation");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.cvd_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudRot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoriz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudVert)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblKombination;
        private System.Windows.Forms.Label lblRot;
        internal System.Windows.Forms.NumericUpDown nudRot;
        private System.Windows.Forms.Label lblBlau;
        internal System.Windows.Forms.NumericUpDown nudBlau;
        private System.Windows.Forms.Label lblHoriz;
        internal System.Windows.Forms.NumericUpDown nudHoriz;
        private System.Windows.Forms.Label lblVert;
        internal System.Windows.Forms.NumericUpDown nudVert;
        internal System.Windows.Forms.CheckBox cbxSaveWithCVDCorr;
        internal System.Windows.Forms.CheckBox cbxOhneRahmen;
        private System.Windows.Forms.Button btnReset;
        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
