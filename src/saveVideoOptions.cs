/*
 * Edits video-saving settings held in a videoOptions object: target folder, file-name prefix and
 * the name parts to include, subfolder and Iso choice, direct recording, and per-camera video
 * format and framerate. The constructor copies the options into the controls. When the imaging
 * control reports a device category, it also fills the format and framerate lists from the main
 * window's lists, with a placeholder at index 0. The folder, format and framerate handlers all end
 * in checkDirectPossible, which decides whether direct saving may stay on. btnOK_Click validates
 * the folder and prefix, then writes every setting back and sets DialogResult to OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text;
using System.Windows.Forms;

namespace menu
{
    internal class saveVideoOptions : Form
    {
        /// <summary>
        /// Order matters here. InitializeComponent must run first because it wires the
        /// SelectedIndexChanged handlers that the index assignments below fire. checkDirectPossible
        /// runs last so it can veto a stored direct-recording flag that no longer fits the format,
        /// framerate and folder.
        /// </summary>
        public saveVideoOptions(videoOptions opts, myImagingControl ctrl)
        {
            this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;
            this.options = opts;
            this.imgControl = ctrl;
            // Without a supplied control a new one is created, so the deviceKategorie and CamName
            // reads below have an object to work on.
            if (imgControl == null)
            {
                imgControl = new myImagingControl();
            }

            if (options.Verzeichnis != null)
            {
                this.tbxOrdner.Text = options.Verzeichnis;
            }

            if (options.Praefix != null)
            {
                this.tbxDateisuffix.Text = options.Praefix;
            }

            if (options.Mikroskop)
            {
                this.cbxMikroskopname.Checked = true;
            }

            if (options.Objektiv)
            {
                this.cbxObjektivname.Checked = true;
            }

            if (options.Faktor)
            {
                this.cbxFaktor.Checked = true;
            }

            if (options.Datum)
            {
                this.cbxDatum.Checked = true;
            }

            if (imgControl.deviceKategorie != null)
            {
                groupBox4.Text += Res2.T1004;
                groupBox4.Text += imgControl.CamName;

                
                label9.Visible = false;
                this.cbxVideoFormat.Items.Add(Res2.T147);
                this.cbxVideoFramerate.Items.Add(Res2.T147);
                // The copy stops one item short of the main window's format list and leaves out
                // entries equal to Res2.T4. Index 0 here is the Res2.T147 placeholder, which is
                // why stored indices below are shifted by one.
                for (int a = 0; a < imgControl.AppWnd.cbxFormat.Items.Count - 1; a++)
                {
                    if (imgControl.AppWnd.cbxFormat.Items[a].ToString() != Res2.T4)
                    { 
                        this.cbxVideoFormat.Items.Add(imgControl.AppWnd.cbxFormat.Items[a]);
                    }
                }
                for (int a = 0; a < imgControl.AppWnd.cbxFramerate.Items.Count; a++)
                {
                    this.cbxVideoFramerate.Items.Add(imgControl.AppWnd.cbxFramerate.Items[a]);
                }

                // indx is only assigned on this path. btnOK_Click uses it under the same
                // deviceKategorie condition, and btnCodecProperties, which also reads it, is
                // disabled otherwise.
                indx = options.locateCamInList(imgControl.CamName);

                // Stored indices use -1 for the placeholder, so one is added. Example:
                // FormatForVideo 2 selects combo index 3, but only if the text there still equals
                // the saved FormatString. A shorter list or a changed name puts both combos back
                // on the placeholder.
                if (options.allCams[indx].FormatForVideo + 1 <= this.cbxVideoFormat.Items.Count-1)
                {
                    if (this.cbxVideoFormat.Items[options.allCams[indx].FormatForVideo + 1].ToString() == options.allCams[indx].FormatString)
                    {
                        // This assignment fires cbxVideoFormat_SelectedIndexChanged, which
                        // rebuilds the framerate list and resets it to index 0, so the framerate
                        // index can only be set afterwards.
                        this.cbxVideoFormat.SelectedIndex = options.allCams[indx].FormatForVideo + 1;
                        this.cbxVideoFramerate.SelectedIndex = options.allCams[indx].FramerateForVideo + 1;
                    }
                    else
                    {
                        this.cbxVideoFormat.SelectedIndex = 0;
                        this.cbxVideoFramerate.SelectedIndex = 0;
                    }

                }
                else
                {
                    this.cbxVideoFormat.SelectedIndex = 0;
                    this.cbxVideoFramerate.SelectedIndex = 0;
                }



            }
            else
            {
                cbxVideoFormat.Enabled = false;
                cbxVideoFramerate.Enabled = false;
                btnCodecProperties.Enabled = false;
            }

            // An empty folder forces the subfolder option off and disabled, whatever was stored,
            // and the Iso radio buttons are only usable while the subfolder box is checked.
            if (options.useSubdir == true)
            {
                cbxUnterordner.Checked = true;
            }
            if (tbxOrdner.Text == "")
            {
                cbxUnterordner.Checked = false;
                cbxUnterordner.Enabled = false;
            }

            rbtnNotIso.Enabled = cbxUnterordner.Checked;
            rbtnIso.Enabled = cbxUnterordner.Checked;
            rbtnIso.Checked = options.asIso;

            if (options.Direktaufnahme == true)
            {
                cbxDirektSpeichern.Checked = true;
            }

            checkDirectPossible();

        }

        /// <summary>
        /// Adds one extra extended window style bit to the styles the base Form supplies, before
        /// the window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }

        /// <summary>
        /// The chosen path goes through tbxOrdner.Text, so tbxOrdner_TextChanged updates the
        /// dependent checkboxes; cancelling the browser keeps the old path.
        /// </summary>
        private void btnVerzeichnis_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                folderBrowserDialog.Description = Res2.T1006;
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    this.tbxOrdner.Text = folderBrowserDialog.SelectedPath;
                }
            }
        }

        /// <summary>
        /// The direct-saving checkbox is enabled first, but the checkDirectPossible call at the end
        /// decides its final state.
        /// </summary>
        private void tbxOrdner_TextChanged(object sender, EventArgs e)
        {
            if (tbxOrdner.Text != "")
            {
                cbxDirektSpeichern.Enabled = true;
            }



            if (this.tbxOrdner.Text != "")
            {
                this.cbxUnterordner.Enabled = true;
            }
            else
            {
                this.cbxUnterordner.Enabled = false;
                this.cbxUnterordner.Checked = false;
            }

            checkDirectPossible();
        }

        /// <summary>
        /// Every validation failure returns before any option is written and leaves the dialog
        /// open, switching to the first tab when the folder is at fault. An empty folder skips both
        /// folder checks.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            bool flag = Directory.Exists(this.tbxOrdner.Text);
            if (!flag && this.tbxOrdner.Text != "")
            {
                MessageBox.Show(Res1.M210, Res1.M211, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.tabControl1.SelectedIndex = 0;
                this.tbxOrdner.Focus();
                return;
            }
            else
            {
                if (this.tbxOrdner.Text != "")
                {
                    // Does the directory already exist and is not read only?
                    FileAttributes attributes = File.GetAttributes(this.tbxOrdner.Text);
                    // Masking with ReadOnly drops all other attribute bits, so the comparison
                    // below is true exactly when the read-only flag is set.
                    attributes &= FileAttributes.ReadOnly;

                    if (attributes == FileAttributes.ReadOnly || !IsDirectoryWritable(this.tbxOrdner.Text))
                    {
                        MessageBox.Show("Wählen Sie einen anderen Ordner für die Speicherung von Videos.", "Ordner ist schreibgeschützt", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        this.tabControl1.SelectedIndex = 0;
                        this.tbxOrdner.Focus();
                        return;
                    }
                }
            }


            // Direct saving needs a prefix, so an empty one becomes Video before the character
            // check.
            if ((this.cbxDirektSpeichern.Checked) && this.tbxDateisuffix.Text == "")
            {
                this.tbxDateisuffix.Text = "Video";
            }

            if (this.tbxDateisuffix.Text != "")
            {
                // A prefix containing any of these characters is rejected, since none of them may
                // appear in a Windows file name.
                char[] array = new char[]
                {
                    '<',
                    '>',
                    '?',
                    '"',
                    ':',
                    '|',
                    '/',
                    '\\',
                    '*'
                };
                char[] array2 = array;
                foreach (var c in array2)
                {
                    if (this.tbxDateisuffix.Text.Contains(c.ToString()))
                    {
                        MessageBox.Show(Res1.M184, Res1.M185, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.tbxDateisuffix.Focus();
                        return;
                    }
                }

                this.options.Praefix = this.tbxDateisuffix.Text;
            }
            else
            {
                // An empty prefix is stored as null, matching the null check in the constructor.
                this.options.Praefix = null;
            }
            // The folder is stored only after the prefix check, so a rejected prefix leaves
            // options unchanged.
            this.options.Verzeichnis = this.tbxOrdner.Text;

            if (this.cbxMikroskopname.Checked)
            {
                this.options.Mikroskop = true;
            }
            else
            {
                this.options.Mikroskop = false;
            }

            if (this.cbxObjektivname.Checked)
            {
                this.options.Objektiv = true;
            }
            else
            {
                this.options.Objektiv = false;
            }

            if (this.cbxFaktor.Checked)
            {
                this.options.Faktor = true;
            }
            else
            {
                this.options.Faktor = false;
            }

            if (this.cbxDatum.Checked)
            {
                this.options.Datum = true;
            }
            else
            {
                this.options.Datum = false;
            }

            if (this.cbxDirektSpeichern.Checked)
            {
                this.options.Direktaufnahme = true;
            }
            else
            {
                this.options.Direktaufnahme = false;
            }

            // The compressor name is fixed; btnCodecProperties_Click looks up the same name.
            options.SelectedCompressor = "MediaFoundation h.264";

            if (this.cbxUnterordner.Checked)
            {
                options.useSubdir = true;
            }
            else
            {
                options.useSubdir = false;
            }


            if (imgControl.deviceKategorie != null)
            {
                // Combo indices are stored minus one, so the placeholder becomes -1 and
                // FormatString becomes none. The constructor reverses this by adding one and
                // comparing the text.
                options.allCams[indx].FramerateForVideo = cbxVideoFramerate.SelectedIndex - 1;
                options.allCams[indx].FormatForVideo = cbxVideoFormat.SelectedIndex - 1;
                if (cbxVideoFormat.SelectedIndex > 0)
                {
                    options.allCams[indx].FormatString = cbxVideoFormat.Items[cbxVideoFormat.SelectedIndex].ToString();
                }
                else
                {
                    options.allCams[indx].FormatString = "none";
                }

            }

            options.asIso = this.rbtnIso.Checked;
            // Setting DialogResult closes the modal dialog. btnCancel closes it with Cancel
            // through its own DialogResult and never touches options.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Tests write access by creating a randomly named file with a one-byte buffer and
        /// DeleteOnClose, so disposing the stream removes the file. Any exception, whatever its
        /// cause, yields false.
        /// </summary>
        public bool IsDirectoryWritable(string dirPath)
        {
            try
            {
                using (FileStream fs = File.Create(
        Path.Combine(
        dirPath,
        Path.GetRandomFileName()
        ),
        1,
        FileOptions.DeleteOnClose)) { }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Loads the stored per-camera codec settings into the compressor, shows its property page
        /// and saves the result straight back. The result goes into the main window's
        /// usedVideoOptions, not this dialog's options, so cancelling this dialog does not undo it.
        /// If no compressor matches, nothing happens; any exception shows a message.
        /// </summary>
        private void btnCodecProperties_Click(object sender, EventArgs e)
        {
            TIS.Imaging.AviCompressor selectedCodec = null;
            foreach (TIS.Imaging.AviCompressor avCmp in imgControl.AviCompressors)
            {
                if (avCmp.Name == "MediaFoundation h.264")
                {
                    selectedCodec = avCmp;
                    break;
                }
            }
            if (selectedCodec != null)
            {
                try
                {
                    selectedCodec.CompressorDataString = imgControl.AppWnd.usedVideoOptions.allCams[indx].codecProperties;
                    selectedCodec.ShowPropertyPage();
                    imgControl.AppWnd.usedVideoOptions.allCams[indx].codecProperties = selectedCodec.CompressorDataString;
                }
                catch 
                {
                    MessageBox.Show(Res1.M241, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        /// <summary>
        /// For a real format, the main window's format combo gets the matching index minus the
        /// placeholder, and the framerate list is refilled from the main window's framerate list
        /// behind a new placeholder. Choosing the placeholder leaves only the placeholder. Either
        /// way the framerate ends on index 0.
        /// </summary>
        private void cbxVideoFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxVideoFormat.SelectedIndex != 0)
            {
                imgControl.AppWnd.cbxFormat.SelectedIndex = cbxVideoFormat.SelectedIndex - 1;
                cbxVideoFramerate.Items.Clear();
                cbxVideoFramerate.Items.Add(Res2.T147);
                cbxVideoFramerate.SelectedIndex = 0;
                int con = 0;

                if (imgControl.CamName == "PellaVik MultiFormat")
                {
                    if (cbxVideoFormat.SelectedItem.ToString() == "1920x1080 - 16:9 - Binning")
                    {
                    }
                }

                for (int a = 0 + con; a < imgControl.AppWnd.cbxFramerate.Items.Count + con; a++)
                {
                    cbxVideoFramerate.Items.Add(imgControl.AppWnd.cbxFramerate.Items[a-con]);
                }

            }
            else if (cbxVideoFormat.SelectedIndex == 0)
            {
                cbxVideoFramerate.Items.Clear();
                cbxVideoFramerate.Items.Add(Res2.T147);
                cbxVideoFramerate.SelectedIndex = 0;
            }

           
            checkDirectPossible();
        }

        private void cbxUnterordner_CheckedChanged(object sender, EventArgs e)
        {
            rbtnNotIso.Enabled = cbxUnterordner.Checked;
            rbtnIso.Enabled = cbxUnterordner.Checked;
        }

        /// <summary>
        /// Direct saving needs a real format (index above the placeholder), a real framerate and a
        /// folder. If any one is missing, the box is disabled and also unchecked, so a stale
        /// checked state cannot reach btnOK_Click.
        /// </summary>
        void checkDirectPossible()
        {
            if (cbxVideoFormat.SelectedIndex > 0 && cbxVideoFramerate.SelectedIndex > 0 && tbxOrdner.Text != "")
            {
                cbxDirektSpeichern.Enabled = true;
            }
            else
            {
                cbxDirektSpeichern.Enabled = false;
                cbxDirektSpeichern.Checked = false;
            }
        }

        private void cbxVideoFramerate_SelectedIndexChanged(object sender, EventArgs e)
        {
            checkDirectPossible();
        }

        /// <summary>
        /// tbxOrdner is read-only, so these keys clear the whole path instead of editing it. The
        /// resulting TextChanged disables the subfolder and direct-saving options.
        /// </summary>
        private void tbxOrdner_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                tbxOrdner.Clear();

            }
        }

        private void cbxDirektSpeichern_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void cbxDirektSpeichern_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void cbxShowCamButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two tabs: the first holds the folder and name options, the second the format,
        /// framerate and codec controls. It also wires the event handlers the constructor relies
        /// on. tbxOrdner is read-only, rbtnNotIso starts checked and btnCancel carries
        /// DialogResult.Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(saveVideoOptions));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.tabPage3 = new TabPage();
            this.cbxDirektSpeichern = new CheckBox();
            this.label12 = new Label();
            this.cbxVideoFramerate = new ComboBox();
            this.label11 = new Label();
            this.label9 = new Label();
            this.cbxVideoFormat = new ComboBox();
            this.groupBox4 = new CustomGroupBox();
            this.btnCodecProperties = new Button();
            this.tabPage1 = new TabPage();
            this.groupBox2 = new CustomGroupBox();
            this.label8 = new Label();
            this.cbxDatum = new CheckBox();
            this.cbxFaktor = new CheckBox();
            this.cbxObjektivname = new CheckBox();
            this.cbxMikroskopname = new CheckBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tbxDateisuffix = new TextBox();
            this.label3 = new Label();
            this.groupBox1 = new CustomGroupBox();
            this.rbtnIso = new RadioButton();
            this.rbtnNotIso = new RadioButton();
            this.cbxUnterordner = new CheckBox();
            this.btnVerzeichnis = new Button();
            this.tbxOrdner = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.tabControl1 = new TabControl();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = Color.WhiteSmoke;
            this.btnOK.Name = "btnOK";
            this.toolTip1.SetToolTip(this.btnOK, componentResourceManager.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += this.btnOK_Click;
            componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = Color.WhiteSmoke;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.toolTip1.SetToolTip(this.btnCancel, componentResourceManager.GetString("btnCancel.ToolTip"));
            this.btnCancel.UseVisualStyleBackColor = false;
            this.toolTip1.AutomaticDelay = 50;
            this.toolTip1.AutoPopDelay = 20000;
            this.toolTip1.InitialDelay = 50;
            this.toolTip1.ReshowDelay = 10;
            this.toolTip1.ShowAlways = true;
            componentResourceManager.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = Color.FromArgb(188, 199, 216);
            this.tabPage3.Controls.Add(this.cbxDirektSpeichern);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.cbxVideoFramerate);
            this.tabPage3.Controls.Add(this.label11);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Controls.Add(this.cbxVideoFormat);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Name = "tabPage3";
            this.toolTip1.SetToolTip(this.tabPage3, componentResourceManager.GetString("tabPage3.ToolTip"));
            componentResourceManager.ApplyResources(this.cbxDirektSpeichern, "cbxDirektSpeichern");
            this.cbxDirektSpeichern.Name = "cbxDirektSpeichern";
            this.toolTip1.SetToolTip(this.cbxDirektSpeichern, componentResourceManager.GetString("cbxDirektSpeichern.ToolTip"));
            this.cbxDirektSpeichern.UseVisualStyleBackColor = true;
            this.cbxDirektSpeichern.CheckedChanged += this.cbxDirektSpeichern_CheckedChanged;
            this.cbxDirektSpeichern.EnabledChanged += this.cbxDirektSpeichern_EnabledChanged;
            componentResourceManager.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            this.toolTip1.SetToolTip(this.label12, componentResourceManager.GetString("label12.ToolTip"));
            componentResourceManager.ApplyResources(this.cbxVideoFramerate, "cbxVideoFramerate");
            this.cbxVideoFramerate.BackColor = Color.WhiteSmoke;
            this.cbxVideoFramerate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVideoFramerate.FormattingEnabled = true;
            this.cbxVideoFramerate.Name = "cbxVideoFramerate";
            this.toolTip1.SetToolTip(this.cbxVideoFramerate, componentResourceManager.GetString("cbxVideoFramerate.ToolTip"));
            this.cbxVideoFramerate.SelectedIndexChanged += this.cbxVideoFramerate_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, componentResourceManager.GetString("label11.ToolTip"));
            componentResourceManager.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, componentResourceManager.GetString("label9.ToolTip"));
            componentResourceManager.ApplyResources(this.cbxVideoFormat, "cbxVideoFormat");
            this.cbxVideoFormat.BackColor = Color.WhiteSmoke;
            this.cbxVideoFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxVideoFormat.FormattingEnabled = true;
            this.cbxVideoFormat.Name = "cbxVideoFormat";
            this.toolTip1.SetToolTip(this.cbxVideoFormat, componentResourceManager.GetString("cbxVideoFormat.ToolTip"));
            this.cbxVideoFormat.SelectedIndexChanged += this.cbxVideoFormat_SelectedIndexChanged;
            componentResourceManager.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.btnCodecProperties);
            this.groupBox4.FrameColor = Color.FromArgb(188, 199, 216);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox4, componentResourceManager.GetString("groupBox4.ToolTip"));
            componentResourceManager.ApplyResources(this.btnCodecProperties, "btnCodecProperties");
            this.btnCodecProperties.BackColor = Color.WhiteSmoke;
            this.btnCodecProperties.Name = "btnCodecProperties";
            this.toolTip1.SetToolTip(this.btnCodecProperties, componentResourceManager.GetString("btnCodecProperties.ToolTip"));
            this.btnCodecProperties.UseVisualStyleBackColor = false;
            this.btnCodecProperties.Click += this.btnCodecProperties_Click;
            componentResourceManager.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.BackColor = Color.FromArgb(188, 199, 216);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Name = "tabPage1";
            this.toolTip1.SetToolTip(this.tabPage1, componentResourceManager.GetString("tabPage1.ToolTip"));
            componentResourceManager.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = Color.FromArgb(188, 199, 216);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.cbxDatum);
            this.groupBox2.Controls.Add(this.cbxFaktor);
            this.groupBox2.Controls.Add(this.cbxObjektivname);
            this.groupBox2.Controls.Add(this.cbxMikroskopname);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.tbxDateisuffix);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.FrameColor = Color.FromArgb(188, 199, 216);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, componentResourceManager.GetString("groupBox2.ToolTip"));
            componentResourceManager.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            this.toolTip1.SetToolTip(this.label8, componentResourceManager.GetString("label8.ToolTip"));
            componentResourceManager.ApplyResources(this.cbxDatum, "cbxDatum");
            this.cbxDatum.Name = "cbxDatum";
            this.toolTip1.SetToolTip(this.cbxDatum, componentResourceManager.GetString("cbxDatum.ToolTip"));
            this.cbxDatum.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.cbxFaktor, "cbxFaktor");
            this.cbxFaktor.BackColor = Color.Transparent;
            this.cbxFaktor.Name = "cbxFaktor";
            this.toolTip1.SetToolTip(this.cbxFaktor, componentResourceManager.GetString("cbxFaktor.ToolTip"));
            this.cbxFaktor.UseVisualStyleBackColor = false;
            componentResourceManager.ApplyResources(this.cbxObjektivname, "cbxObjektivname");
            this.cbxObjektivname.BackColor = Color.Transparent;
            this.cbxObjektivname.Name = "cbxObjektivname";
            this.toolTip1.SetToolTip(this.cbxObjektivname, componentResourceManager.GetString("cbxObjektivname.ToolTip"));
            this.cbxObjektivname.UseVisualStyleBackColor = false;
            componentResourceManager.ApplyResources(this.cbxMikroskopname, "cbxMikroskopname");
            this.cbxMikroskopname.BackColor = Color.Transparent;
            this.cbxMikroskopname.Name = "cbxMikroskopname";
            this.toolTip1.SetToolTip(this.cbxMikroskopname, componentResourceManager.GetString("cbxMikroskopname.ToolTip"));
            this.cbxMikroskopname.UseVisualStyleBackColor = false;
            componentResourceManager.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            this.toolTip1.SetToolTip(this.label7, componentResourceManager.GetString("label7.ToolTip"));
            componentResourceManager.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, componentResourceManager.GetString("label6.ToolTip"));
            componentResourceManager.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.toolTip1.SetToolTip(this.label5, componentResourceManager.GetString("label5.ToolTip"));
            componentResourceManager.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, componentResourceManager.GetString("label4.ToolTip"));
            componentResourceManager.ApplyResources(this.tbxDateisuffix, "tbxDateisuffix");
            this.tbxDateisuffix.BackColor = Color.White;
            this.tbxDateisuffix.Name = "tbxDateisuffix";
            this.toolTip1.SetToolTip(this.tbxDateisuffix, componentResourceManager.GetString("tbxDateisuffix.ToolTip"));
            componentResourceManager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, componentResourceManager.GetString("label3.ToolTip"));
            componentResourceManager.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = Color.FromArgb(188, 199, 216);
            this.groupBox1.Controls.Add(this.rbtnIso);
            this.groupBox1.Controls.Add(this.rbtnNotIso);
            this.groupBox1.Controls.Add(this.cbxUnterordner);
            this.groupBox1.Controls.Add(this.btnVerzeichnis);
            this.groupBox1.Controls.Add(this.tbxOrdner);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.FrameColor = Color.FromArgb(188, 199, 216);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, componentResourceManager.GetString("groupBox1.ToolTip"));
            componentResourceManager.ApplyResources(this.rbtnIso, "rbtnIso");
            this.rbtnIso.Name = "rbtnIso";
            this.toolTip1.SetToolTip(this.rbtnIso, componentResourceManager.GetString("rbtnIso.ToolTip"));
            this.rbtnIso.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.rbtnNotIso, "rbtnNotIso");
            this.rbtnNotIso.Checked = true;
            this.rbtnNotIso.Name = "rbtnNotIso";
            this.rbtnNotIso.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtnNotIso, componentResourceManager.GetString("rbtnNotIso.ToolTip"));
            this.rbtnNotIso.UseVisualStyleBackColor = true;
            componentResourceManager.ApplyResources(this.cbxUnterordner, "cbxUnterordner");
            this.cbxUnterordner.Name = "cbxUnterordner";
            this.toolTip1.SetToolTip(this.cbxUnterordner, componentResourceManager.GetString("cbxUnterordner.ToolTip"));
            this.cbxUnterordner.UseVisualStyleBackColor = true;
            this.cbxUnterordner.CheckedChanged += this.cbxUnterordner_CheckedChanged;
            componentResourceManager.ApplyResources(this.btnVerzeichnis, "btnVerzeichnis");
            this.btnVerzeichnis.BackColor = Color.WhiteSmoke;
            this.btnVerzeichnis.Name = "btnVerzeichnis";
            this.toolTip1.SetToolTip(this.btnVerzeichnis, componentResourceManager.GetString("btnVerzeichnis.ToolTip"));
            this.btnVerzeichnis.UseVisualStyleBackColor = false;
            this.btnVerzeichnis.Click += this.btnVerzeichnis_Click;
            componentResourceManager.ApplyResources(this.tbxOrdner, "tbxOrdner");
            this.tbxOrdner.BackColor = Color.White;
            this.tbxOrdner.Name = "tbxOrdner";
            this.tbxOrdner.ReadOnly = true;
            this.toolTip1.SetToolTip(this.tbxOrdner, componentResourceManager.GetString("tbxOrdner.ToolTip"));
            this.tbxOrdner.TextChanged += this.tbxOrdner_TextChanged;
            this.tbxOrdner.KeyDown += this.tbxOrdner_KeyDown;
            componentResourceManager.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, componentResourceManager.GetString("label2.ToolTip"));
            componentResourceManager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, componentResourceManager.GetString("label1.ToolTip"));
            componentResourceManager.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.toolTip1.SetToolTip(this.tabControl1, componentResourceManager.GetString("tabControl1.ToolTip"));
            componentResourceManager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(188, 199, 216);
            base.Controls.Add(this.btnCancel);
            base.Controls.Add(this.btnOK);
            base.Controls.Add(this.tabControl1);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "saveVideoOptions";
            this.toolTip1.SetToolTip(this, componentResourceManager.GetString("$this.ToolTip"));
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Passed in by the caller and changed in place by btnOK_Click; the dialog keeps no copy of
        /// its own.
        /// </summary>
        private videoOptions options;

        private myImagingControl imgControl;

        /// <summary>
        /// Position of the current camera in options.allCams, looked up by camera name in the
        /// constructor.
        /// </summary>
        private int indx;

        private IContainer components;

        private Button btnOK;

        private Button btnCancel;

        private ToolTip toolTip1;
        private TabPage tabPage3;
        internal CheckBox cbxDirektSpeichern;
        private Label label12;
        private ComboBox cbxVideoFramerate;
        private Label label11;
        private Label label9;
        private ComboBox cbxVideoFormat;
        private CustomGroupBox groupBox4;
        private TabPage tabPage1;
        private CustomGroupBox groupBox2;
        private Label label8;
        private CheckBox cbxDatum;
        internal CheckBox cbxFaktor;
        internal CheckBox cbxObjektivname;
        internal CheckBox cbxMikroskopname;
        private Label label7;
        private Label label6;
        private Label label5;
        private Label label4;
        internal TextBox tbxDateisuffix;
        private Label label3;
        private CustomGroupBox groupBox1;
        private Button btnVerzeichnis;
        internal TextBox tbxOrdner;
        private Label label2;
        private Label label1;
        private TabControl tabControl1;
        private Button btnCodecProperties;
        private RadioButton rbtnIso;
        private RadioButton rbtnNotIso;
        private CheckBox cbxUnterordner;
    }
}
