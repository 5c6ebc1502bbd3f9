using System;
using System.Reflection;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Gamma dialog of the full-screen bar: a slider and the 0.45 and 1.0 buttons that act on the
    /// work area's gamma controls, so the camera and the work area stay in step.
    /// </summary>
    public partial class Gamma : Form
    {
        private Form1 TForm;
        private bool fromCode;

        public Gamma(Form1 tf)
        {
            this.InitializeComponent();
            this.TForm = tf;
            this.readFromMainWindow();
        }

        /// <summary>
        /// Takes range, value and enabled state from the main window's gamma slider.
        /// </summary>
        private void readFromMainWindow()
        {
            if (this.TForm == null || this.TForm.tbrGamma == null)
            {
                return;
            }
            TrackBar src = this.TForm.tbrGamma;
            this.tbrGammaDiag.Minimum = src.Minimum;
            this.tbrGammaDiag.Maximum = src.Maximum;
            this.tbrGammaDiag.Enabled = src.Enabled;
            this.btn045.Enabled = this.TForm.btn_Gamma045.Enabled;
            this.btn100.Enabled = this.TForm.btnGamma_eins.Enabled;
            this.takeValue();
        }

        /// <summary>
        /// Takes the value of the main window's gamma slider after a button set it. (While this
        /// dialog is open the main window counts as disabled, so its enabled states are not read
        /// again.)
        /// </summary>
        private void takeValue()
        {
            this.fromCode = true;
            TrackBar src = this.TForm.tbrGamma;
            this.tbrGammaDiag.Value = Math.Max(this.tbrGammaDiag.Minimum, Math.Min(this.tbrGammaDiag.Maximum, src.Value));
            this.showValue();
            this.fromCode = false;
        }

        private void showValue()
        {
            this.lblWert.Text = (this.tbrGammaDiag.Value / 100.0).ToString("0.00");
        }

        private void tbrGammaDiag_Scroll(object sender, EventArgs e)
        {
            this.showValue();
            if (this.fromCode || this.TForm == null)
            {
                return;
            }
            TrackBar dst = this.TForm.tbrGamma;
            dst.Value = Math.Max(dst.Minimum, Math.Min(dst.Maximum, this.tbrGammaDiag.Value));
            // The work area's slider handler sets the camera's gamma as if it had been moved.
            raiseScroll(dst);
        }

        private void btn045_Click(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                // the work area is hidden in full screen, where its button would not take a click
                this.TForm.Btn_Gamma_045_Click(this.TForm.btn_Gamma045, EventArgs.Empty);
                this.takeValue();
            }
        }

        private void btn100_Click(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                this.TForm.Btn_Gamma_eins_Click(this.TForm.btnGamma_eins, EventArgs.Empty);
                this.takeValue();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Raises a track bar's Scroll event as a user's move would.
        /// </summary>
        internal static void raiseScroll(TrackBar tb)
        {
            MethodInfo m = typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(EventArgs) }, null);
            if (m != null)
            {
                m.Invoke(tb, new object[] { EventArgs.Empty });
            }
        }
    }
}
