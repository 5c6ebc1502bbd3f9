namespace menu
{
    partial class helicon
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
            this.cbxAktiv = new System.Windows.Forms.CheckBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.txtDir = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.cbxHidden = new System.Windows.Forms.CheckBox();
            this.grpRender = new System.Windows.Forms.GroupBox();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cbMethod = new System.Windows.Forms.ComboBox();
            this.lblRadius = new System.Windows.Forms.Label();
            this.nudRadius = new System.Windows.Forms.NumericUpDown();
            this.lblGlaettung = new System.Windows.Forms.Label();
            this.nudGlaettung = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpRender.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlaettung)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxAktiv
            // 
            this.cbxAktiv.AutoSize = true;
            this.cbxAktiv.Location = new System.Drawing.Point(12, 12);
            this.cbxAktiv.Name = "cbxAktiv";
            this.cbxAktiv.Text = Form1.textDeEn("Bilderstapel mit dem Stapelprogramm verrechnen", "Combine image stacks with the stacking program");
            this.cbxAktiv.CheckedChanged += new System.EventHandler(this.cbxAktiv_CheckedChanged);
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(12, 40);
            this.lblDir.Name = "lblDir";
            this.lblDir.Text = Form1.textDeEn("Programm:", "Program:");
            // 
            // txtDir
            // 
            this.txtDir.Location = new System.Drawing.Point(12, 58);
            this.txtDir.Name = "txtDir";
            this.txtDir.Size = new System.Drawing.Size(290, 20);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(308, 56);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // cbxHidden
            // 
            this.cbxHidden.AutoSize = true;
            this.cbxHidden.Location = new System.Drawing.Point(12, 88);
            this.cbxHidden.Name = "cbxHidden";
            this.cbxHidden.Text = Form1.textDeEn("im Hintergrund rechnen und das Ergebnis anzeigen", "Compute in the background and show the result");
            this.cbxHidden.CheckedChanged += new System.EventHandler(this.cbxHidden_CheckedChanged);
            // 
            // grpRender
            // 
            this.grpRender.Controls.Add(this.lblMethod);
            this.grpRender.Controls.Add(this.cbMethod);
            this.grpRender.Controls.Add(this.lblRadius);
            this.grpRender.Controls.Add(this.nudRadius);
            this.grpRender.Controls.Add(this.lblGlaettung);
            this.grpRender.Controls.Add(this.nudGlaettung);
            this.grpRender.Location = new System.Drawing.Point(12, 114);
            this.grpRender.Name = "grpRender";
            this.grpRender.Size = new System.Drawing.Size(326, 110);
            this.grpRender.TabStop = false;
            this.grpRender.Text = Form1.textDeEn("Rendereinstellungen", "Render settings");
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(10, 24);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Text = Form1.textDeEn("Methode:", "Method:");
            // 
            // cbMethod
            // 
            this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod.Items.AddRange(new object[] { Form1.textDeEn("A (Gewichtung)", "A (weighting)"), Form1.textDeEn("B (Tiefenkarte)", "B (depth map)"), Form1.textDeEn("C (Pyramide)", "C (pyramid)") });
            this.cbMethod.Location = new System.Drawing.Point(150, 21);
            this.cbMethod.Name = "cbMethod";
            this.cbMethod.Size = new System.Drawing.Size(160, 21);
            this.cbMethod.SelectedIndexChanged += new System.EventHandler(this.cbMethod_SelectedIndexChanged);
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new System.Drawing.Point(10, 53);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Text = "Radius:";
            // 
            // nudRadius
            // 
            this.nudRadius.Location = new System.Drawing.Point(150, 51);
            this.nudRadius.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.nudRadius.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRadius.Name = "nudRadius";
            this.nudRadius.Size = new System.Drawing.Size(70, 20);
            this.nudRadius.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lblGlaettung
            // 
            this.lblGlaettung.AutoSize = true;
            this.lblGlaettung.Location = new System.Drawing.Point(10, 81);
            this.lblGlaettung.Name = "lblGlaettung";
            this.lblGlaettung.Text = Form1.textDeEn("Glättung:", "Smoothing:");
            // 
            // nudGlaettung
            // 
            this.nudGlaettung.Location = new System.Drawing.Point(150, 79);
            this.nudGlaettung.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudGlaettung.Name = "nudGlaettung";
            this.nudGlaettung.Size = new System.Drawing.Size(70, 20);
            this.nudGlaettung.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(182, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(263, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.Text = Form1.textDeEn("Abbrechen", "Cancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // helicon
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(350, 273);
            this.Controls.Add(this.cbxAktiv);
            this.Controls.Add(this.lblDir);
            this.Controls.Add(this.txtDir);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.cbxHidden);
            this.Controls.Add(this.grpRender);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "helicon";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Form1.textDeEn("Fokusstapelung", "Focus stacking");
            this.grpRender.ResumeLayout(false);
            this.grpRender.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlaettung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox cbxAktiv;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.TextBox txtDir;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox cbxHidden;
        private System.Windows.Forms.GroupBox grpRender;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.ComboBox cbMethod;
        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.NumericUpDown nudRadius;
        private System.Windows.Forms.Label lblGlaettung;
        private System.Windows.Forms.NumericUpDown nudGlaettung;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
