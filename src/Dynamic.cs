using System;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Settings of the dynamic enhancer: how strongly the dark parts of the image are raised
    /// (degreeOfDynamic, 0..1) and the brightness up to which they are raised (dynClipping,
    /// 0..255). The values act at once; Cancel returns to the values the dialog started with, OK
    /// keeps them and saves the configuration.
    /// </summary>
    public partial class Dynamic : Form
    {
        private Form1 MainWnd;
        private float oldDegree;
        private int oldClipping;
        private bool fromCode;

        public Dynamic(Form1 mainWnd)
        {
            this.InitializeComponent();
            this.MainWnd = mainWnd;
            this.oldDegree = mainWnd.degreeOfDynamic;
            this.oldClipping = mainWnd.dynClipping;
            // fromCode stays true while the trackbars are filled, so tbr_ValueChanged then only
            // updates the labels and does not write the values back or run the enhancer.
            this.fromCode = true;
            // Value throws outside Minimum..Maximum, so the stored value is clamped first; a
            // degree of 0.55 becomes 55.
            this.tbrDegree.Value = Math.Max(this.tbrDegree.Minimum, Math.Min(this.tbrDegree.Maximum, (int)Math.Round(this.oldDegree * 100f)));
            this.tbrClipping.Value = Math.Max(this.tbrClipping.Minimum, Math.Min(this.tbrClipping.Maximum, this.oldClipping));
            this.fromCode = false;
            this.showValues();
        }

        private void showValues()
        {
            this.lblDegreeValue.Text = this.tbrDegree.Value.ToString() + " %";
            this.lblClippingValue.Text = this.tbrClipping.Value.ToString();
        }

        private void tbr_ValueChanged(object sender, EventArgs e)
        {
            this.showValues();
            if (this.fromCode || this.MainWnd == null)
            {
                return;
            }
            this.MainWnd.degreeOfDynamic = this.tbrDegree.Value / 100f;
            this.MainWnd.dynClipping = this.tbrClipping.Value;
            this.MainWnd.applyDynamicEnhancer();
        }

        private void btnStandard_Click(object sender, EventArgs e)
        {
            // Each changed trackbar raises its own ValueChanged, so the enhancer can run twice,
            // the first time with the new degree and the old clipping.
            this.tbrDegree.Value = 55;
            this.tbrClipping.Value = 240;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.MainWnd.degreeOfDynamic = this.tbrDegree.Value / 100f;
            this.MainWnd.dynClipping = this.tbrClipping.Value;
            this.MainWnd.saveConfiguration();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.MainWnd.degreeOfDynamic = this.oldDegree;
            this.MainWnd.dynClipping = this.oldClipping;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Dynamic_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears dyn only while it still refers to this dialog, so a newer dialog stored there
            // is kept.
            if (this.MainWnd != null && this.MainWnd.dyn == this)
            {
                this.MainWnd.dyn = null;
            }
        }
    }
}
