/*
 * Two spin boxes give the adapter magnification and the eyepiece field number; OK copies their
 * values into the public fields, which the caller reads after the modal dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Abfrage fuer die Sehfeld-Anzeige im Formatdialog (res_Form): Vergroesserung des
    /// Kameraadapters (myAdp, z. B. 0,5) und Sehfeldzahl des Okulars; myFOV ist sie in
    /// Mikrometern (Sehfeldzahl 20 mm ergibt 20000).
    /// </summary>
    public class fov_cfg : Form
    {
        public double myAdp;
        public int myFOV;

        private Label lblAdp;
        private NumericUpDown nudAdp;
        private Label lblFOV;
        private NumericUpDown nudFOV;
        private Button btnOK;
        private Button btnAbbrechen;

        public fov_cfg()
        {
            InitializeComponent();
            // The fields get the spin-box defaults (0.5 and 20000) here, so a cancelled dialog
            // still yields those values.
            myAdp = (double)nudAdp.Value;
            myFOV = (int)(nudFOV.Value * 1000);
        }

        private void InitializeComponent()
        {
            lblAdp = new Label();
            nudAdp = new NumericUpDown();
            lblFOV = new Label();
            nudFOV = new NumericUpDown();
            btnOK = new Button();
            btnAbbrechen = new Button();
            ((System.ComponentModel.ISupportInitialize)nudAdp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)nudFOV).BeginInit();
            SuspendLayout();

            lblAdp.AutoSize = true;
            lblAdp.Location = new Point(12, 16);
            lblAdp.Name = "lblAdp";
            lblAdp.Text = Form1.textDeEn("Vergrößerung des Kameraadapters:", "Magnification of the camera adapter:");

            nudAdp.DecimalPlaces = 2;
            nudAdp.Increment = 0.05m;
            nudAdp.Minimum = 0.1m;
            nudAdp.Maximum = 5m;
            nudAdp.Value = 0.5m;
            nudAdp.Location = new Point(230, 14);
            nudAdp.Name = "nudAdp";
            nudAdp.Size = new Size(70, 20);

            lblFOV.AutoSize = true;
            lblFOV.Location = new Point(12, 48);
            lblFOV.Name = "lblFOV";
            lblFOV.Text = Form1.textDeEn("Sehfeldzahl des Okulars (mm):", "Field number of the eyepiece (mm):");

            nudFOV.DecimalPlaces = 1;
            nudFOV.Increment = 0.5m;
            nudFOV.Minimum = 5m;
            nudFOV.Maximum = 40m;
            nudFOV.Value = 20m;
            nudFOV.Location = new Point(230, 46);
            nudFOV.Name = "nudFOV";
            nudFOV.Size = new Size(70, 20);

            btnOK.Location = new Point(144, 84);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(225, 84);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 25);
            btnAbbrechen.Text = Form1.textDeEn("Abbrechen", "Cancel");

            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(312, 121);
            Controls.Add(lblAdp);
            Controls.Add(nudAdp);
            Controls.Add(lblFOV);
            Controls.Add(nudFOV);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "fov_cfg";
            Text = Form1.textDeEn("Sehfeld", "Field of view");
            ((System.ComponentModel.ISupportInitialize)nudAdp).EndInit();
            ((System.ComponentModel.ISupportInitialize)nudFOV).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            myAdp = (double)nudAdp.Value;
            myFOV = (int)Math.Round(nudFOV.Value * 1000);
            // Setting DialogResult closes the modal form; Cancel closes through its button's own
            // DialogResult and leaves both fields as they were.
            DialogResult = DialogResult.OK;
        }
    }
}
