/*
 * Shows a toolbar that mirrors five selection combo boxes of the main form (format, frame rate,
 * microscope, zoom factor, objective) and lays them out in one row, followed by action buttons.
 * initThis stores the form and calls initElements, which copies each list's items and selected
 * index. After that, each local SelectedIndexChanged handler pushes the user's choice back to the
 * form's matching box. adjustElements positions every control left to right from aktSize and the
 * combo height, then either recenters the panel or pulls it back inside MeasureDisplay. The
 * buttons forward to MDSP and TForm for white balance, exposure, gamma, camera parameters and
 * freeze frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Pen = System.Drawing.Pen;

namespace menu
{
    public partial class TopControl : ScreenControl
    {
        /// <summary>
        /// Used only by the white balance, stop and parameter buttons, which dereference it without
        /// a check, so it must be assigned before those are clicked.
        /// </summary>
        internal Display MDSP;
        /// <summary>
        /// Source of item lists, selections, widths and the description text; null until initThis,
        /// and the handlers that check it do nothing before then.
        /// </summary>
        internal Form1 TForm;
        /// <summary>
        /// Set true by initElements and false when the close button hides the panel.
        /// </summary>
        internal Boolean isInit;
        /// <summary>
        /// Vertical position used when adjustElements recenters the panel.
        /// </summary>
        internal Int32 YStarter;
        internal Boolean dontChangeVis;

        public TopControl()
        {
           
            // Must run first, because toolTip1 and btn_Stop are created there.
            this.InitializeComponent();
            this.dontChangeVis = false;
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.toolTip1.SetToolTip(this.btn_Stop, Res2.T14);
        }
        internal void initThis(Form1 tf)
        {
            // Set before initElements, which reads every list from this form.
            this.TForm = tf;
            this.initElements();
        }

        private void btnCloseButtons_Click(object sender, EventArgs e)
        {
            // Relayout with resetLocation true, so the panel is centered at YStarter again when
            // next shown.
            this.Visible = false;
            this.adjustElements(true);
            this.isInit = false;
            this.TForm.topControlVisible = false;
        }

        private void btn_WB_Click(object sender, EventArgs e)
        {
            MDSP.MainWnd.beginWBByPipette(false);
        }

        private void cbx_BFormat_MouseClick(object sender, MouseEventArgs e)
        {
           
        }
        internal void initElements()
        {


            // Clearing first keeps repeated calls from duplicating items. Setting SelectedIndex
            // raises the local change handler, which writes the same index back to the form box;
            // an index of -1 on the form leaves nothing selected here.
            this.cbx_BFormat.Items.Clear();
            this.cbx_BFormat.Items.AddRange(this.TForm.cbxFormat.Items.Cast<Object>().ToArray());
            this.cbx_BFormat.SelectedIndex = this.TForm.cbxFormat.SelectedIndex;

            this.cbx_Bps.Items.Clear();
            this.cbx_Bps.Items.AddRange(this.TForm.cbxFramerate.Items.Cast<Object>().ToArray());
            this.cbx_Bps.SelectedIndex = this.TForm.cbxFramerate.SelectedIndex;

            this.cbx_Mikroskop.Items.Clear();
            this.cbx_Mikroskop.Items.AddRange(this.TForm.cbxMikroskop.Items.Cast<Object>().ToArray());
            this.cbx_Mikroskop.SelectedIndex = this.TForm.cbxMikroskop.SelectedIndex;

            this.cbx_Zoom.Items.Clear();
            this.cbx_Zoom.Items.AddRange(this.TForm.cbxZusatzfaktor.Items.Cast<Object>().ToArray());
            this.cbx_Zoom.SelectedIndex = this.TForm.cbxZusatzfaktor.SelectedIndex;

            this.cbx_Objektiv.Items.Clear();
            this.cbx_Objektiv.Items.AddRange(this.TForm.cbxObjektiv.Items.Cast<Object>().ToArray());
            this.cbx_Objektiv.SelectedIndex = this.TForm.cbxObjektiv.SelectedIndex;
            
            // A size change of this label triggers lbl_Desc_SizeChanged, which reruns
            // adjustElements(false).
            this.lbl_Desc.Text = this.TForm.labelObjektivDescr.Text;
            this.isInit = true;
        }
        internal void initFrameRate()
        {
            // The null check lets this refresh be called before initThis.
            if (TForm != null)
            {
                this.cbx_Bps.Items.Clear();
                this.cbx_Bps.Items.AddRange(this.TForm.cbxFramerate.Items.Cast<Object>().ToArray());
                this.cbx_Bps.SelectedIndex = this.TForm.cbxFramerate.SelectedIndex;
            }
        }
        internal void adjustElements(Boolean resetLocation)
        {
            // d is the gap between label and combo pairs, a quarter of the combo height; t becomes
            // the common top of the combo row.
            Int32 d = this.cbx_BFormat.Height / 4, t;
            // Integer division throughout; for example aktSize 48 and combo height 21 give delta
            // 8, d 5 and t = 8 + (48 - 21) / 2 = 21.
            Int32 delta =this. aktSize / 6;
            this.btn_Exp.Margin = new Padding( 0, delta, 0, delta);
            // Widths are copied from the form so each combo fits the same texts.
            this.cbx_BFormat.Width = this.TForm.cbxFormat.Width;
            this.cbx_Bps.Width = this.TForm.cbxFramerate.Width;
            this.cbx_Mikroskop.Width = this.TForm.cbxMikroskop.Width;
            this.cbx_Zoom.Width = this.TForm.cbxZusatzfaktor.Width;
            this.cbx_Objektiv.Width = this.TForm.cbxObjektiv.Width;
            Int32 ytb = delta;
            // Centers the combos vertically in a row of height aktSize; when the combo is at least
            // that tall, they sit at delta like the buttons.
            if (this.aktSize > this.cbx_BFormat.Height)
            {
                t = delta + (this.aktSize - this.cbx_BFormat.Height) / 2;
            }
            else
            {
                t = delta;
            }
            // Each control starts where the previous one ends, so this order must follow the
            // visual order and a width change shifts everything after it.
            this.label1.Location = new Point(2 * d, t);
            this.cbx_BFormat.Location = new Point(this.label1.Location.X + this.label1.Width, t);
            this.label2.Location = new Point(this.cbx_BFormat.Location.X + this.cbx_BFormat.Width + d, t);
            this.cbx_Bps.Location = new Point(this.label2.Location.X + this.label2.Width, t);
            this.label3.Location = new Point(this.cbx_Bps.Location.X + this.cbx_Bps.Width + d, t);
            this.cbx_Mikroskop.Location = new Point(this.label3.Location.X + this.label3.Width, t);
            this.label4.Location = new Point(this.cbx_Mikroskop.Location.X + this.cbx_Mikroskop.Width + d, t);
            this.cbx_Zoom.Location = new Point(this.label4.Location.X + this.label4.Width, t);
            this.label5.Location = new Point(this.cbx_Zoom.Location.X + this.cbx_Zoom.Width + d, t);
            this.cbx_Objektiv.Location = new Point(this.label5.Location.X + this.label5.Width, t);
            this.lbl_Desc.Location = new Point(this.cbx_Objektiv.Location.X + this.cbx_Objektiv.Width + d, t);
            // Buttons are top-aligned at ytb, and the gap before the first one equals btn_Exp's
            // own width.
            this.btn_Exp.Location = new Point(this.lbl_Desc.Location.X + this.lbl_Desc.Width + this.btn_Exp.Width, ytb);
            this.btn_WB.Location = new Point(this.btn_Exp.Location.X + this.btn_Exp.Width + this.aktSize / 5, ytb);
            this.btn_Gamma.Location = new Point(this.btn_WB.Location.X + this.btn_WB.Width + this.aktSize / 5, ytb);
            this.btn_Params.Location = new Point(this.btn_Gamma.Location.X + this.btn_Gamma.Width + this.aktSize / 5, ytb);
            this.btn_Stop.Location = new Point(this.btn_Params.Location.X + this.btn_Gamma.Width + this.aktSize / 2, ytb);
            this.btnCloseButtons.Size = new Size(this.aktSize / 2, this.aktSize / 2);
            // The close button is half the button size and sits at y = 1, to the right of the stop
            // button.
            this.btnCloseButtons.Location = new Point(this.btn_Stop.Location.X + this.btn_Stop.Width+ this.aktSize / 3, 1);
            if (resetLocation)
            {
                // Centers the panel horizontally in the form.
                this.Location = new Point((this.TForm.Width - this.Width)/2, this.YStarter);
            }
            else
            {
                // Only shifts the panel left when its right edge would pass MeasureDisplay's
                // width; the vertical position is kept.
                if (this.Width + this.Location.X > this.TForm.MeasureDisplay.Width)
                {
                    this.Location = new Point(this.TForm.MeasureDisplay.Width - this.Width, this.Location.Y);
                }
            }
        }

        private void cbx_BFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                // The form's own box reacts to this index change, so the choice takes effect
                // there.
                this.TForm.cbxFormat.SelectedIndex = this.cbx_BFormat.SelectedIndex;
            }
        }

        private void cbx_Bps_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                this.TForm.cbxFramerate.SelectedIndex = this.cbx_Bps.SelectedIndex;
            }
        }

        private void cbx_Mikroskop_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                this.TForm.cbxMikroskop.SelectedIndex = this.cbx_Mikroskop.SelectedIndex;
            }
        }

        private void cbx_Zoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                this.TForm.cbxZusatzfaktor.SelectedIndex = this.cbx_Zoom.SelectedIndex;
            }
        }

        private void cbx_Objektiv_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.TForm != null)
            {
                this.TForm.cbxObjektiv.SelectedIndex = this.cbx_Objektiv.SelectedIndex;
            }
        }

        private void label1_LocationChanged(object sender, EventArgs e)
        {

        }

        private void btnCloseButtons_VisibleChanged(object sender, EventArgs e)
        {
        }

        private void cbx_Mikroskop_LocationChanged(object sender, EventArgs e)
        {

        }

        private void TopControl_Load(object sender, EventArgs e)
        {
            
        }

        private void lbl_Desc_TextChanged(object sender, EventArgs e)
        {

        }

        private void lbl_Desc_SizeChanged(object sender, EventArgs e)
        {
            // Relayout only once a form exists, since adjustElements reads its combo widths.
            if (this.TForm != null)
            {
                this.adjustElements(false);
            }
        }

        private void btn_Exp_Click(object sender, EventArgs e)
        {
            // Starts the button-driven exposure only when it is not already active.
            if (!this.TForm.exposureByButton)
            {
                this.TForm.doExposureByButton();
            }
        }

        private void btn_Gamma_Click(object sender, EventArgs e)
        {
            // Modal; the dialog is disposed after it closes.
            using (Gamma gammaDiag = new Gamma(this.TForm))
                gammaDiag.ShowDialog();
        }

        private void label2_ForeColorChanged(object sender, EventArgs e)
        {

        }

        private void btn_Exp_VisibleChanged(object sender, EventArgs e)
        {
            
        }

        private void btn_Gamma_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the gamma button square whenever its size changes.
            this.btn_Gamma.Height = btn_Gamma.Width;
        }

        private void TopControl_SizeChanged(object sender, EventArgs e)
        {
        }

        private void btn_WB_LocationChanged(object sender, EventArgs e)
        {

        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // Toggles the freeze frame state through the imaging control's top layer.
            this.MDSP.icImagingControl2.TopLayer.manageFrezeframeChange();
        }

        private void btn_Params_Click(object sender, EventArgs e)
        {
            // Opens the camera parameters only when a valid device is attached.
            if (this.MDSP.icImagingControl2.DeviceValid)
            {
                this.MDSP.MainWnd.ManageKameraParams();
            }
        }
    }
}
