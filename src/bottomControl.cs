/*
 * Lays out a bottom strip with one row of buttons: import, MLI, JPG, BMP and TIF, plus a close
 * button. Sizes and gaps come from aktSize, and the strip keeps itself docked near the bottom of
 * TForm. Clicks are passed on to TForm or its MeasureDisplay. The three save buttons are shown or
 * hidden by makeButtonsVisible and hideButtons, which both rerun the layout. TForm must be
 * assigned before any layout or click, because each of these paths uses it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// A serializable set of image settings; only its fields are declared here.
    /// </summary>
    [Serializable]
    internal class booster
    {
        internal int denoiseLevel;
        internal bool isAntiAlias;
        internal int sharpnessLevel;
        internal bool isDeshaded;
        internal int blackLevel;
    }

    public partial class bottomControl : ScreenControl
    {
        private System.Drawing.Point Closer;
        private int ctrlWidthExpanded;
        private bool buttonsVisible;
        internal Form1 TForm;
        public bottomControl()
        {
            InitializeComponent();
            buttonsVisible = false;
            // Read after InitializeComponent, so the close button's position and the width come
            // from the designer resources.
            Closer = new System.Drawing.Point(btnCloseButtons.Location.X, btnCloseButtons.Location.Y);
            ctrlWidthExpanded = this.Width;
        }

        private void btnCloseButtons_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            // Passing true recenters the strip at the docked bottom position, so it comes back
            // there when shown again; TForm's flag is cleared to match the hidden state.
            adjustElements(true);
            TForm.bottomControlVisible = false;
        }

        /// <summary>
        /// Worked example with aktSize 48: a and margin are 8 and gap is 12, so Import sits at
        /// (8,8) and MLI at x 68. When visible, JPG goes to 128, BMP to 188 and TIF to 248. Hidden
        /// buttons keep their last positions.
        /// </summary>
        internal void adjustElements(Boolean resetLocation)
        {
            int a, margin, c, gap;
            a = aktSize / 6;
            margin = aktSize / 6;
            gap = aktSize / 4;

            //vertical margins
            btn_Import.Location = new System.Drawing.Point(margin, a);
            btn_Import.Margin = new System.Windows.Forms.Padding(3, 3, 3, a); //must be set in addition

            c = btn_Import.Location.X + aktSize + gap;
            a = btn_Import.Location.Y;
            btn_MLI.Location = new System.Drawing.Point(c, a);

            if (buttonsVisible == true)
            {
                c = c + aktSize + gap;
                btnJPG.Location = new System.Drawing.Point(c, a);

                c = c + aktSize + gap;
                btn_BMP.Location = new System.Drawing.Point(c, a);

                c = c + aktSize + gap;
                btn_TIF.Location = new System.Drawing.Point(c, a);
            }

            // The strip is re-docked when asked, or when it already sits at the docked spot, so it
            // stays centered after the form changes size. For example, a form height of 600 and a
            // strip height of 60 give y 530. Otherwise the strip is only pushed left so its right
            // edge stays inside MeasureDisplay.
            if (resetLocation == true || this.Location.Y == TForm.Height - this.Height - this.Height / 6)
            {
                this.Location = new System.Drawing.Point((TForm.Width - this.Width) / 2, TForm.Height - this.Height - this.Height / 6);
            }
            else
           if (this.Width + this.Location.X > TForm.MeasureDisplay.Width)
            {
                this.Location = new System.Drawing.Point(TForm.MeasureDisplay.Width - this.Width, this.Location.Y);
            }

            btnCloseButtons.Size = new System.Drawing.Size(aktSize / 2, aktSize / 2);
            // The close button goes a third of aktSize past the last visible button, at y 1; with
            // aktSize 48 that is x 132 when the save buttons are hidden and x 312 when they are
            // visible.
            if (buttonsVisible == false) 
            {
                btnCloseButtons.Location = new System.Drawing.Point(btn_MLI.Location.X+aktSize + (aktSize / 3), 1);
            }
            else
            {
                btnCloseButtons.Location = new System.Drawing.Point(btn_TIF.Location.X + aktSize + (aktSize / 3), 1);
            }
        }

        private void btn_MLI_Click(object sender, EventArgs e)
        { 
            TForm.MeasureDisplay.manageMLIOpener();
        }


        internal void makeButtonsVisible()
        {
            btn_BMP.Visible = true;
            btnJPG.Visible = true;
            btn_TIF.Visible = true;
            // The flag is set before adjustElements so the layout includes the three save buttons.
            buttonsVisible = true;
            adjustElements(false);
        }

        internal void hideButtons()
        {
            btn_BMP.Visible = false;
            btnJPG.Visible = false;
            btn_TIF.Visible = false;
            buttonsVisible = false;
            adjustElements(false);
        }

        private void btn_BMP_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            TForm.MeasureDisplay.imageLoader();
        }

        private void btnJPG_Click(object sender, EventArgs e)
        {
            TForm.saveMLIasJPG();
        }

        private void btn_BMP_Click(object sender, EventArgs e)
        {
            TForm.saveMLIasBMP();
        }

        private void btn_TIF_Click(object sender, EventArgs e)
        {
            TForm.saveMLIasTIF();
        }

        private void bottomControl_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
