using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Dialog for the size of the buttons of the full-screen bars. The preview button shows the
    /// chosen size; OK stores it in the main window's btnSize and lays the bars out again.
    /// </summary>
    public partial class BSize : Form
    {
        private Display MDSP;

        /// <summary>
        /// The chosen button size in pixels.
        /// </summary>
        internal int newSize;

        public BSize(int btnSize, Display dsp)
        {
            this.InitializeComponent();
            this.MDSP = dsp;
            if (dsp != null && dsp.MainWnd != null && dsp.MainWnd.useEnglish)
            {
                this.Text = "Button size";
                this.lblSize.Text = "Size of the buttons (pixels):";
                this.btnCancel.Text = "Cancel";
            }
            this.newSize = Math.Max((int)this.nudSize.Minimum, Math.Min((int)this.nudSize.Maximum, btnSize));
            this.tbrSize.Value = this.newSize;
            this.nudSize.Value = this.newSize;
            this.showPreview();
        }

        private void tbrSize_Scroll(object sender, EventArgs e)
        {
            if (this.nudSize.Value != this.tbrSize.Value)
            {
                this.nudSize.Value = this.tbrSize.Value;
            }
        }

        private void nudSize_ValueChanged(object sender, EventArgs e)
        {
            this.newSize = (int)this.nudSize.Value;
            if (this.tbrSize.Value != this.newSize)
            {
                this.tbrSize.Value = this.newSize;
            }
            this.showPreview();
        }

        private void showPreview()
        {
            this.btnPreview.Size = new Size(this.newSize, this.newSize);
            this.btnPreview.Location = new Point((this.pnlPreview.ClientSize.Width - this.newSize) / 2, (this.pnlPreview.ClientSize.Height - this.newSize) / 2);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.applySize();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Stores the size and, while the display is in full screen, resizes the visible bars.
        /// </summary>
        internal void applySize()
        {
            if (this.MDSP == null || this.MDSP.MainWnd == null)
            {
                return;
            }
            this.MDSP.MainWnd.btnSize = this.newSize;
            this.MDSP.topControlFS.resizeMyButtons(this.newSize);
            this.MDSP.btmControlFS.resizeMyButtons(this.newSize);
            this.MDSP.btnControlFS.resizeMyButtons(this.newSize);
            if (this.MDSP.FullScreen)
            {
                this.MDSP.setButtonSize(this.newSize);
                this.MDSP.topControlFS.adjustElements(false);
                this.MDSP.btmControlFS.adjustElements(false);
                this.MDSP.btnControlFS.checkVisibility(false);
            }
        }
    }
}
