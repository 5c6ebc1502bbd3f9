/*
 * A modal settings dialog for saving an image sequence. Its constructor copies the fields of an
 * imageStack into controls on three tabs, and once the user confirms, it validates the input and
 * writes it back into the same object. startSaving is the one confirmation path, reached from the
 * OK button and from Enter. It sets DialogResult to OK only after every check passes; each failed
 * check shows a message, switches to the tab holding the field and returns. While the dialog is
 * open, event handlers keep the controls consistent: the quality slider follows the chosen format,
 * the two stop options exclude each other, and the interval is kept above zero.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace menu
{
    /// <summary>Options for image sequence.</summary>
    internal class saveBildfolgeOptions : Form
    {
        #region Variables

        /// <summary>
        /// The settings object given to the constructor. The constructor reads it, and startSaving
        /// and the two timestamp radio handlers write to it.
        /// </summary>
        imageStack options;

        /// <summary>
        /// Owns toolTip1, which InitializeComponent creates with it, and is disposed with the form
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ToolTip toolTip1;
        private CustomGroupBox groupBox3;
        private CustomGroupBox groupBox4;
        private System.Windows.Forms.Label lblQualitaet;
        internal System.Windows.Forms.RadioButton rbtnJpeg;
        internal System.Windows.Forms.RadioButton rbtnBitmap;
        internal System.Windows.Forms.TrackBar tbrJpgQualitaet;
        private System.Windows.Forms.TabPage tabPage3;
        private CustomGroupBox customGroupBox3;
        private System.Windows.Forms.Label label15;
        internal System.Windows.Forms.TextBox tbxEndeNumberOfFrames;
        internal System.Windows.Forms.CheckBox cbxStopNachAnzahl;
        private System.Windows.Forms.Label label14;
        internal System.Windows.Forms.TextBox tbxEndeSekunden;
        private System.Windows.Forms.Label label13;
        internal System.Windows.Forms.TextBox tbxEndeMinuten;
        internal System.Windows.Forms.CheckBox cbxStopNachZeit;
        private CustomGroupBox customGroupBox2;
        internal System.Windows.Forms.TextBox tbxIntervallSekunden;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        internal System.Windows.Forms.TextBox tbxIntervallMinuten;
        private CustomGroupBox customGroupBox1;
        internal System.Windows.Forms.RadioButton rbtnDatumUhrzeit;
        internal System.Windows.Forms.RadioButton rbtnUhrzeit;
        internal System.Windows.Forms.CheckBox cbxZeitstempel;
        private CustomGroupBox groupBox2;
        internal System.Windows.Forms.TextBox tbxDateisuffix;
        private System.Windows.Forms.Label label3;
        private CustomGroupBox groupBox1;
        private System.Windows.Forms.Button btnVerzeichnis;
        internal System.Windows.Forms.TextBox tbxOrdner;
        private System.Windows.Forms.Label label2;
        private CustomGroupBox groupBox5;
        private System.Windows.Forms.RadioButton rbtnDisplaySize;
        private System.Windows.Forms.RadioButton rbtnHalfSize;
        private System.Windows.Forms.RadioButton rbtnSizeNormal;
        private CustomGroupBox customGroupBox4;
        private System.Windows.Forms.CheckBox cbxSekunden;
        private System.Windows.Forms.CheckBox cbxMinuten;
        private System.Windows.Forms.CheckBox cbxStunden;
        private System.Windows.Forms.Label label4;
        #endregion





        /// <summary>
        /// Pass a non-null imageStack whose Quality lies within the slider's range of 10 to 100
        /// when IsJpg is set, because setting TrackBar.Value outside Minimum..Maximum throws.
        /// Control values set here raise their change handlers, so the order of the assignments
        /// below affects the result.
        /// </summary>
        public saveBildfolgeOptions(imageStack opts)
        {

            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterParent;            
            options = opts;

            // A null folder or prefix leaves its box as InitializeComponent set it.
            if (options.Verzeichnis != null)
            {
                this.tbxOrdner.Text = options.Verzeichnis;
            }
            if (options.Praefix != null)
            {
                this.tbxDateisuffix.Text = options.Praefix;
            }

            // Only true values are pushed to the controls; a false Timestamp, Uhrzeit or Datum
            // leaves the checkbox or radio in its designer state.
            if (options.Timestamp)
            {
                this.cbxZeitstempel.Checked = true;
            }
            if (options.Uhrzeit)
            {
                this.rbtnUhrzeit.Checked = true;
            }
            if (options.Datum)
            {
                this.rbtnDatumUhrzeit.Checked = true;
            }
            // The format flags are tested in the order IsJpg, IsBmp, IsMli. For IsMli, or when no
            // flag is set, no format radio is checked and the slider is fixed at 100 and disabled.
            if (options.IsJpg)
            {
                this.rbtnJpeg.Checked = true;
                this.tbrJpgQualitaet.Value = options.Quality;
            }
            else if (options.IsBmp)
            {
                this.rbtnBitmap.Checked = true;
                this.tbrJpgQualitaet.Value = 100;
                this.tbrJpgQualitaet.Enabled = false;
            }
            else if (options.IsMli)
            {
                this.tbrJpgQualitaet.Value = 100;
                this.tbrJpgQualitaet.Enabled = false;
            }
            else
            {
                this.tbrJpgQualitaet.Value = 100;
                this.tbrJpgQualitaet.Enabled = false;
            }
            // Any Sz other than isNormal and isHalf selects the display-size radio, so one size
            // choice is always shown.
            if (options.Sz == imageSize.isNormal)
            {
                this.rbtnSizeNormal.Checked = true;
            }
            else if (options.Sz == imageSize.isHalf)
            {
                this.rbtnHalfSize.Checked = true;
            }
            else
            {
                this.rbtnDisplaySize.Checked = true;
            }


            // Checking one stop box unchecks the other through its CheckedChanged handler. If both
            // flags are true, checking the time box last unchecks the count box, so only the time
            // stop stays checked.
            if (options.stopAfterNumber)
            {
                cbxStopNachAnzahl.Checked = true;
            }
            else
            {
                cbxStopNachAnzahl.Checked = false;

            }
            if (options.stopAfterTime)
            {
                cbxStopNachZeit.Checked = true;
            }
            else
            {
                cbxStopNachZeit.Checked = false;
            }


            // Each assignment raises TextChanged on the interval boxes. With minutes 0 and seconds
            // 0, the seconds handler rewrites its box to "1", so a zero interval is shown as 0 min
            // 1 s.
            tbxIntervallMinuten.Text = options.minutes.ToString();
            tbxIntervallSekunden.Text = options.seconds.ToString();
            tbxEndeSekunden.Text = options.numberOfSeconds.ToString();
            tbxEndeMinuten.Text = options.numberOfMinutes.ToString();

            tbxEndeNumberOfFrames.Text = options.numberOfFrames.ToString();
            cbxSekunden.Checked = options.showSeconds;
            cbxMinuten.Checked = options.showMinutes;
            cbxStunden.Checked = options.showHours;

            // Gives the folder box the focus when the dialog opens.
            tbxOrdner.Select();
        }

        /// <summary>
        /// Adds the extended window style named in the comment, under which Windows paints the form
        /// and its child controls together with double buffering, reducing flicker when the tabs
        /// redraw.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }


        /// <summary>
        /// Shows the slider value as a percentage; for example, 85 becomes "85%".
        /// </summary>
        private void tbrJpgQualitaet_ValueChanged(object sender, EventArgs e)
        {
            this.lblQualitaet.Text = this.tbrJpgQualitaet.Value.ToString() + "%";
        }

        /// <summary>
        /// Only rbtnBitmap is wired to this handler. Because both format radios sit in one group
        /// box, checking either one unchecks the other and fires it, and the slider ends up enabled
        /// exactly when JPEG is chosen.
        /// </summary>
        private void rbtnBitmap_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnJpeg.Checked)
            {
                this.tbrJpgQualitaet.Enabled = true;
            }
            else
            {
                this.tbrJpgQualitaet.Enabled = false;
            }
        }

        private void btnVerzeichnis_Click(object sender, EventArgs e)
        {
            selectPathForSequence();
        }

        #region SelectPath

        /// <summary>
        /// Reopens the picker by calling itself each time a read-only folder is chosen, until the
        /// user picks a writable one or cancels. The folder box changes only on a writable choice,
        /// and each call disposes its own dialog when it returns.
        /// </summary>
        private void selectPathForSequence()
        {
            using (FolderBrowserDialog folderbrowserdialog = new FolderBrowserDialog())
            {
                folderbrowserdialog.Description = Res2.T1009;

                if (folderbrowserdialog.ShowDialog() == DialogResult.OK)
                {
                    FileAttributes attributes = File.GetAttributes(folderbrowserdialog.SelectedPath);

                    // keep only the read-only attribute
                    attributes &= FileAttributes.ReadOnly;

                    // After the mask the value is either ReadOnly or zero, so this comparison
                    // tests that one bit.
                    if (attributes == FileAttributes.ReadOnly)
                    {
                        MessageBox.Show("Wählen Sie einen anderen Ordner.", "Ordner ist schreibgeschützt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        selectPathForSequence();
                    }
                    else
                    {
                        this.tbxOrdner.Text = folderbrowserdialog.SelectedPath;
                    }
                }
            }
        }
        #endregion SelectPath

        private void tbxOrdner_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            startSaving();
        }

        private void startSaving()
        {
            // The folder box also accepts a typed path, so existence is checked here and not only
            // in the picker.
            if (!Directory.Exists(this.tbxOrdner.Text))
            {
                MessageBox.Show(Res1.M182, Res1.M183, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.tabControl1.SelectedTab = this.tabPage1;
                this.btnVerzeichnis.Focus();

            }
            else
            {
                FileAttributes attributes = File.GetAttributes(this.tbxOrdner.Text);

                // keep only the read-only attribute
                attributes &= FileAttributes.ReadOnly;

                if (attributes == FileAttributes.ReadOnly)
                {
                    MessageBox.Show("Wählen Sie einen anderen Ordner.", "Ordner ist schreibgeschützt", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tabControl1.SelectedTab = tabPage1;
                    btnVerzeichnis.Focus();
                }
                else
                {
                
                    // Empty boxes become "0" so that the parsing below sees a number. Filling the
                    // minutes box fires its TextChanged, which turns an empty or "0" seconds box
                    // into "1", so two empty interval boxes end as 0 min 1 s.
                    if (tbxIntervallMinuten.Text == "")
                    {
                        tbxIntervallMinuten.Text = "0";
                    }
                    if (tbxIntervallSekunden.Text == "")
                    {
                        tbxIntervallSekunden.Text = "0";
                    }
                    if (tbxEndeMinuten.Text == "")
                    {
                        tbxEndeMinuten.Text = "0";
                    }
                    if (tbxEndeSekunden.Text == "")
                    {
                        tbxEndeSekunden.Text = "0";
                    }

                    if (tbxEndeNumberOfFrames.Text == "")
                    {
                        tbxEndeNumberOfFrames.Text = "0";
                    }


                

                    // The key filter stops only typed characters, so a pasted text or a number too
                    // long for Int32 is refused here, before Convert.ToInt32 below would throw.
                    foreach (TextBox Zahlenfeld in new TextBox[] { tbxIntervallMinuten, tbxIntervallSekunden, tbxEndeMinuten, tbxEndeSekunden, tbxEndeNumberOfFrames })
                    {
                        int Zahl;
                        // NumberStyles.None admits digits only, so signs, spaces and group
                        // separators fail, as does any value above Int32.MaxValue.
                        if (!int.TryParse(Zahlenfeld.Text, System.Globalization.NumberStyles.None, null, out Zahl))
                        {
                            MessageBox.Show(Form1.textDeEn("Bitte geben Sie eine gültige Zahl ein.", "Please enter a valid number."), Form1.textDeEn("Ungültige Zahl", "Invalid number"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                            this.tabControl1.SelectedTab = this.tabPage3;
                            Zahlenfeld.Focus();
                            return;
                        }
                    }

                    // From here the imageStack is written field by field. A check that fails
                    // later, such as the interval limit, returns with the prefix, folder,
                    // timestamp, format and size already stored.
                    int Minuten, Sekunden, Rest;
                    // An empty prefix is refused. A non-empty one is refused if it holds any of
                    // these nine characters, none of which Windows allows in file names.
                    if (this.tbxDateisuffix.Text != "")
                    {
                        char[] invalidChars = new char[] { '<', '>', '?', '"', ':', '|', '/', '\\', '*' };
                        foreach (char InvalidChar in invalidChars)
                        {
                            if (this.tbxDateisuffix.Text.Contains(InvalidChar.ToString()))
                            {
                                MessageBox.Show(Res1.M184, Res1.M185, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                this.tabControl1.SelectedTab = this.tabPage1;
                                this.tbxDateisuffix.Focus();
                                return;
                            }
                        }
                        this.options.Praefix = this.tbxDateisuffix.Text;
                    }
                    else
                    {
                        MessageBox.Show(Res1.M186, Res1.M187, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.tabControl1.SelectedTab = this.tabPage1;
                        this.tbxDateisuffix.Focus();
                        return;
                    }
                    this.options.Verzeichnis = this.tbxOrdner.Text;

                    // Timestamp is stored as true only when the checkbox is on and one of the two
                    // radios is chosen; a checked box with neither radio saves false.
                    if (this.cbxZeitstempel.Checked)
                    {
                        if (this.rbtnUhrzeit.Checked || this.rbtnDatumUhrzeit.Checked)
                        {
                            this.options.Timestamp = true;
                        }
                        else
                        {
                            this.options.Timestamp = false;
                        }
                    }
                    else
                    {
                        this.options.Timestamp = false;
                    }
                    if (this.rbtnUhrzeit.Checked)
                    {
                        this.options.Uhrzeit = true;
                    }
                    else
                    {
                        this.options.Uhrzeit = false;
                    }
                    if (this.rbtnDatumUhrzeit.Checked)
                    {
                        this.options.Datum = true;
                    }
                    else
                    {
                        this.options.Datum = false;
                    }

                    // The two format branches are independent. If neither radio is checked, as
                    // after opening with IsMli, IsJpg, IsBmp, IsMli and Quality keep their
                    // previous values.
                    if (this.rbtnJpeg.Checked)
                    {
                        this.options.IsJpg = true;
                        this.options.IsBmp = false;
                        this.options.IsMli = false;
                        this.options.Quality = this.tbrJpgQualitaet.Value;
                    }
                    if (this.rbtnBitmap.Checked)
                    {
                        this.options.IsBmp = true;
                        this.options.IsJpg = false;
                        this.options.IsMli = false;
                        this.options.Quality = 100;
                    }

                    if (this.rbtnSizeNormal.Checked)
                    {
                        this.options.Sz = imageSize.isNormal;

                    }
                    else if (this.rbtnHalfSize.Checked)
                    {

                        this.options.Sz = imageSize.isHalf;
                    }
                    else
                    {
                        this.options.Sz = imageSize.isDisplay;
                    }

                    // DivRem carries whole minutes out of the seconds box. For 3 min 135 s, it
                    // gives 2 min with remainder 15, so minutes is stored as 3 + 2 = 5 and seconds
                    // as 15.
                    Sekunden = Convert.ToInt32(this.tbxIntervallSekunden.Text);
                    Minuten = Math.DivRem(Sekunden, 60, out Rest);
                    this.options.minutes = Convert.ToInt32(this.tbxIntervallMinuten.Text);
                    this.options.minutes = this.options.minutes + Minuten;
                    this.options.seconds = Rest;


                    // The interval may be 60 min at most. 60 min 0 s passes, while 60 min 1 s and
                    // 61 min 0 s are rejected.
                    if (this.options.minutes > 60 || (this.options.minutes == 60 && this.options.seconds > 0))
                    {
                        MessageBox.Show(Res1.M188, Res1.M189, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        this.tabControl1.SelectedTab = this.tabPage3;
                        this.tbxIntervallMinuten.Focus();
                        return;
                    }


                    // Both stop amounts, frames and time, are stored even when their checkbox is
                    // off.
                    this.options.stopAfterNumber = cbxStopNachAnzahl.Checked;
                    this.options.stopAfterTime = cbxStopNachZeit.Checked;

                    this.options.numberOfFrames = Convert.ToInt32(this.tbxEndeNumberOfFrames.Text);


                    // This uses the same carry as the interval, so 0 min 600 s is stored as 10 min
                    // 0 s. No upper limit is applied to the stop time.
                    Sekunden = Convert.ToInt32(this.tbxEndeSekunden.Text);
                    Minuten = Math.DivRem(Sekunden, 60, out Rest);
                    this.options.numberOfMinutes = Convert.ToInt32(this.tbxEndeMinuten.Text);
                    this.options.numberOfMinutes = this.options.numberOfMinutes + Minuten;
                    this.options.numberOfSeconds = Rest;

                    this.options.showHours = cbxStunden.Checked;
                    this.options.showMinutes = cbxMinuten.Checked;
                    this.options.showSeconds = cbxSekunden.Checked;

                    // When the form is shown modally, assigning DialogResult closes it and returns
                    // OK to the caller.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Unchecking clears and disables both radios. Clearing the one that was checked fires its
        /// handler, which at once sets the matching imageStack field to false.
        /// </summary>
        private void cbxZeitstempel_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxZeitstempel.Checked)
            {
                this.rbtnDatumUhrzeit.Enabled = true;
                this.rbtnUhrzeit.Enabled = true;
            }
            else
            {
                this.rbtnDatumUhrzeit.Enabled = false;
                this.rbtnUhrzeit.Enabled = false;
                this.rbtnDatumUhrzeit.Checked = false;
                this.rbtnUhrzeit.Checked = false;
            }

        }

        /// <summary>
        /// Writes into the imageStack as soon as the radio changes, not only on OK; startSaving
        /// later writes the same field again.
        /// </summary>
        private void rbtnUhrzeit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnUhrzeit.Checked)
            {
                this.options.Uhrzeit = true;
            }
            else
            {
                this.options.Uhrzeit = false;
            }
        }

        private void rbtnDatumUhrzeit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnDatumUhrzeit.Checked)
            {
                this.options.Datum = true;
            }
            else
            {
                this.options.Datum = false;
            }
        }

        /// <summary>
        /// Shared KeyPress filter for all five number boxes. Digits and control keys such as
        /// Backspace pass; setting Handled drops every other typed character.
        /// </summary>
        private void tbxIntervallMinuten_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// The two stop options exclude each other: checking this one unchecks the count option,
        /// whose handler then disables the frame count box. Both options may be off at once.
        /// </summary>
        private void cbxStopNachZeit_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxStopNachZeit.Checked)
            {
                this.cbxStopNachAnzahl.Checked = false;
                this.tbxEndeMinuten.Enabled = true;
                this.tbxEndeSekunden.Enabled = true;
            }
            else
            {
                this.tbxEndeMinuten.Enabled = false;
                this.tbxEndeSekunden.Enabled = false;

            }
        }

        /// <summary>
        /// Mirror of the time handler: checking the count unchecks the time option, whose handler
        /// then disables the minute and second boxes.
        /// </summary>
        private void cbxStopNachAnzahl_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbxStopNachAnzahl.Checked)
            {
                this.cbxStopNachZeit.Checked = false;
                this.tbxEndeNumberOfFrames.Enabled = true;
            }
            else
            {
                this.tbxEndeNumberOfFrames.Enabled = false;
            }
        }

        private void btnOK_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Closes a modal form with Cancel without copying anything back from the controls, though
        /// the timestamp radio handlers may already have changed the imageStack.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }



        /// <summary>
        /// Enter runs the same checks as the OK button. It is taken on key down, so the release of
        /// an Enter that closed a message box or the folder picker does not run them again.
        /// </summary>
        private void saveBildfolgeOptions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                startSaving();
            }
        }



        /// <summary>
        /// KeyPreview is set, so these keys arrive here from any control.
        /// </summary>
        private void saveBildfolgeOptions_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        private void rbtnDisplaySize_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When hours and seconds are both checked, minutes is forced on; for example, checking
        /// hours while seconds is on also checks minutes. cbxMinuten has no handler, so unchecking
        /// it afterwards is not reverted.
        /// </summary>
        private void cbxStunden_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxStunden.Checked)
            {
                if (cbxSekunden.Checked)
                {
                    cbxMinuten.Checked = true;
                }
            }
        }

        /// <summary>
        /// Applies the same rule as cbxStunden_CheckedChanged, fired from the seconds box.
        /// </summary>
        private void cbxSekunden_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxStunden.Checked)
            {
                if (cbxSekunden.Checked)
                {
                    cbxMinuten.Checked = true;
                }
            }
        }
        #region Intervallschaltung
        /// <summary>
        /// Keeps the interval above zero: when both boxes read "0" or are empty, seconds becomes
        /// "1". That assignment fires this handler again, which then stops because the text is now
        /// "1".
        /// </summary>
        private void tbxIntervallSekunden_TextChanged(object sender, EventArgs e)
        {
            if (tbxIntervallSekunden.Text == "0" || tbxIntervallSekunden.Text == "")
            {
                if (tbxIntervallMinuten.Text == "0" || tbxIntervallMinuten.Text == "")
                {
                    tbxIntervallSekunden.Text = "1";
                }
            }
        }

        /// <summary>
        /// Applies the same rule to edits of the minutes box; for example, typing minutes "0" while
        /// seconds is empty sets seconds to "1".
        /// </summary>
        private void tbxIntervallMinuten_TextChanged(object sender, EventArgs e)
        {
            if (tbxIntervallSekunden.Text == "0" || tbxIntervallSekunden.Text == "")
            {
                if (tbxIntervallMinuten.Text == "0" || tbxIntervallMinuten.Text == "")
                {
                    tbxIntervallSekunden.Text = "1";
                }
            }

        }
        #endregion Intervallschaltung

        private void customGroupBox4_Enter(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container, and toolTip1 with it, only on an explicit Dispose
            // call and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(saveBildfolgeOptions));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.customGroupBox1 = new CustomGroupBox();
            this.rbtnDatumUhrzeit = new System.Windows.Forms.RadioButton();
            this.rbtnUhrzeit = new System.Windows.Forms.RadioButton();
            this.cbxZeitstempel = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new CustomGroupBox();
            this.tbxDateisuffix = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new CustomGroupBox();
            this.btnVerzeichnis = new System.Windows.Forms.Button();
            this.tbxOrdner = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox5 = new CustomGroupBox();
            this.rbtnDisplaySize = new System.Windows.Forms.RadioButton();
            this.rbtnHalfSize = new System.Windows.Forms.RadioButton();
            this.rbtnSizeNormal = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new CustomGroupBox();
            this.lblQualitaet = new System.Windows.Forms.Label();
            this.tbrJpgQualitaet = new System.Windows.Forms.TrackBar();
            this.groupBox3 = new CustomGroupBox();
            this.rbtnJpeg = new System.Windows.Forms.RadioButton();
            this.rbtnBitmap = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.customGroupBox4 = new CustomGroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxSekunden = new System.Windows.Forms.CheckBox();
            this.cbxMinuten = new System.Windows.Forms.CheckBox();
            this.cbxStunden = new System.Windows.Forms.CheckBox();
            this.customGroupBox3 = new CustomGroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxEndeNumberOfFrames = new System.Windows.Forms.TextBox();
            this.cbxStopNachAnzahl = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxEndeSekunden = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxEndeMinuten = new System.Windows.Forms.TextBox();
            this.cbxStopNachZeit = new System.Windows.Forms.CheckBox();
            this.customGroupBox2 = new CustomGroupBox();
            this.tbxIntervallSekunden = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxIntervallMinuten = new System.Windows.Forms.TextBox();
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
            this.tabPage3.SuspendLayout();
            this.customGroupBox4.SuspendLayout();
            this.customGroupBox3.SuspendLayout();
            this.customGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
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
            this.customGroupBox1.Controls.Add(this.rbtnDatumUhrzeit);
            this.customGroupBox1.Controls.Add(this.rbtnUhrzeit);
            this.customGroupBox1.Controls.Add(this.cbxZeitstempel);
            this.customGroupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.customGroupBox1.Name = "customGroupBox1";
            this.customGroupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.customGroupBox1, resources.GetString("customGroupBox1.ToolTip"));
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
            this.groupBox2.Controls.Add(this.tbxDateisuffix);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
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
            this.groupBox1.Controls.Add(this.btnVerzeichnis);
            this.groupBox1.Controls.Add(this.tbxOrdner);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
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
            this.toolTip1.SetToolTip(this.tbxOrdner, resources.GetString("tbxOrdner.ToolTip"));
            this.tbxOrdner.TextChanged += new System.EventHandler(this.tbxOrdner_TextChanged);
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
            // 
            // rbtnSizeNormal
            // 
            resources.ApplyResources(this.rbtnSizeNormal, "rbtnSizeNormal");
            this.rbtnSizeNormal.Name = "rbtnSizeNormal";
            this.rbtnSizeNormal.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtnSizeNormal, resources.GetString("rbtnSizeNormal.ToolTip"));
            this.rbtnSizeNormal.UseVisualStyleBackColor = true;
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
            this.groupBox3.Controls.Add(this.rbtnJpeg);
            this.groupBox3.Controls.Add(this.rbtnBitmap);
            this.groupBox3.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // rbtnJpeg
            // 
            resources.ApplyResources(this.rbtnJpeg, "rbtnJpeg");
            this.rbtnJpeg.Name = "rbtnJpeg";
            this.rbtnJpeg.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtnJpeg, resources.GetString("rbtnJpeg.ToolTip"));
            this.rbtnJpeg.UseVisualStyleBackColor = true;
            // 
            // rbtnBitmap
            // 
            resources.ApplyResources(this.rbtnBitmap, "rbtnBitmap");
            this.rbtnBitmap.Name = "rbtnBitmap";
            this.rbtnBitmap.TabStop = true;
            this.toolTip1.SetToolTip(this.rbtnBitmap, resources.GetString("rbtnBitmap.ToolTip"));
            this.rbtnBitmap.UseVisualStyleBackColor = true;
            this.rbtnBitmap.CheckedChanged += new System.EventHandler(this.rbtnBitmap_CheckedChanged);
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.tabPage3.Controls.Add(this.customGroupBox4);
            this.tabPage3.Controls.Add(this.customGroupBox3);
            this.tabPage3.Controls.Add(this.customGroupBox2);
            this.tabPage3.Name = "tabPage3";
            this.toolTip1.SetToolTip(this.tabPage3, resources.GetString("tabPage3.ToolTip"));
            // 
            // customGroupBox4
            // 
            resources.ApplyResources(this.customGroupBox4, "customGroupBox4");
            this.customGroupBox4.Controls.Add(this.label4);
            this.customGroupBox4.Controls.Add(this.cbxSekunden);
            this.customGroupBox4.Controls.Add(this.cbxMinuten);
            this.customGroupBox4.Controls.Add(this.cbxStunden);
            this.customGroupBox4.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.customGroupBox4.Name = "customGroupBox4";
            this.customGroupBox4.TabStop = false;
            this.toolTip1.SetToolTip(this.customGroupBox4, resources.GetString("customGroupBox4.ToolTip"));
            this.customGroupBox4.Enter += new System.EventHandler(this.customGroupBox4_Enter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            this.toolTip1.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            // 
            // cbxSekunden
            // 
            resources.ApplyResources(this.cbxSekunden, "cbxSekunden");
            this.cbxSekunden.Name = "cbxSekunden";
            this.toolTip1.SetToolTip(this.cbxSekunden, resources.GetString("cbxSekunden.ToolTip"));
            this.cbxSekunden.UseVisualStyleBackColor = true;
            this.cbxSekunden.CheckedChanged += new System.EventHandler(this.cbxSekunden_CheckedChanged);
            // 
            // cbxMinuten
            // 
            resources.ApplyResources(this.cbxMinuten, "cbxMinuten");
            this.cbxMinuten.Name = "cbxMinuten";
            this.toolTip1.SetToolTip(this.cbxMinuten, resources.GetString("cbxMinuten.ToolTip"));
            this.cbxMinuten.UseVisualStyleBackColor = true;
            // 
            // cbxStunden
            // 
            resources.ApplyResources(this.cbxStunden, "cbxStunden");
            this.cbxStunden.Name = "cbxStunden";
            this.toolTip1.SetToolTip(this.cbxStunden, resources.GetString("cbxStunden.ToolTip"));
            this.cbxStunden.UseVisualStyleBackColor = true;
            this.cbxStunden.CheckedChanged += new System.EventHandler(this.cbxStunden_CheckedChanged);
            // 
            // customGroupBox3
            // 
            resources.ApplyResources(this.customGroupBox3, "customGroupBox3");
            this.customGroupBox3.Controls.Add(this.label15);
            this.customGroupBox3.Controls.Add(this.tbxEndeNumberOfFrames);
            this.customGroupBox3.Controls.Add(this.cbxStopNachAnzahl);
            this.customGroupBox3.Controls.Add(this.label14);
            this.customGroupBox3.Controls.Add(this.tbxEndeSekunden);
            this.customGroupBox3.Controls.Add(this.label13);
            this.customGroupBox3.Controls.Add(this.tbxEndeMinuten);
            this.customGroupBox3.Controls.Add(this.cbxStopNachZeit);
            this.customGroupBox3.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.customGroupBox3.Name = "customGroupBox3";
            this.customGroupBox3.TabStop = false;
            this.toolTip1.SetToolTip(this.customGroupBox3, resources.GetString("customGroupBox3.ToolTip"));
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.toolTip1.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            // 
            // tbxEndeNumberOfFrames
            // 
            resources.ApplyResources(this.tbxEndeNumberOfFrames, "tbxEndeNumberOfFrames");
            this.tbxEndeNumberOfFrames.Name = "tbxEndeNumberOfFrames";
            this.toolTip1.SetToolTip(this.tbxEndeNumberOfFrames, resources.GetString("tbxEndeNumberOfFrames.ToolTip"));
            this.tbxEndeNumberOfFrames.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxIntervallMinuten_KeyPress);
            // 
            // cbxStopNachAnzahl
            // 
            resources.ApplyResources(this.cbxStopNachAnzahl, "cbxStopNachAnzahl");
            this.cbxStopNachAnzahl.Name = "cbxStopNachAnzahl";
            this.toolTip1.SetToolTip(this.cbxStopNachAnzahl, resources.GetString("cbxStopNachAnzahl.ToolTip"));
            this.cbxStopNachAnzahl.UseVisualStyleBackColor = true;
            this.cbxStopNachAnzahl.CheckedChanged += new System.EventHandler(this.cbxStopNachAnzahl_CheckedChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.toolTip1.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            // 
            // tbxEndeSekunden
            // 
            resources.ApplyResources(this.tbxEndeSekunden, "tbxEndeSekunden");
            this.tbxEndeSekunden.Name = "tbxEndeSekunden";
            this.toolTip1.SetToolTip(this.tbxEndeSekunden, resources.GetString("tbxEndeSekunden.ToolTip"));
            this.tbxEndeSekunden.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxIntervallMinuten_KeyPress);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.toolTip1.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            // 
            // tbxEndeMinuten
            // 
            resources.ApplyResources(this.tbxEndeMinuten, "tbxEndeMinuten");
            this.tbxEndeMinuten.Name = "tbxEndeMinuten";
            this.toolTip1.SetToolTip(this.tbxEndeMinuten, resources.GetString("tbxEndeMinuten.ToolTip"));
            this.tbxEndeMinuten.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxIntervallMinuten_KeyPress);
            // 
            // cbxStopNachZeit
            // 
            resources.ApplyResources(this.cbxStopNachZeit, "cbxStopNachZeit");
            this.cbxStopNachZeit.Name = "cbxStopNachZeit";
            this.toolTip1.SetToolTip(this.cbxStopNachZeit, resources.GetString("cbxStopNachZeit.ToolTip"));
            this.cbxStopNachZeit.UseVisualStyleBackColor = true;
            this.cbxStopNachZeit.CheckedChanged += new System.EventHandler(this.cbxStopNachZeit_CheckedChanged);
            // 
            // customGroupBox2
            // 
            resources.ApplyResources(this.customGroupBox2, "customGroupBox2");
            this.customGroupBox2.Controls.Add(this.tbxIntervallSekunden);
            this.customGroupBox2.Controls.Add(this.label10);
            this.customGroupBox2.Controls.Add(this.label9);
            this.customGroupBox2.Controls.Add(this.tbxIntervallMinuten);
            this.customGroupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.customGroupBox2.Name = "customGroupBox2";
            this.customGroupBox2.TabStop = false;
            this.toolTip1.SetToolTip(this.customGroupBox2, resources.GetString("customGroupBox2.ToolTip"));
            // 
            // tbxIntervallSekunden
            // 
            resources.ApplyResources(this.tbxIntervallSekunden, "tbxIntervallSekunden");
            this.tbxIntervallSekunden.Name = "tbxIntervallSekunden";
            this.toolTip1.SetToolTip(this.tbxIntervallSekunden, resources.GetString("tbxIntervallSekunden.ToolTip"));
            this.tbxIntervallSekunden.TextChanged += new System.EventHandler(this.tbxIntervallSekunden_TextChanged);
            this.tbxIntervallSekunden.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxIntervallMinuten_KeyPress);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            this.toolTip1.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            this.toolTip1.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            // 
            // tbxIntervallMinuten
            // 
            resources.ApplyResources(this.tbxIntervallMinuten, "tbxIntervallMinuten");
            this.tbxIntervallMinuten.Name = "tbxIntervallMinuten";
            this.toolTip1.SetToolTip(this.tbxIntervallMinuten, resources.GetString("tbxIntervallMinuten.ToolTip"));
            this.tbxIntervallMinuten.TextChanged += new System.EventHandler(this.tbxIntervallMinuten_TextChanged);
            this.tbxIntervallMinuten.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxIntervallMinuten_KeyPress);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnOK.Name = "btnOK";
            this.toolTip1.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnOK_MouseClick);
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
            // saveBildfolgeOptions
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
            this.Name = "saveBildfolgeOptions";
            this.ShowInTaskbar = false;
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.TopMost = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveBildfolgeOptions_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.saveBildfolgeOptions_KeyUp);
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
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrJpgQualitaet)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.customGroupBox4.ResumeLayout(false);
            this.customGroupBox4.PerformLayout();
            this.customGroupBox3.ResumeLayout(false);
            this.customGroupBox3.PerformLayout();
            this.customGroupBox2.ResumeLayout(false);
            this.customGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
