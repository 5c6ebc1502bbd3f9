/*
 * Creates or edits an analog camera definition held in the main window's Cameras list. The
 * constructor finds the open Form1, fills the grabber list from its imaging control's devices and,
 * when the given menu index names a known camera, loads that camera into the fields. Selecting a
 * grabber opens a temporary imaging control to list that device's video formats. OK checks the
 * name, writes the fields into the edited or a new camera, adds a menu entry for a new one, saves
 * the configuration and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging;

namespace menu
{
    /// <summary>
    /// Anlegen (FormAnalogKamera()) oder Bearbeiten (FormAnalogKamera(i), i = Eintrag im Menue
    /// Kamerakonfiguration) einer analogen Kamera an einem Frame-Grabber: Name, Grabber,
    /// Videonorm, Eingang und Format. OK schreibt sie in Cameras des Hauptfensters und speichert
    /// die Konfiguration; der Aufrufer benennt danach den Menueeintrag currentCam um.
    /// </summary>
    public class FormAnalogKamera : Form
    {
        public TextBox txtCamName;
        /// <summary>Index des Menueeintrags der Kamera in tsmiKamerakonfiguration.</summary>
        public int currentCam;

        private Label lblName;
        private Label lblGrabber;
        private ComboBox cbxGrabber;
        private Label lblNorm;
        private TextBox txtNorm;
        private Label lblInput;
        private TextBox txtInput;
        private Label lblFormat;
        private ComboBox cbxFormat;
        private Button btnOK;
        private Button btnAbbrechen;

        /// <summary>
        /// Stays null when no Form1 is open; OK then saves nothing but still closes with
        /// DialogResult OK.
        /// </summary>
        private readonly Form1 AppWnd;
        /// <summary>
        /// Null means the dialog creates a new camera; otherwise OK changes this object in place.
        /// </summary>
        private readonly CameraDef editedCam;

        /// <summary>
        /// -1 fails the range check below, so this constructor always starts in create mode.
        /// </summary>
        public FormAnalogKamera() : this(-1)
        {
        }

        public FormAnalogKamera(int i)
        {
            InitializeComponent();
            currentCam = i;
            // If several Form1 instances are open, the last one found is used.
            foreach (Form f in Application.OpenForms)
            {
                if (f is Form1)
                    AppWnd = (Form1)f;
            }
            if (AppWnd != null && AppWnd.icImagingControl1 != null)
            {
                foreach (Device d in AppWnd.icImagingControl1.Devices)
                    cbxGrabber.Items.Add(d.ToString());
            }
            // The camera is looked up by the menu entry's text, not by the index, so the menu
            // order need not match the Cameras order.
            if (AppWnd != null && i >= 0 && i < AppWnd.tsmiKamerakonfiguration.DropDownItems.Count)
            {
                int k = AppWnd.Cameras.GetCamIndex(AppWnd.tsmiKamerakonfiguration.DropDownItems[i].Text);
                if (k != -1)
                    editedCam = (CameraDef)AppWnd.Cameras[k];
            }
            if (editedCam != null)
            {
                txtCamName.Text = editedCam.Name;
                // Adding a stored grabber that is not among the current devices lets it still be
                // shown as selected.
                if (!cbxGrabber.Items.Contains(editedCam.Grabber))
                    cbxGrabber.Items.Add(editedCam.Grabber);
                // Setting the grabber fires cbxGrabber_SelectedIndexChanged, which rebuilds
                // cbxFormat, so the format must be set afterwards or it could be reset to "-----".
                cbxGrabber.SelectedItem = editedCam.Grabber;
                txtNorm.Text = editedCam.Norm;
                txtInput.Text = editedCam.Input;
                if (!cbxFormat.Items.Contains(editedCam.Format))
                    cbxFormat.Items.Add(editedCam.Format);
                cbxFormat.SelectedItem = editedCam.Format;
            }
            else if (cbxGrabber.Items.Count > 0)
            {
                // Fires the handler, so a new camera starts with the formats of the first device.
                cbxGrabber.SelectedIndex = 0;
            }
        }

        private void InitializeComponent()
        {
            lblName = new Label();
            txtCamName = new TextBox();
            lblGrabber = new Label();
            cbxGrabber = new ComboBox();
            lblNorm = new Label();
            txtNorm = new TextBox();
            lblInput = new Label();
            txtInput = new TextBox();
            lblFormat = new Label();
            cbxFormat = new ComboBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();

            Label[] labels = { lblName, lblGrabber, lblNorm, lblInput, lblFormat };
            string[] texts = { Form1.textDeEn("Name:", "Name:"), Form1.textDeEn("Frame-Grabber:", "Frame grabber:"), Form1.textDeEn("Videonorm:", "Video norm:"), Form1.textDeEn("Eingang:", "Input:"), Form1.textDeEn("Format:", "Format:") };
            for (int n = 0; n < labels.Length; n++)
            {
                labels[n].AutoSize = true;
                labels[n].Location = new Point(12, 16 + 30 * n);
                labels[n].Text = texts[n];
            }
            lblName.Name = "lblName";
            lblGrabber.Name = "lblGrabber";
            lblNorm.Name = "lblNorm";
            lblInput.Name = "lblInput";
            lblFormat.Name = "lblFormat";

            txtCamName.Location = new Point(120, 13);
            txtCamName.Name = "txtCamName";
            txtCamName.Size = new Size(208, 20);

            cbxGrabber.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxGrabber.Location = new Point(120, 43);
            cbxGrabber.Name = "cbxGrabber";
            cbxGrabber.Size = new Size(208, 21);
            cbxGrabber.SelectedIndexChanged += new EventHandler(cbxGrabber_SelectedIndexChanged);

            txtNorm.Location = new Point(120, 73);
            txtNorm.Name = "txtNorm";
            txtNorm.Size = new Size(208, 20);

            txtInput.Location = new Point(120, 103);
            txtInput.Name = "txtInput";
            txtInput.Size = new Size(208, 20);

            cbxFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxFormat.Location = new Point(120, 133);
            cbxFormat.Name = "cbxFormat";
            cbxFormat.Size = new Size(208, 21);
            cbxFormat.Items.Add("-----");
            cbxFormat.SelectedIndex = 0;

            btnOK.Location = new Point(172, 172);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(253, 172);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 25);
            btnAbbrechen.Text = Form1.textDeEn("Abbrechen", "Cancel");

            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(340, 209);
            Controls.AddRange(new Control[] { lblName, txtCamName, lblGrabber, cbxGrabber, lblNorm, txtNorm, lblInput, txtInput, lblFormat, cbxFormat, btnOK, btnAbbrechen });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "FormAnalogKamera";
            Text = Form1.textDeEn("Analoge Kamera", "Analogue camera");
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Die Formate des gewaehlten Grabbers (wie initCam ohne RGB32, Y800, Y16).</summary>
        private void cbxGrabber_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Remembered so that a format the new grabber also offers stays selected.
            object keep = cbxFormat.SelectedItem;
            cbxFormat.Items.Clear();
            // "-----" is always entry 0 and is the fallback selection.
            cbxFormat.Items.Add("-----");
            try
            {
                // A separate control is used only for listing formats and is disposed after the
                // loop.
                using (ICImagingControl probe = new ICImagingControl())
                {
                    probe.Device = (string)cbxGrabber.SelectedItem;
                    foreach (VideoFormat vf in probe.VideoFormats)
                    {
                        string item = (string)vf;
                        // For example, a format whose text starts with "Y800" is never offered.
                        if (!(item.StartsWith("RGB32") || item.StartsWith("Y800") || item.StartsWith("Y16")))
                            cbxFormat.Items.Add(item);
                    }
                    probe.Device = "";
                }
            }
            catch (Exception ex)
            {
                // On failure the list keeps "-----" plus any formats added before the error.
                LogWriter.Warning("FormAnalogKamera: " + ex.Message);
            }
            if (keep != null && cbxFormat.Items.Contains(keep))
                cbxFormat.SelectedItem = keep;
            else
                cbxFormat.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string name = txtCamName.Text.Trim();
            // The name is trimmed first, so a name of only spaces counts as empty.
            if (name == "" || cbxGrabber.SelectedIndex == -1)
            {
                MessageBox.Show(Form1.textDeEn("Bitte Name und Frame-Grabber angeben.", "Please enter a name and choose a frame grabber."), Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (AppWnd != null)
            {
                int existing = AppWnd.Cameras.GetCamIndex(name);
                // A name match is rejected unless it is the very camera being edited, so saving an
                // edited camera under its own name passes.
                if (existing != -1 && (editedCam == null || AppWnd.Cameras[existing] != editedCam))
                {
                    MessageBox.Show(Form1.textDeEn("Eine Kamera dieses Namens gibt es schon.", "A camera of this name exists already."), Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                CameraDef cam = editedCam ?? new CameraDef();
                cam.Name = name;
                cam.Grabber = (string)cbxGrabber.SelectedItem;
                cam.Norm = txtNorm.Text;
                cam.Input = txtInput.Text;
                // Falls back to the placeholder when nothing is selected.
                cam.Format = cbxFormat.SelectedItem == null ? "-----" : (string)cbxFormat.SelectedItem;
                if (editedCam == null)
                {
                    AppWnd.Cameras.Add(cam);
                    ToolStripMenuItem item = new ToolStripMenuItem(cam.Name);
                    item.Click += new EventHandler(AppWnd.camauswahl);
                    AppWnd.tsmiKamerakonfiguration.DropDownItems.Add(item);
                    // Points the caller at the new menu entry; in edit mode currentCam keeps the
                    // constructor's value.
                    currentCam = AppWnd.tsmiKamerakonfiguration.DropDownItems.Count - 1;
                }
                AppWnd.saveConfiguration();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
