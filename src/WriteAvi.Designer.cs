namespace menu
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using TIS.Imaging;

    public class WriteAvi : Form
    {
        ICImagingControl ICControl = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cboVideoCodec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.Button btnStartCapture;
        private System.Windows.Forms.Button btnCodecProperties;
        private System.Windows.Forms.Button btnBrowse;

        public WriteAvi(ICImagingControl IC)
        {
            InitializeComponent();
            this.ICControl = IC;
        }

        private void WriteAvi_Load(object sender, System.EventArgs e)
        {
            foreach (TIS.Imaging.AviCompressor compressor in this.ICControl.AviCompressors)
            {
                this.cboVideoCodec.Items.Add(compressor);
            }
            this.cboVideoCodec.SelectedIndex = 0;
        }

        private void cboVideoCodec_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Check if a property page is available and enable/disable the button
            // accordingly
            AviCompressor compressor = (AviCompressor)cboVideoCodec.SelectedItem;
            if (compressor.PropertyPageAvailable)
            {
                this.btnCodecProperties.Enabled = true;
            }
            else
            {
                this.btnCodecProperties.Enabled = false;
            }
        }

        private void btnCodecProperties_Click(object sender, EventArgs e)
        {
            // Show the codecs property page of available
            AviCompressor compressor = (AviCompressor)cboVideoCodec.SelectedItem;
            compressor.ShowPropertyPage();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog browse = new SaveFileDialog();
            browse.Filter = "avi files (*.avi)|*.avi";
            browse.RestoreDirectory = true;

            if (browse.ShowDialog() == DialogResult.OK)
            {
                this.txtFilename.Text = browse.FileName;
            }
        }

        private void btnStartCapture_Click(object sender, EventArgs e)
        {
            // Check that a filename was specified
            if (this.txtFilename.Text == "")
            {
                MessageBox.Show("Please select a filename first.");
                return;
            }

            // Tell the ICImagingControl what to capture and where to save it
            ICControl.AviStartCapture(this.txtFilename.Text, cboVideoCodec.SelectedItem.ToString());

            // Close the write avi window
            this.DialogResult = DialogResult.OK;
        }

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
            this.cboVideoCodec = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.btnStartCapture = new System.Windows.Forms.Button();
            this.btnCodecProperties = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            //
            // cboVideoCodec
            //
            this.cboVideoCodec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboVideoCodec.FormattingEnabled = true;
            this.cboVideoCodec.Location = new System.Drawing.Point(120, 20);
            this.cboVideoCodec.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cboVideoCodec.Name = "cboVideoCodec";
            this.cboVideoCodec.Size = new System.Drawing.Size(327, 24);
            this.cboVideoCodec.TabIndex = 0;
            this.cboVideoCodec.SelectedIndexChanged += new System.EventHandler(this.cboVideoCodec_SelectedIndexChanged);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "Codecauswahl:";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 58);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "AVI Dateiname:";
            //
            // txtFilename
            //
            this.txtFilename.Location = new System.Drawing.Point(120, 57);
            this.txtFilename.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(327, 22);
            this.txtFilename.TabIndex = 3;
            //
            // btnStartCapture
            //
            this.btnStartCapture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStartCapture.Location = new System.Drawing.Point(267, 101);
            this.btnStartCapture.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnStartCapture.Name = "btnStartCapture";
            this.btnStartCapture.Size = new System.Drawing.Size(153, 28);
            this.btnStartCapture.TabIndex = 4;
            this.btnStartCapture.Text = "Aufnahme starten";
            this.btnStartCapture.UseVisualStyleBackColor = true;
            this.btnStartCapture.Click += new System.EventHandler(this.btnStartCapture_Click);
            //
            // btnCodecProperties
            //
            this.btnCodecProperties.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCodecProperties.Location = new System.Drawing.Point(469, 18);
            this.btnCodecProperties.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCodecProperties.Name = "btnCodecProperties";
            this.btnCodecProperties.Size = new System.Drawing.Size(153, 28);
            this.btnCodecProperties.TabIndex = 5;
            this.btnCodecProperties.Text = "Codec-Einstellungen";
            this.btnCodecProperties.UseVisualStyleBackColor = true;
            this.btnCodecProperties.Click += new System.EventHandler(this.btnCodecProperties_Click);
            //
            // btnBrowse
            //
            this.btnBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBrowse.Location = new System.Drawing.Point(469, 53);
            this.btnBrowse.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(153, 28);
            this.btnBrowse.TabIndex = 6;
            this.btnBrowse.Text = "Verzeichnisauswahl";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            //
            // WriteAvi
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(647, 142);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnCodecProperties);
            this.Controls.Add(this.btnStartCapture);
            this.Controls.Add(this.txtFilename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboVideoCodec);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MinimizeBox = false;
            this.Name = "WriteAvi";
            this.Text = "Videoaufzeichnung";
            this.Load += new System.EventHandler(this.WriteAvi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
