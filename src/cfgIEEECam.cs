/*
 * Dialog that sets the start format of a digital camera and whether microscope, objective and
 * factor are stored with it. The constructor fills the format list from formatsOf, then selects
 * the camera's saved format. formatsOf asks the camera for its formats through a temporary
 * myImagingControl and falls back to the camera's stored list when that throws. IEEEFormat follows
 * the combo selection through its SelectedIndexChanged handler, and the microscope box gates the
 * other two boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Einstellungen einer digitalen Kamera (Form1.configDigitalCam): das beim Oeffnen gewaehlte
    /// Format, ob Mikroskop, Objektiv und Faktor mit der Kamera gespeichert werden und ob das
    /// Programm direkt mit ihr startet. Nach OK liest der Aufrufer die Felder aus.
    /// </summary>
    public class cfgIEEECam : Form
    {
        public CheckBox cbxMikroskop;
        public CheckBox cbxObjektiv;
        public CheckBox cbxFaktor;
        public CheckBox cbxDirect;
        private ComboBox cbxFormat;
        private Label lblFormat;
        private Label lblCam;
        private GroupBox grpSpeichern;
        private Button btnOK;
        private Button btnAbbrechen;

        /// <summary>Gewaehltes Format ("-----": keines, die Formatwahl erfolgt beim Oeffnen).</summary>
        public string IEEEFormat;

        /// <summary>
        /// Always the first item of the list, so an unset format still has an entry to select.
        /// </summary>
        private const string noFormat = "-----";

        public cfgIEEECam(IEEEDef cam, bool startDirect)
        {
            InitializeComponent();
            lblCam.Text = OpenCam.DisplayName(cam.Name) + " - " + Res2._0 + cam.SerialNumber;

            cbxFormat.Items.Add(noFormat);
            foreach (string s in formatsOf(cam))
            {
                // Freie Auswahl und Bildausschnitt sind keine Formate, mit denen die Kamera startet.
                if (!cbxFormat.Items.Contains(s) && s != Res2.T4 && s != Res2.T5)
                    cbxFormat.Items.Add(s);
            }
            // A saved format is kept even if the camera no longer offers it. For example, a camera
            // listing only A and B with saved format C gives the items "-----", A, B, C, with C
            // selected.
            if (cam.Format != null && !cbxFormat.Items.Contains(cam.Format))
                cbxFormat.Items.Add(cam.Format);
            cbxFormat.SelectedItem = cam.Format ?? noFormat;
            if (cbxFormat.SelectedIndex == -1)
                cbxFormat.SelectedIndex = 0;
            IEEEFormat = (string)cbxFormat.SelectedItem;

            cbxMikroskop.Checked = cam.Savescope;
            cbxObjektiv.Checked = cam.Savelens;
            cbxFaktor.Checked = cam.Savefactor;
            cbxDirect.Checked = startDirect;
            // CheckedChanged fires only on a real change, so a Savescope of false would never run
            // the handler. The direct call syncs the enabled state, and it clears any stored
            // objective or factor flag when the microscope is off.
            cbxMikroskop_CheckedChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Die Formate, die initCam fuer die Kamera listet; ist sie nicht angeschlossen, die beim
        /// Erkennen gespeicherten (ohne RGB32, Y800, Y16).
        /// </summary>
        private static List<string> formatsOf(IEEEDef cam)
        {
            // The last Form1 among the open forms wins; it stays null if none is open.
            Form1 app = null;
            foreach (Form f in Application.OpenForms)
            {
                if (f is Form1)
                    app = (Form1)f;
            }
            try
            {
                using (myImagingControl probe = new myImagingControl())
                {
                    probe.AppWnd = app;
                    List<string> list = OpenCam.FormatList(app, probe, cam.Name);
                    probe.Device = "";
                    return list;
                }
            }
            catch (Exception)
            {
                // Any exception during probing lands here. A null cam.Formats gives an empty list,
                // so the combo then holds only noFormat.
                List<string> list = new List<string>();
                if (cam.Formats != null)
                {
                    foreach (string item in cam.Formats)
                    {
                        // A prefix test, so every variant of these three formats is dropped.
                        if (!(item.StartsWith("RGB32") || item.StartsWith("Y800") || item.StartsWith("Y16")))
                            list.Add(item);
                    }
                }
                return list;
            }
        }

        private void InitializeComponent()
        {
            lblCam = new Label();
            lblFormat = new Label();
            cbxFormat = new ComboBox();
            grpSpeichern = new GroupBox();
            cbxMikroskop = new CheckBox();
            cbxObjektiv = new CheckBox();
            cbxFaktor = new CheckBox();
            cbxDirect = new CheckBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            grpSpeichern.SuspendLayout();
            SuspendLayout();

            lblCam.AutoSize = true;
            lblCam.Font = new Font(Font, FontStyle.Bold);
            lblCam.Location = new Point(12, 12);
            lblCam.Name = "lblCam";

            lblFormat.AutoSize = true;
            lblFormat.Location = new Point(12, 42);
            lblFormat.Name = "lblFormat";
            lblFormat.Text = Form1.textDeEn("Format beim Öffnen:", "Format when opened:");

            cbxFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFormat.Location = new Point(12, 62);
            cbxFormat.Name = "cbxFormat";
            cbxFormat.Size = new Size(316, 21);
            cbxFormat.SelectedIndexChanged += new EventHandler(cbxFormat_SelectedIndexChanged);

            grpSpeichern.Location = new Point(12, 96);
            grpSpeichern.Name = "grpSpeichern";
            grpSpeichern.Size = new Size(316, 100);
            grpSpeichern.Text = Form1.textDeEn("Mit der Kamera speichern", "Save with the camera");
            grpSpeichern.Controls.Add(cbxMikroskop);
            grpSpeichern.Controls.Add(cbxObjektiv);
            grpSpeichern.Controls.Add(cbxFaktor);

            cbxMikroskop.AutoSize = true;
            cbxMikroskop.Location = new Point(12, 22);
            cbxMikroskop.Name = "cbxMikroskop";
            cbxMikroskop.Text = Form1.textDeEn("Mikroskop", "Microscope");
            cbxMikroskop.CheckedChanged += new EventHandler(cbxMikroskop_CheckedChanged);

            cbxObjektiv.AutoSize = true;
            cbxObjektiv.Location = new Point(28, 46);
            cbxObjektiv.Name = "cbxObjektiv";
            cbxObjektiv.Text = Form1.textDeEn("Objektiv", "Objective");

            cbxFaktor.AutoSize = true;
            cbxFaktor.Location = new Point(28, 70);
            cbxFaktor.Name = "cbxFaktor";
            cbxFaktor.Text = Form1.textDeEn("Zwischenvergrößerung", "Intermediate magnification");

            cbxDirect.AutoSize = true;
            cbxDirect.Location = new Point(12, 206);
            cbxDirect.Name = "cbxDirect";
            cbxDirect.Text = Form1.textDeEn("Programm direkt mit dieser Kamera starten", "Start the program directly with this camera");

            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(172, 240);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";

            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(253, 240);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 25);
            btnAbbrechen.Text = Form1.textDeEn("Abbrechen", "Cancel");

            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(340, 277);
            Controls.Add(lblCam);
            Controls.Add(lblFormat);
            Controls.Add(cbxFormat);
            Controls.Add(grpSpeichern);
            Controls.Add(cbxDirect);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "cfgIEEECam";
            Text = Form1.textDeEn("Kamerakonfiguration", "Camera configuration");
            grpSpeichern.ResumeLayout(false);
            grpSpeichern.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private void cbxFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps a cleared selection to noFormat, so IEEEFormat is never null after a change.
            IEEEFormat = cbxFormat.SelectedIndex == -1 ? noFormat : (string)cbxFormat.SelectedItem;
        }

        /// <summary>Objektiv und Faktor gehoeren zum Mikroskop; ohne es werden sie nicht gespeichert.</summary>
        private void cbxMikroskop_CheckedChanged(object sender, EventArgs e)
        {
            cbxObjektiv.Enabled = cbxMikroskop.Checked;
            cbxFaktor.Enabled = cbxMikroskop.Checked;
            // Unchecking the microscope also unchecks the two dependent boxes, so disabled boxes
            // cannot report true to the caller.
            if (!cbxMikroskop.Checked)
            {
                cbxObjektiv.Checked = false;
                cbxFaktor.Checked = false;
            }
        }
    }
}
