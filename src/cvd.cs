using System;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Colour-fringe (CVD) compensation dialog for one microscope/zoom/objective combination: the
    /// red and blue channels are scaled against green and the image shifted; every change is shown
    /// on the image at once. OK stores the values in the combination (Form1.saveCVD), Cancel goes
    /// back to the stored values and drops a combination the dialog was opened for.
    /// </summary>
    public partial class cvd : Form
    {
        private cvdKombi kombi;
        private Form1 MainWnd;
        private myImagingControl IC;
        private bool newCVDAdded;
        private bool fromCode;
        private bool finished;

        public cvd(cvdKombi kombi, Form1 mainWnd, myImagingControl ic, bool newCVDAdded)
        {
            this.InitializeComponent();
            this.kombi = kombi;
            this.MainWnd = mainWnd;
            this.IC = ic;
            this.newCVDAdded = newCVDAdded;
            this.finished = false;

            this.fromCode = true;
            this.nudRot.Value = clamp((decimal)kombi.Red_V, this.nudRot);
            this.nudBlau.Value = clamp((decimal)kombi.Blue_V, this.nudBlau);
            this.nudHoriz.Value = clamp(kombi.horizShift, this.nudHoriz);
            this.nudVert.Value = clamp(kombi.vertiShift, this.nudVert);
            this.cbxSaveWithCVDCorr.Checked = kombi.saveWithCVDCorr;
            this.cbxOhneRahmen.Checked = kombi.saveWithoutGreyFrame;
            this.cbxOhneRahmen.Enabled = this.cbxSaveWithCVDCorr.Checked;
            this.fromCode = false;
            this.lblKombination.Text = kombi.Kombination;
            if (mainWnd != null)
            {
                mainWnd.cvdWindowOpen = true;
            }
        }

        /// <summary>
        /// Scale of the red channel against green (1 = unchanged).
        /// </summary>
        internal double Red_Value
        {
            get { return (double)this.nudRot.Value; }
        }

        /// <summary>
        /// Scale of the blue channel against green (1 = unchanged).
        /// </summary>
        internal double Blue_Value
        {
            get { return (double)this.nudBlau.Value; }
        }

        /// <summary>
        /// Horizontal shift in pixels.
        /// </summary>
        internal int Horiz_Value
        {
            get { return (int)this.nudHoriz.Value; }
        }

        /// <summary>
        /// Vertical shift in pixels.
        /// </summary>
        internal int Vert_Value
        {
            get { return (int)this.nudVert.Value; }
        }

        private static decimal clamp(decimal v, NumericUpDown n)
        {
            return Math.Max(n.Minimum, Math.Min(n.Maximum, v));
        }

        /// <summary>
        /// Shows the current values on the image.
        /// </summary>
        private void nud_ValueChanged(object sender, EventArgs e)
        {
            if (this.fromCode || this.IC == null)
            {
                return;
            }
            this.IC.manageCVDImage(true, this.Red_Value, this.Blue_Value, this.Horiz_Value, this.Vert_Value, false, true);
        }

        private void cbxSaveWithCVDCorr_CheckedChanged(object sender, EventArgs e)
        {
            this.cbxOhneRahmen.Enabled = this.cbxSaveWithCVDCorr.Checked;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            this.fromCode = true;
            this.nudRot.Value = 1;
            this.nudBlau.Value = 1;
            this.nudHoriz.Value = 0;
            this.nudVert.Value = 0;
            this.fromCode = false;
            this.nud_ValueChanged(this, EventArgs.Empty);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // the still image shows what is saved from now on
            if (this.IC != null)
            {
                this.IC.manageCVDImage(this.cbxSaveWithCVDCorr.Checked, this.Red_Value, this.Blue_Value, this.Horiz_Value, this.Vert_Value, this.cbxOhneRahmen.Checked, true);
            }
            this.MainWnd.saveCVD();
            this.MainWnd.cvdKompensActive = !(this.Red_Value == 1 && this.Blue_Value == 1);
            this.finished = true;
            this.MainWnd.saveConfiguration();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Closing without OK drops a new combination and shows the stored values again; in any
        /// case the main window's controls that manageCVD locked are released.
        /// </summary>
        private void cvd_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.MainWnd == null)
            {
                return;
            }
            if (!this.finished)
            {
                if (this.newCVDAdded)
                {
                    this.MainWnd.removeNewCVDDef();
                }
                if (this.IC != null)
                {
                    this.IC.manageCVDImage(true, this.kombi.Red_V, this.kombi.Blue_V, this.kombi.horizShift, this.kombi.vertiShift, false, true);
                }
            }
            this.MainWnd.cvdWindowOpen = false;
            this.MainWnd.tsbtn_Videosequenz_speichern.Enabled = true;
            this.MainWnd.tsmiDatei.Enabled = true;
            if (this.MainWnd.MeasureDisplay != null)
            {
                this.MainWnd.MeasureDisplay.tsmiVideo.Enabled = true;
                this.MainWnd.MeasureDisplay.activateAllButtons();
            }
            if (this.MainWnd.cvdKompens == this)
            {
                this.MainWnd.cvdKompens = null;
            }
        }
    }
}
