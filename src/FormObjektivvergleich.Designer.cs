namespace menu
{
    partial class FormObjektivvergleich
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormObjektivvergleich));
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblMagnification = new System.Windows.Forms.Label();
            this.lstVorhanden = new System.Windows.Forms.ListBox();
            this.lblBeschreibung = new System.Windows.Forms.Label();
            this.txtBeschreibung = new System.Windows.Forms.TextBox();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(330, 46);
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            // 
            // lblMagnification
            // 
            this.lblMagnification.AutoSize = true;
            this.lblMagnification.Location = new System.Drawing.Point(12, 62);
            this.lblMagnification.Name = "lblMagnification";
            this.lblMagnification.Text = resources.GetString("lblMagnification.Text");
            // 
            // lstVorhanden
            // 
            this.lstVorhanden.Location = new System.Drawing.Point(12, 82);
            this.lstVorhanden.Name = "lstVorhanden";
            this.lstVorhanden.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.lstVorhanden.Size = new System.Drawing.Size(330, 82);
            this.lstVorhanden.TabStop = false;
            // 
            // lblBeschreibung
            // 
            this.lblBeschreibung.AutoSize = true;
            this.lblBeschreibung.Location = new System.Drawing.Point(12, 174);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Text = resources.GetString("lblBeschreibung.Text");
            // 
            // txtBeschreibung
            // 
            this.txtBeschreibung.Location = new System.Drawing.Point(12, 194);
            this.txtBeschreibung.MaxLength = 40;
            this.txtBeschreibung.Name = "txtBeschreibung";
            this.txtBeschreibung.Size = new System.Drawing.Size(330, 20);
            this.txtBeschreibung.TabIndex = 0;
            this.txtBeschreibung.TextChanged += new System.EventHandler(this.txtBeschreibung_TextChanged);
            // 
            // lblHinweis
            // 
            this.lblHinweis.AutoSize = true;
            this.lblHinweis.ForeColor = System.Drawing.Color.DarkRed;
            this.lblHinweis.Location = new System.Drawing.Point(12, 220);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Text = resources.GetString("lblHinweis.Text");
            this.lblHinweis.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(186, 244);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = resources.GetString("btnOK.Text");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(267, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FormObjektivvergleich
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 281);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblMagnification);
            this.Controls.Add(this.lstVorhanden);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.txtBeschreibung);
            this.Controls.Add(this.lblHinweis);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormObjektivvergleich";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblMagnification;
        private System.Windows.Forms.ListBox lstVorhanden;
        private System.Windows.Forms.Label lblBeschreibung;
        private System.Windows.Forms.TextBox txtBeschreibung;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
