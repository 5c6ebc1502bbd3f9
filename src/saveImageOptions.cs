/*
 * Edits image-saving settings in a modal dialog. The constructor copies an imageOptions object
 * into the controls, and the change handlers keep dependent controls enabled, disabled and cleared
 * in step. confirmSetOptions checks the folder and the file prefix, then writes every control back
 * into that object and sets DialogResult to OK. OK and Return both run confirmSetOptions; a failed
 * check shows a message, selects the first tab, focuses the bad field and leaves the dialog open.
 * Cancel and Escape set DialogResult.Cancel without running confirmSetOptions.
 */
using System.Windows.Forms;
using System.IO;
namespace menu {
    internal class saveImageOptions : System.Windows.Forms.Form {
        /// <summary>
        /// The constructor reads the initial control states from this object, and confirmSetOptions
        /// writes the accepted settings back into it.
        /// </summary>
        private imageOptions options;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private CustomGroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private CustomGroupBox groupBox3;
        private CustomGroupBox groupBox4;
        private System.Windows.Forms.Label lblQualitaet;
        /// <summary>
        /// Controls declared internal rather than private can be read by other code in the same
        /// assembly.
        /// </summary>
        internal System.Windows.Forms.TextBox tbxDateisuffix;
        internal System.Windows.Forms.CheckBox cbxObjektivname;
        internal System.Windows.Forms.CheckBox cbxFaktor;
        internal System.Windows.Forms.CheckBox cbxMikroskopname;
        internal System.Windows.Forms.RadioButton rbtnJpeg;
        internal System.Windows.Forms.RadioButton rbtnBitmap;
        internal System.Windows.Forms.TrackBar tbrJpgQualitaet;
        internal System.Windows.Forms.CheckBox cbxDirektSpeichern;
        private System.Windows.Forms.RadioButton rbtnMli;
        private CustomGroupBox groupBox1;
        private System.Windows.Forms.Button btnVerzeichnis;
        internal System.Windows.Forms.TextBox tbxOrdner;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.RadioButton rbtnNone;
        private CustomGroupBox customGroupBox1;
        internal System.Windows.Forms.RadioButton rbtnDatumUhrzeit;
        internal System.Windows.Forms.RadioButton rbtnUhrzeit;
        internal System.Windows.Forms.CheckBox cbxZeitstempel;
        internal System.Windows.Forms.CheckBox cbxVerschluss;
        private System.Windows.Forms.RadioButton rbtnDatum;
        private System.Windows.Forms.RadioButton rbtnDisplaySize;
        private System.Windows.Forms.RadioButton rbtnHalfSize;
        private System.Windows.Forms.RadioButton rbtnSizeNormal;
        private CustomGroupBox groupBox5;
        internal System.Windows.Forms.RadioButton rbtnTiff;
        private System.Windows.Forms.CheckBox cbxUnterordner;
        private System.Windows.Forms.RadioButton rbtnIso;
        private System.Windows.Forms.RadioButton rbtnNotIso;

        /// <summary>
        /// Loads each option into its control, then applies the dependency rules at the end. The
        /// order matters because setting Text or Checked raises the handlers wired in
        /// InitializeComponent, and the final checks override whatever was loaded. For example,
        /// Direktaufnahme true with Verzeichnis "" leaves direct saving unchecked and disabled.
        /// </summary>
        public saveImageOptions(imageOptions opts) {
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            options = opts;
            if (options.Verzeichnis != null)
            {
                tbxOrdner.Text = options.Verzeichnis;
                cbxDirektSpeichern.Enabled = true;
            }
            if (options.Praefix != null)
            {
                tbxDateisuffix.Text = options.Praefix;
            }
            if (options.Mikroskop)
            {
                cbxMikroskopname.Checked = true;
            }
            if (options.Objektiv)
            {
                cbxObjektivname.Checked = true;
            }
            if (options.Faktor)
            {
                cbxFaktor.Checked = true;
            }
            if (options.Timestamp)
            {
                cbxZeitstempel.Checked = true;
            }
            rbtnDatum.Checked = options.nurDatum;
            // The three timestamp buttons share customGroupBox1, so checking one unchecks the
            // others; if both Uhrzeit and Datum are true, rbtnDatumUhrzeit is set last and stays
            // checked.
            if (options.Uhrzeit)
            {
                rbtnUhrzeit.Checked = true;
            }
            if (options.Datum)
            {
                rbtnDatumUhrzeit.Checked = true;
            }
            // There is no default branch, so an Sz value outside the three cases leaves all size
            // buttons unchecked, and confirmSetOptions then stores isDisplay.
            switch (options.Sz)
            {
                case imageSize.isNormal:
                    {
                        rbtnSizeNormal.Checked = true;
                        break;
                    }
                case imageSize.isHalf:
                    {
                        rbtnHalfSize.Checked = true;
                        break;
                    }
                case imageSize.isDisplay:
                    {
                        rbtnDisplaySize.Checked = true;
                        break;
                    }
            }
            // The flags are tested in the order JPEG, bitmap, MLI, TIFF, so the first true one
            // wins, and with none set the none format is chosen. The slider range is 10 to 100, so
            // a Quality outside that range makes the TrackBar.Value assignment throw
            // ArgumentOutOfRangeException.
            if (options.IsJpg)
            {
                rbtnJpeg.Checked = true;
                tbrJpgQualitaet.Value = options.Quality;
            }
            else if (options.IsBmp)
            {
                rbtnBitmap.Checked = true;
                tbrJpgQualitaet.Value = 100;
                tbrJpgQualitaet.Enabled = false;
            }
            else if (options.IsMli)
            {
                // Checking MLI raises rbtnMli_CheckedChanged, which replaces the size just loaded
                // with normal size and disables the size buttons.
                rbtnMli.Checked = true;
                tbrJpgQualitaet.Value = 100;
                tbrJpgQualitaet.Enabled = false;
            }
            else if(options.IsTiff)
            {
                rbtnTiff.Checked = true;
                tbrJpgQualitaet.Value = 100;
                tbrJpgQualitaet.Enabled = false;
            }
            else
            {
                rbtnNone.Checked = true;
                tbrJpgQualitaet.Value = 100;
                tbrJpgQualitaet.Enabled = false;
            }
            if (options.Direktaufnahme)
            {
                cbxDirektSpeichern.Checked = true;
            }
            if(options.useSubdir)
            {
                cbxUnterordner.Checked = true;
            }
            cbxVerschluss.Checked = options.Shutter;
            btnVerzeichnis.Focus();
            // Runs after all loading, so a stored direct-save setting cannot survive without a
            // folder or with the none format, and a stored subfolder setting cannot survive
            // without a folder.
            if (tbxOrdner.Text == "" || rbtnNone.Checked)
            {
                cbxDirektSpeichern.Checked = false;
                cbxDirektSpeichern.Enabled = false;
            }
            if(tbxOrdner.Text == "")
            {
                cbxUnterordner.Checked = false;
                cbxUnterordner.Enabled = false;
            }
            // The ISO choice is usable only with the subfolder option. rbtnNotIso is checked by
            // the designer, so asIso false keeps it checked and asIso true moves the check to
            // rbtnIso.
            rbtnNotIso.Enabled = cbxUnterordner.Checked;
            rbtnIso.Enabled = cbxUnterordner.Checked;
            rbtnIso.Checked = options.asIso;
        }

        /// <summary>
        /// Adds the composited extended window style, under which Windows paints the form and its
        /// child controls double-buffered, reducing flicker when controls are enabled, disabled or
        /// laid out again.
        /// </summary>
        protected override CreateParams CreateParams {
            get {
                const int WS_EX_COMPOSITED = 0x02000000;
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_COMPOSITED;
                return cp;
            }
        }

        private void tbrJpgQualitaet_ValueChanged(object sender, System.EventArgs e) {
            // Shows the slider value as a percentage, so 85 becomes "85%".
            lblQualitaet.Text = tbrJpgQualitaet.Value.ToString() + "%";
        }

        /// <summary>
        /// Wired to rbtnJpeg's CheckedChanged in InitializeComponent despite its name. The format
        /// buttons share groupBox3, so moving the check onto or off JPEG raises it, and the quality
        /// slider is enabled exactly while JPEG is selected.
        /// </summary>
        private void rbtnBitmap_CheckedChanged(object sender, System.EventArgs e) {
            if (rbtnJpeg.Checked)
            {
                tbrJpgQualitaet.Enabled = true;
            }
            else
            {
                tbrJpgQualitaet.Enabled = false;
            }
        }

        /// <summary>
        /// tbxOrdner is read-only, so this browser is where a path is entered. Cancelling keeps the
        /// current text, and a new path raises tbxOrdner_TextChanged to update the dependent
        /// options.
        /// </summary>
        private void btnVerzeichnis_Click(object sender, System.EventArgs e) {
            using (FolderBrowserDialog browseFolder = new FolderBrowserDialog())
            {
                browseFolder.Description = Res2.T121;
                if (browseFolder.ShowDialog() == DialogResult.OK)
                {
                    string folder = browseFolder.SelectedPath;
                    tbxOrdner.Text = folder;
                }
            }
        }

        private void tbxOrdner_TextChanged(object sender, System.EventArgs e) {
            // Direct saving needs both a folder and a format other than none. Clearing the check
            // as well keeps a disabled box from carrying a stale true into confirmSetOptions.
            if (tbxOrdner.Text != "" && !rbtnNone.Checked)
            {
                cbxDirektSpeichern.Enabled = true;
            }
            else
            {
                cbxDirektSpeichern.Enabled = false;
                cbxDirektSpeichern.Checked = false;
            }
            // Unchecking the subfolder box here raises cbxUnterordner_CheckedChanged, which
            // disables the ISO buttons.
            if(tbxOrdner.Text != "")
            {
                cbxUnterordner.Enabled = true;
            }
            else
            {
                cbxUnterordner.Enabled = false;
                cbxUnterordner.Checked = false;
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e) {
            confirmSetOptions();
        }

        /// <summary>
        /// Checks the input, copies each control into options and sets DialogResult to OK, which
        /// closes the modal dialog. Each failed check returns early without setting DialogResult,
        /// so the dialog stays open.
        /// </summary>
        private void confirmSetOptions() {
            // Direct saving needs a name prefix, so an empty one defaults to "Image" before the
            // prefix is checked and stored.
            if (cbxDirektSpeichern.Checked && tbxDateisuffix.Text == "")
            {
                tbxDateisuffix.Text = "Image";
            }
            if (tbxOrdner.Text != "")
            {
                bool exists = System.IO.Directory.Exists(tbxOrdner.Text);
                if (exists)
                {
                    // GetAttributes also works on directories. Masking with ReadOnly leaves either
                    // ReadOnly or zero, so the comparison tests only that flag; for example
                    // ReadOnly|Directory becomes ReadOnly. The write probe catches folders that
                    // lack the flag but still refuse new files.
                    System.IO.FileAttributes attributes = System.IO.File.GetAttributes(tbxOrdner.Text);
                    attributes &= System.IO.FileAttributes.ReadOnly;
                    if (attributes == System.IO.FileAttributes.ReadOnly || !IsDirectoryWritable(tbxOrdner.Text))
                    {
                        MessageBox.Show("Wählen Sie einen anderen Ordner für die Speicherung von Bildern.", "Ordner ist schreibgeschützt", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        tabControl1.SelectedIndex = 0;
                        tbxOrdner.Focus();
                        return;
                    }
                    else
                    {
                        options.Verzeichnis = tbxOrdner.Text;
                    }
                }
                else
                {
                    MessageBox.Show(Res1.M210, Res1.M211, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    tabControl1.SelectedIndex = 0;
                    tbxOrdner.Focus();
                    return;
                }

            }
            else
            {
                // An empty path is stored as an empty string, not null. The constructor's null
                // check then lets it load as empty text, which disables direct saving and the
                // subfolder option.
                options.Verzeichnis = tbxOrdner.Text;
            }
            // options.Verzeichnis has already been updated by this point, so a prefix rejected
            // below leaves the new folder in options while the dialog stays open.
            if (tbxDateisuffix.Text != "")
            {
                // These are characters Windows does not allow in file names, and the first one
                // found stops the save. An empty prefix skips the check and is stored as null.
                char[] forbiddenChars = new char[] { '<', '>', '?', '"', ':', '|', '/', '\\', '*' };
                foreach (char c in forbiddenChars)
                {
                    if (tbxDateisuffix.Text.Contains(c.ToString()))
                    {
                        MessageBox.Show(Res1.M184, Res1.M185, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        tabControl1.SelectedIndex = 0;
                        tbxDateisuffix.Focus();
                        return;
                    }
                }
                options.Praefix = tbxDateisuffix.Text;
            }
            else
            {
                options.Praefix = null;
            }
            if (cbxMikroskopname.Checked == true)
            {
                options.Mikroskop = true;
            }
            else
            {
                options.Mikroskop = false;
            }
            if (cbxObjektivname.Checked == true)
            {
                options.Objektiv = true;
            }
            else
            {
                options.Objektiv = false;
            }
            if (cbxFaktor.Checked == true)
            {
                options.Faktor = true;
            }
            else
            {
                options.Faktor = false;
            }
            // Timestamp is set only when the box is checked and one of the three forms is chosen.
            // Unchecking the box also clears the three buttons through
            // cbxZeitstempel_CheckedChanged, so nurDatum, Uhrzeit and Datum below then come out
            // false.
            if (cbxZeitstempel.Checked == true)
            {
                if (rbtnUhrzeit.Checked || rbtnDatumUhrzeit.Checked || rbtnDatum.Checked)
                {
                    options.Timestamp = true;
                }
                else
                {
                    options.Timestamp = false;
                }
            }
            else
            {
                options.Timestamp = false;
            }
            options.nurDatum = rbtnDatum.Checked;
            if (rbtnUhrzeit.Checked)
            {
                options.Uhrzeit = true;
            }
            else
            {
                options.Uhrzeit = false;
            }
            if (rbtnDatumUhrzeit.Checked)
            {
                options.Datum = true;
            }
            else
            {
                options.Datum = false;
            }
            if (cbxDirektSpeichern.Checked == true)
            {
                options.Direktaufnahme = true;
            }
            else
            {
                options.Direktaufnahme = false;
            }
            options.useSubdir = cbxUnterordner.Checked;
            options.Shutter = cbxVerschluss.Checked;
            // The format buttons share groupBox3, so at most one of these blocks applies, and it
            // sets all four flags together; none sets all four false. Only JPEG keeps the slider
            // value as Quality, and the others store 100.
            if (rbtnJpeg.Checked)
            {
                options.IsTiff = false;
                options.IsJpg = true;
                options.IsBmp = false;
                options.IsMli = false;
                options.Quality = tbrJpgQualitaet.Value;
            }
            if (rbtnBitmap.Checked)
            {
                options.IsTiff = false;
                options.IsBmp = true;
                options.IsJpg = false;
                options.IsMli = false;
                options.Quality = 100;
            }
            if (rbtnMli.Checked)
            {
                options.IsTiff = false;
                options.IsBmp = false;
                options.IsJpg = false;
                options.IsMli = true;
                options.Quality = 100;
            }
            if (rbtnNone.Checked)
            {
                options.IsTiff = false;
                options.IsBmp = false;
                options.IsJpg = false;
                options.IsMli = false;
                options.Quality = 100;
            }
            if(rbtnTiff.Checked)
            {
                options.IsTiff = true;
                options.IsBmp = false;
                options.IsJpg = false;
                options.IsMli = false;
                options.Quality = 100;
            }
            // Anything other than normal or half is stored as display size, including the case
            // where no size button is checked.
            if (rbtnSizeNormal.Checked)
            {
                options.Sz = imageSize.isNormal;
            }
            else if (rbtnHalfSize.Checked)
            {
                options.Sz = imageSize.isHalf;
            }
            else
            {
                options.Sz = imageSize.isDisplay;
            }
            // Saved from rbtnIso even when the ISO buttons are disabled because the subfolder
            // option is off.
            options.asIso = rbtnIso.Checked;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Tests writability by creating a randomly named file with a one-byte buffer and
        /// DeleteOnClose; disposing the stream at once removes the file. Any exception, such as
        /// access denied or a missing directory, returns false instead of propagating.
        /// </summary>
        public bool IsDirectoryWritable(string dirPath) {
            try
            {
                using (FileStream fs = File.Create(
                    Path.Combine(
                        dirPath,
                        Path.GetRandomFileName()
                    ),
                    1,
                    FileOptions.DeleteOnClose)
                )
                { }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The timestamp forms are usable only while the box is checked, and unchecking clears all
        /// three so no form survives in the disabled group.
        /// </summary>
        private void cbxZeitstempel_CheckedChanged(object sender, System.EventArgs e) {
            if (cbxZeitstempel.Checked)
            {
                rbtnDatum.Enabled = true;
                rbtnDatumUhrzeit.Enabled = true;
                rbtnUhrzeit.Enabled = true;
            }
            else
            {
                rbtnDatum.Enabled = false;
                rbtnDatum.Checked = false;
                rbtnDatumUhrzeit.Checked = false;
                rbtnUhrzeit.Checked = false;
                rbtnDatumUhrzeit.Enabled = false;
                rbtnUhrzeit.Enabled = false;
            }
        }

        private void rbtnUhrzeit_CheckedChanged(object sender, System.EventArgs e) {
            if (rbtnUhrzeit.Checked)
            {
                options.Uhrzeit = true;
            }
            else
            {
                options.Uhrzeit = false;
            }
        }

        private void rbtnDatumUhrzeit_CheckedChanged(object sender, System.EventArgs e) {
            if (rbtnDatumUhrzeit.Checked)
            {
                options.Datum = true;
            }
            else
            {
                options.Datum = false;
            }
        }

        /// <summary>
        /// MLI saving allows only normal size. Checking MLI forces that size and locks the size
        /// buttons; leaving MLI unlocks them without restoring the earlier choice.
        /// </summary>
        private void rbtnMli_CheckedChanged(object sender, System.EventArgs e) {
            if (rbtnMli.Checked)
            {
                rbtnSizeNormal.Checked = true;
                rbtnSizeNormal.Enabled = false;
                rbtnHalfSize.Enabled = false;
                rbtnDisplaySize.Enabled = false;
            }
            else
            {
                rbtnSizeNormal.Enabled = true;
                rbtnHalfSize.Enabled = true;
                rbtnDisplaySize.Enabled = true;
            }
        }

        private void rbtnHalfSize_CheckedChanged(object sender, System.EventArgs e) {
        }

        private void rbtnDisplaySize_CheckedChanged(object sender, System.EventArgs e) {
        }

        private void btnCancel_Click(object sender, System.EventArgs e) {
            // btnCancel also has DialogResult Cancel set in the designer; either way the modal
            // dialog closes without confirmSetOptions running.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Return runs the same validation as OK. It is taken on key down, so the release of a
        /// Return that closed a message box or the folder browser does not run it again.
        /// </summary>
        private void saveImageOptions_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Return)
            {
                confirmSetOptions();
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form receives keys before the focused control. Escape cancels.
        /// </summary>
        private void saveImageOptions_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        private void rbtnNone_CheckedChanged(object sender, System.EventArgs e) {
            // Applies the same rule as tbxOrdner_TextChanged from the format side: direct saving
            // stays available only with a folder and a format other than none.
            if (!rbtnNone.Checked && tbxOrdner.Text != "")
            {
                cbxDirektSpeichern.Enabled = true;
            }
            else
            {
                cbxDirektSpeichern.Enabled = false;
                cbxDirektSpeichern.Checked = false;
            }
        }

        /// <summary>
        /// The ISO buttons keep their checked state while disabled, so enabling the subfolder
        /// option again brings back the earlier choice.
        /// </summary>
        private void cbxUnterordner_CheckedChanged(object sender, System.EventArgs e) {
            rbtnNotIso.Enabled = cbxUnterordner.Checked;
            rbtnIso.Enabled = cbxUnterordner.Checked;
        }

        private void tbxOrdner_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
            // The box is read-only, so Delete or Backspace clears the whole path at once, and the
            // resulting TextChanged disables direct saving and the subfolder option.
            if(e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                tbxOrdner.Clear();
            }
        }

        private void cbxDirektSpeichern_CheckedChanged(object sender, System.EventArgs e) {

        }

        private void cbxDirektSpeichern_EnabledChanged(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// components owns the tooltip, so disposing it releases the tooltip along with the form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls from localized resources and wires the handlers, and this wiring
        /// decides which handlers run. For example, rbtnJpeg raises rbtnBitmap_CheckedChanged, the
        /// slider range is 10 to 100, KeyPreview routes keys to the form first, and rbtnNotIso
        /// starts checked.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(saveImageOptions));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.customGroupBox1 = new CustomGroupBox();
			this.rbtnDatum = new System.Windows.Forms.RadioButton();
			this.rbtnDatumUhrzeit = new System.Windows.Forms.RadioButton();
			this.rbtnUhrzeit = new System.Windows.Forms.RadioButton();
			this.cbxZeitstempel = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new CustomGroupBox();
			this.cbxObjektivname = new System.Windows.Forms.CheckBox();
			this.cbxFaktor = new System.Windows.Forms.CheckBox();
			this.cbxMikroskopname = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tbxDateisuffix = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new CustomGroupBox();
			this.rbtnIso = new System.Windows.Forms.RadioButton();
			this.rbtnNotIso = new System.Windows.Forms.RadioButton();
			this.cbxUnterordner = new System.Windows.Forms.CheckBox();
			this.btnVerzeichnis = new System.Windows.Forms.Button();
			this.tbxOrdner = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox5 = new CustomGroupBox();
			this.rbtnDisplaySize = new System.Windows.Forms.RadioButton();
			this.rbtnHalfSize = new System.Windows.Forms.RadioButton();
			this.rbtnSizeNormal = new System.Windows.Forms.RadioButton();
			this.cbxVerschluss = new System.Windows.Forms.CheckBox();
			this.cbxDirektSpeichern = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new CustomGroupBox();
			this.lblQualitaet = new System.Windows.Forms.Label();
			this.tbrJpgQualitaet = new System.Windows.Forms.TrackBar();
			this.groupBox3 = new CustomGroupBox();
			this.rbtnTiff = new System.Windows.Forms.RadioButton();
			this.rbtnNone = new System.Windows.Forms.RadioButton();
			this.rbtnMli = new System.Windows.Forms.RadioButton();
			this.rbtnJpeg = new System.Windows.Forms.RadioButton();
			this.rbtnBitmap = new System.Windows.Forms.RadioButton();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.customGroupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbrJpgQualitaet)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.toolTip1.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
			// 
			// tabPage1
			// 
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.tabPage1.Controls.Add(this.customGroupBox1);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Controls.Add(this.groupBox1);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Name = "tabPage1";
			this.toolTip1.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
			// 
			// customGroupBox1
			// 
			resources.ApplyResources(this.customGroupBox1, "customGroupBox1");
			this.customGroupBox1.Controls.Add(this.rbtnDatum);
			this.customGroupBox1.Controls.Add(this.rbtnDatumUhrzeit);
			this.customGroupBox1.Controls.Add(this.rbtnUhrzeit);
			this.customGroupBox1.Controls.Add(this.cbxZeitstempel);
			this.customGroupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.customGroupBox1.Name = "customGroupBox1";
			this.customGroupBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.customGroupBox1, resources.GetString("customGroupBox1.ToolTip"));
			// 
			// rbtnDatum
			// 
			resources.ApplyResources(this.rbtnDatum, "rbtnDatum");
			this.rbtnDatum.Name = "rbtnDatum";
			this.rbtnDatum.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnDatum, resources.GetString("rbtnDatum.ToolTip"));
			this.rbtnDatum.UseVisualStyleBackColor = true;
			// 
			// rbtnDatumUhrzeit
			// 
			resources.ApplyResources(this.rbtnDatumUhrzeit, "rbtnDatumUhrzeit");
			this.rbtnDatumUhrzeit.Name = "rbtnDatumUhrzeit";
			this.rbtnDatumUhrzeit.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnDatumUhrzeit, resources.GetString("rbtnDatumUhrzeit.ToolTip"));
			this.rbtnDatumUhrzeit.UseVisualStyleBackColor = true;
			// 
			// rbtnUhrzeit
			// 
			resources.ApplyResources(this.rbtnUhrzeit, "rbtnUhrzeit");
			this.rbtnUhrzeit.Name = "rbtnUhrzeit";
			this.rbtnUhrzeit.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnUhrzeit, resources.GetString("rbtnUhrzeit.ToolTip"));
			this.rbtnUhrzeit.UseVisualStyleBackColor = true;
			// 
			// cbxZeitstempel
			// 
			resources.ApplyResources(this.cbxZeitstempel, "cbxZeitstempel");
			this.cbxZeitstempel.Name = "cbxZeitstempel";
			this.toolTip1.SetToolTip(this.cbxZeitstempel, resources.GetString("cbxZeitstempel.ToolTip"));
			this.cbxZeitstempel.UseVisualStyleBackColor = true;
			this.cbxZeitstempel.CheckedChanged += new System.EventHandler(this.cbxZeitstempel_CheckedChanged);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox2.Controls.Add(this.cbxObjektivname);
			this.groupBox2.Controls.Add(this.cbxFaktor);
			this.groupBox2.Controls.Add(this.cbxMikroskopname);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.tbxDateisuffix);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
			// 
			// cbxObjektivname
			// 
			resources.ApplyResources(this.cbxObjektivname, "cbxObjektivname");
			this.cbxObjektivname.Name = "cbxObjektivname";
			this.toolTip1.SetToolTip(this.cbxObjektivname, resources.GetString("cbxObjektivname.ToolTip"));
			this.cbxObjektivname.UseVisualStyleBackColor = true;
			// 
			// cbxFaktor
			// 
			resources.ApplyResources(this.cbxFaktor, "cbxFaktor");
			this.cbxFaktor.Name = "cbxFaktor";
			this.toolTip1.SetToolTip(this.cbxFaktor, resources.GetString("cbxFaktor.ToolTip"));
			this.cbxFaktor.UseVisualStyleBackColor = true;
			// 
			// cbxMikroskopname
			// 
			resources.ApplyResources(this.cbxMikroskopname, "cbxMikroskopname");
			this.cbxMikroskopname.Name = "cbxMikroskopname";
			this.toolTip1.SetToolTip(this.cbxMikroskopname, resources.GetString("cbxMikroskopname.ToolTip"));
			this.cbxMikroskopname.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
			// 
			// tbxDateisuffix
			// 
			resources.ApplyResources(this.tbxDateisuffix, "tbxDateisuffix");
			this.tbxDateisuffix.BackColor = System.Drawing.Color.White;
			this.tbxDateisuffix.Name = "tbxDateisuffix";
			this.toolTip1.SetToolTip(this.tbxDateisuffix, resources.GetString("tbxDateisuffix.ToolTip"));
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.rbtnIso);
			this.groupBox1.Controls.Add(this.rbtnNotIso);
			this.groupBox1.Controls.Add(this.cbxUnterordner);
			this.groupBox1.Controls.Add(this.btnVerzeichnis);
			this.groupBox1.Controls.Add(this.tbxOrdner);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// rbtnIso
			// 
			resources.ApplyResources(this.rbtnIso, "rbtnIso");
			this.rbtnIso.Name = "rbtnIso";
			this.toolTip1.SetToolTip(this.rbtnIso, resources.GetString("rbtnIso.ToolTip"));
			this.rbtnIso.UseVisualStyleBackColor = true;
			// 
			// rbtnNotIso
			// 
			resources.ApplyResources(this.rbtnNotIso, "rbtnNotIso");
			this.rbtnNotIso.Checked = true;
			this.rbtnNotIso.Name = "rbtnNotIso";
			this.rbtnNotIso.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnNotIso, resources.GetString("rbtnNotIso.ToolTip"));
			this.rbtnNotIso.UseVisualStyleBackColor = true;
			// 
			// cbxUnterordner
			// 
			resources.ApplyResources(this.cbxUnterordner, "cbxUnterordner");
			this.cbxUnterordner.Name = "cbxUnterordner";
			this.toolTip1.SetToolTip(this.cbxUnterordner, resources.GetString("cbxUnterordner.ToolTip"));
			this.cbxUnterordner.UseVisualStyleBackColor = true;
			this.cbxUnterordner.CheckedChanged += new System.EventHandler(this.cbxUnterordner_CheckedChanged);
			// 
			// btnVerzeichnis
			// 
			resources.ApplyResources(this.btnVerzeichnis, "btnVerzeichnis");
			this.btnVerzeichnis.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnVerzeichnis.Name = "btnVerzeichnis";
			this.toolTip1.SetToolTip(this.btnVerzeichnis, resources.GetString("btnVerzeichnis.ToolTip"));
			this.btnVerzeichnis.UseVisualStyleBackColor = false;
			this.btnVerzeichnis.Click += new System.EventHandler(this.btnVerzeichnis_Click);
			// 
			// tbxOrdner
			// 
			resources.ApplyResources(this.tbxOrdner, "tbxOrdner");
			this.tbxOrdner.BackColor = System.Drawing.Color.White;
			this.tbxOrdner.Name = "tbxOrdner";
			this.tbxOrdner.ReadOnly = true;
			this.toolTip1.SetToolTip(this.tbxOrdner, resources.GetString("tbxOrdner.ToolTip"));
			this.tbxOrdner.TextChanged += new System.EventHandler(this.tbxOrdner_TextChanged);
			this.tbxOrdner.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxOrdner_KeyDown);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			// 
			// tabPage2
			// 
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.tabPage2.Controls.Add(this.groupBox5);
			this.tabPage2.Controls.Add(this.cbxVerschluss);
			this.tabPage2.Controls.Add(this.cbxDirektSpeichern);
			this.tabPage2.Controls.Add(this.groupBox4);
			this.tabPage2.Controls.Add(this.groupBox3);
			this.tabPage2.Name = "tabPage2";
			this.toolTip1.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Controls.Add(this.rbtnDisplaySize);
			this.groupBox5.Controls.Add(this.rbtnHalfSize);
			this.groupBox5.Controls.Add(this.rbtnSizeNormal);
			this.groupBox5.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
			// 
			// rbtnDisplaySize
			// 
			resources.ApplyResources(this.rbtnDisplaySize, "rbtnDisplaySize");
			this.rbtnDisplaySize.Name = "rbtnDisplaySize";
			this.rbtnDisplaySize.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnDisplaySize, resources.GetString("rbtnDisplaySize.ToolTip"));
			this.rbtnDisplaySize.UseVisualStyleBackColor = true;
			this.rbtnDisplaySize.CheckedChanged += new System.EventHandler(this.rbtnDisplaySize_CheckedChanged);
			// 
			// rbtnHalfSize
			// 
			resources.ApplyResources(this.rbtnHalfSize, "rbtnHalfSize");
			this.rbtnHalfSize.Name = "rbtnHalfSize";
			this.rbtnHalfSize.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnHalfSize, resources.GetString("rbtnHalfSize.ToolTip"));
			this.rbtnHalfSize.UseVisualStyleBackColor = true;
			this.rbtnHalfSize.CheckedChanged += new System.EventHandler(this.rbtnHalfSize_CheckedChanged);
			// 
			// rbtnSizeNormal
			// 
			resources.ApplyResources(this.rbtnSizeNormal, "rbtnSizeNormal");
			this.rbtnSizeNormal.Name = "rbtnSizeNormal";
			this.rbtnSizeNormal.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnSizeNormal, resources.GetString("rbtnSizeNormal.ToolTip"));
			this.rbtnSizeNormal.UseVisualStyleBackColor = true;
			// 
			// cbxVerschluss
			// 
			resources.ApplyResources(this.cbxVerschluss, "cbxVerschluss");
			this.cbxVerschluss.Name = "cbxVerschluss";
			this.toolTip1.SetToolTip(this.cbxVerschluss, resources.GetString("cbxVerschluss.ToolTip"));
			this.cbxVerschluss.UseVisualStyleBackColor = true;
			// 
			// cbxDirektSpeichern
			// 
			resources.ApplyResources(this.cbxDirektSpeichern, "cbxDirektSpeichern");
			this.cbxDirektSpeichern.Name = "cbxDirektSpeichern";
			this.toolTip1.SetToolTip(this.cbxDirektSpeichern, resources.GetString("cbxDirektSpeichern.ToolTip"));
			this.cbxDirektSpeichern.UseVisualStyleBackColor = true;
			this.cbxDirektSpeichern.CheckedChanged += new System.EventHandler(this.cbxDirektSpeichern_CheckedChanged);
			this.cbxDirektSpeichern.EnabledChanged += new System.EventHandler(this.cbxDirektSpeichern_EnabledChanged);
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.lblQualitaet);
			this.groupBox4.Controls.Add(this.tbrJpgQualitaet);
			this.groupBox4.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
			// 
			// lblQualitaet
			// 
			resources.ApplyResources(this.lblQualitaet, "lblQualitaet");
			this.lblQualitaet.Name = "lblQualitaet";
			this.toolTip1.SetToolTip(this.lblQualitaet, resources.GetString("lblQualitaet.ToolTip"));
			// 
			// tbrJpgQualitaet
			// 
			resources.ApplyResources(this.tbrJpgQualitaet, "tbrJpgQualitaet");
			this.tbrJpgQualitaet.Maximum = 100;
			this.tbrJpgQualitaet.Minimum = 10;
			this.tbrJpgQualitaet.Name = "tbrJpgQualitaet";
			this.tbrJpgQualitaet.TickFrequency = 0;
			this.tbrJpgQualitaet.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.toolTip1.SetToolTip(this.tbrJpgQualitaet, resources.GetString("tbrJpgQualitaet.ToolTip"));
			this.tbrJpgQualitaet.Value = 100;
			this.tbrJpgQualitaet.ValueChanged += new System.EventHandler(this.tbrJpgQualitaet_ValueChanged);
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.rbtnTiff);
			this.groupBox3.Controls.Add(this.rbtnNone);
			this.groupBox3.Controls.Add(this.rbtnMli);
			this.groupBox3.Controls.Add(this.rbtnJpeg);
			this.groupBox3.Controls.Add(this.rbtnBitmap);
			this.groupBox3.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
			// 
			// rbtnTiff
			// 
			resources.ApplyResources(this.rbtnTiff, "rbtnTiff");
			this.rbtnTiff.Name = "rbtnTiff";
			this.rbtnTiff.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnTiff, resources.GetString("rbtnTiff.ToolTip"));
			this.rbtnTiff.UseVisualStyleBackColor = true;
			// 
			// rbtnNone
			// 
			resources.ApplyResources(this.rbtnNone, "rbtnNone");
			this.rbtnNone.Name = "rbtnNone";
			this.rbtnNone.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnNone, resources.GetString("rbtnNone.ToolTip"));
			this.rbtnNone.UseVisualStyleBackColor = true;
			this.rbtnNone.CheckedChanged += new System.EventHandler(this.rbtnNone_CheckedChanged);
			// 
			// rbtnMli
			// 
			resources.ApplyResources(this.rbtnMli, "rbtnMli");
			this.rbtnMli.Name = "rbtnMli";
			this.rbtnMli.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnMli, resources.GetString("rbtnMli.ToolTip"));
			this.rbtnMli.UseVisualStyleBackColor = true;
			this.rbtnMli.CheckedChanged += new System.EventHandler(this.rbtnMli_CheckedChanged);
			// 
			// rbtnJpeg
			// 
			resources.ApplyResources(this.rbtnJpeg, "rbtnJpeg");
			this.rbtnJpeg.Name = "rbtnJpeg";
			this.rbtnJpeg.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnJpeg, resources.GetString("rbtnJpeg.ToolTip"));
			this.rbtnJpeg.UseVisualStyleBackColor = true;
			this.rbtnJpeg.CheckedChanged += new System.EventHandler(this.rbtnBitmap_CheckedChanged);
			// 
			// rbtnBitmap
			// 
			resources.ApplyResources(this.rbtnBitmap, "rbtnBitmap");
			this.rbtnBitmap.Name = "rbtnBitmap";
			this.rbtnBitmap.TabStop = true;
			this.toolTip1.SetToolTip(this.rbtnBitmap, resources.GetString("rbtnBitmap.ToolTip"));
			this.rbtnBitmap.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.Name = "btnOK";
			this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 50;
			this.toolTip1.AutoPopDelay = 20000;
			this.toolTip1.InitialDelay = 50;
			this.toolTip1.ReshowDelay = 10;
			this.toolTip1.ShowAlways = true;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "saveImageOptions";
			this.ShowInTaskbar = false;
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.TopMost = true;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveImageOptions_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.saveImageOptions_KeyUp);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.customGroupBox1.ResumeLayout(false);
			this.customGroupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbrJpgQualitaet)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.ResumeLayout(false);

		}
    }
}
