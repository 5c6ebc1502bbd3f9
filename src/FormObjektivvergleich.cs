using System;
using System.Collections;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Opened when an objective of the same magnification is already in the microscope's list: it
    /// shows the objectives of that magnification with their descriptions and asks for a description
    /// that tells the new one apart. OK gives the new objective in newObjective.
    /// </summary>
    public partial class FormObjektivvergleich : Form
    {
        private double magnification;
        private Microscope scope;

        /// <summary>
        /// The new objective (magnification and description), set when the dialog ends with OK.
        /// </summary>
        internal ObjectiveLens newObjective;

        public FormObjektivvergleich(double magnification, Microscope scope)
        {
            this.InitializeComponent();
            this.magnification = magnification;
            this.scope = scope;
            this.lblMagnification.Text += " " + magnification.ToString() + "x";
            string ohneBeschreibung = new System.ComponentModel.ComponentResourceManager(typeof(FormObjektivvergleich)).GetString("ohneBeschreibung");
            if (scope != null && scope.lenses != null)
            {
                foreach (ObjectiveLens lens in scope.lenses)
                {
                    if (lens.Magnification == magnification)
                    {
                        this.lstVorhanden.Items.Add(lens.ToString().Trim() + "  " + (string.IsNullOrEmpty(lens.Description) ? ohneBeschreibung : lens.Description));
                    }
                }
            }
            this.checkInput();
        }

        private void txtBeschreibung_TextChanged(object sender, EventArgs e)
        {
            this.checkInput();
        }

        /// <summary>
        /// OK is possible only with a description that no objective of this magnification has yet.
        /// </summary>
        private void checkInput()
        {
            string d = this.txtBeschreibung.Text.Trim();
            bool ok = d.Length > 0 && !this.exists(d);
            this.btnOK.Enabled = ok;
            this.lblHinweis.Visible = d.Length > 0 && !ok;
        }

        private bool exists(string description)
        {
            if (this.scope == null || this.scope.lenses == null)
            {
                return false;
            }
            return this.scope.lenses.Contains(new ObjectiveLens(this.magnification, description));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string d = this.txtBeschreibung.Text.Trim();
            if (d.Length == 0 || this.exists(d))
            {
                return;
            }
            this.newObjective = new ObjectiveLens(this.magnification, d);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.newObjective = null;
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
