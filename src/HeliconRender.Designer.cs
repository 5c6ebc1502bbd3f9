namespace menu
{
    partial class HeliconRender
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
            this.lblMethod = new System.Windows.Forms.Label();
            this.cbMethod = new System.Windows.Forms.ComboBox();
            this.lblRadius = new System.Windows.Forms.Label();
            this.nudRadius = new System.Windows.Forms.NumericUpDown();
            this.lblGlaettung = new System.Windows.Forms.Label();
            this.nudGlaettung = new System.Windows.Forms.NumericUpDown();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnRender = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRadius)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlaettung)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(12, 15);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Text = Form1.textDeEn("Methode:", "Method:");
            // 
            // cbMethod
            // 
            this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod.Items.AddRange(new object[] { Form1.textDeEn("A (Gewichtung)", "A (weighting)"), Form1.textDeEn("B (Tiefenkarte)", "B (depth map)"), Form1.textDeEn("C (Pyramide)", "C (pyramid)") });
            this.cbMethod.Location = new System.Drawing.Point(120, 12);
            this.cbMethod.Name = "cbMethod";
            this.cbMethod.Size = new System.Drawing.Size(160, 21);
            this.cbMethod.SelectedIndexChanged += new System.EventHandler(this.cbMethod_SelectedIndexChanged);
            // 
            // lblRadius
            // 
            this.lblRadius.AutoSize = true;
            this.lblRadius.Location = new System.Drawing.Point(12, 44);
            this.lblRadius.Name = "lblRadius";
            this.lblRadius.Text = "Radius:";
            // 
            // nudRadius
            // 
            this.nudRadius.Location = new System.Drawing.Point(120, 42);
            this.nudRadius.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.nudRadius.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRadius.Name = "nudRadius";
            this.nudRadius.Size = new System.Drawing.Size(70, 20);
            this.nudRadius.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // lblGlaettung
            // 
            this.lblGlaettung.AutoSize = true;
            this.lblGlaettung.Location = new System.Drawing.Point(12, 72);
            this.lblGlaettung.Name = "lblGlaettung";
            this.lblGlaettung.Text = Form1.textDeEn("Glättung:", "Smoothing:");
            // 
            // nudGlaettung
            // 
            this.nudGlaettung.Location = new System.Drawing.Point(120, 70);
            this.nudGlaettung.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudGlaettung.Name = "nudGlaettung";
            this.nudGlaettung.Size = new System.Drawing.Size(70, 20);
            this.nudGlaettung.Value = new decimal(new int[] { 4, 0, 0, 0 });
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(12, 100);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(268, 18);
            this.lblStatus.Text = "";
            // 
            // btnRender
            // 
            this.btnRender.Location = new System.Drawing.Point(124, 124);
            this.btnRender.Name = "btnRender";
            this.btnRender.Size = new System.Drawing.Size(75, 25);
            this.btnRender.Text = Form1.textDeEn("Rendern", "Render");
            this.btnRender.UseVisualStyleBackColor = true;
            this.btnRender.Click += new System.EventHandler(this.btnRender_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(205, 124);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = Form1.textDeEn("Schließen", "Close");
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // HeliconRender
            // 
            this.AcceptButton = this.btnRender;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(292, 161);
            this.Controls.Add(this.lblMethod);
            this.Controls.Add(this.cbMethod);
            this.Controls.Add(this.lblRadius);
            this.Controls.Add(this.nudRadius);
            this.Controls.Add(this.lblGlaettung);
            this.Controls.Add(this.nudGlaettung);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnRender);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HeliconRender";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = Form1.textDeEn("Rendereinstellungen", "Render settings");
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.HeliconRender_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.nudRadius)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGlaettung)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.ComboBox cbMethod;
        private System.Windows.Forms.Label lblRadius;
        private System.Windows.Forms.NumericUpDown nudRadius;
        private System.Windows.Forms.Label lblGlaettung;
        private System.Windows.Forms.NumericUpDown nudGlaettung;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnRender;
        private System.Windows.Forms.Button btnClose;
    }
}
