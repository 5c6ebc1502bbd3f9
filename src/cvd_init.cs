using System;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Short guide shown before the colour-fringe compensation starts: what to put under the
    /// microscope and how the values act. OK continues, Cancel does not start the compensation.
    /// </summary>
    public partial class cvd_init : Form
    {
        public cvd_init()
        {
            this.InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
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
