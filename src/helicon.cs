/*
 * The constructor copies the caller's settings into the controls, clamped to each control's range.
 * Each checkbox or method change runs enableElements, so dependent controls stay in step. OK
 * checks the program path only while stacking is on, then writes every setting back into the same
 * object and closes; Cancel closes without writing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Settings of focus stacking with the external stacking program: on/off, the program's path,
    /// whether it runs hidden, and the method with its radius and smoothing. OK writes them into
    /// the helicon_values the dialog was opened with.
    /// </summary>
    public partial class helicon : Form
    {
        /// <summary>
        /// This is the caller's object, not a copy, so changes on OK reach the caller through its
        /// own reference.
        /// </summary>
        private helicon_values values;

        public helicon(helicon_values values)
        {
            this.InitializeComponent();
            this.values = values;
            this.cbxAktiv.Checked = values.isActive;
            this.txtDir.Text = values.dir ?? "";
            this.cbxHidden.Checked = values.HeliconHidden;
            // An out-of-range index or spin value would throw, so each is clamped: Method 5 with
            // three items becomes 2, and Radius 100 becomes 64.
            this.cbMethod.SelectedIndex = Math.Max(0, Math.Min(this.cbMethod.Items.Count - 1, values.Method));
            this.nudRadius.Value = Math.Max(this.nudRadius.Minimum, Math.Min(this.nudRadius.Maximum, values.Radius));
            this.nudGlaettung.Value = Math.Max(this.nudGlaettung.Minimum, Math.Min(this.nudGlaettung.Maximum, values.Glättung));
            // Setting the checkboxes fires their handlers only if the value changes, and possibly
            // before the method is set, so one final call makes the enabled state match all the
            // loaded values.
            this.enableElements();
        }

        /// <summary>
        /// Path and browse controls need stacking on; method and smoothing also need hidden mode.
        /// </summary>
        private void enableElements()
        {
            bool on = this.cbxAktiv.Checked;
            this.txtDir.Enabled = on;
            this.btnBrowse.Enabled = on;
            this.cbxHidden.Enabled = on;
            bool hidden = on && this.cbxHidden.Checked;
            this.cbMethod.Enabled = hidden;
            // Method 2 (C) works without a radius.
            this.nudRadius.Enabled = hidden && this.cbMethod.SelectedIndex != 2;
            this.nudGlaettung.Enabled = hidden;
        }

        private void cbxAktiv_CheckedChanged(object sender, EventArgs e)
        {
            this.enableElements();
        }

        private void cbxHidden_CheckedChanged(object sender, EventArgs e)
        {
            this.enableElements();
        }

        private void cbMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.enableElements();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = Form1.textDeEn("Programm für die Fokusstapelung", "Program for focus stacking");
                ofd.Filter = Form1.textDeEn("Programme (*.exe)|*.exe|Alle Dateien (*.*)|*.*", "Programs (*.exe)|*.exe|All files (*.*)|*.*");
                try
                {
                    // The current program is preselected only if it exists; a malformed path
                    // throwing ArgumentException leaves the dialog at its default folder.
                    if (this.txtDir.Text.Length > 0 && File.Exists(this.txtDir.Text))
                    {
                        ofd.InitialDirectory = Path.GetDirectoryName(this.txtDir.Text);
                        ofd.FileName = Path.GetFileName(this.txtDir.Text);
                    }
                }
                catch (ArgumentException)
                {
                }
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtDir.Text = ofd.FileName;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string dir = this.txtDir.Text.Trim();
            // An inactive setup is saved with any text, even an empty one.
            if (this.cbxAktiv.Checked && !File.Exists(dir))
            {
                MessageBox.Show(this, Form1.textDeEn("Das Programm für die Fokusstapelung wurde nicht gefunden:\r\n", "The program for focus stacking was not found:\r\n") + dir, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Returning keeps the dialog open, and nothing in values has changed yet.
                return;
            }
            this.values.isActive = this.cbxAktiv.Checked;
            this.values.dir = dir;
            this.values.HeliconHidden = this.cbxHidden.Checked;
            this.values.Method = this.cbMethod.SelectedIndex;
            // The spin boxes have no decimal places, so the cast loses nothing.
            this.values.Radius = (int)this.nudRadius.Value;
            this.values.Glättung = (int)this.nudGlaettung.Value;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
