namespace menu
{
    partial class FormDatenansicht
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
            this.dgvDaten = new System.Windows.Forms.DataGridView();
            this.colNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblKalibrierung = new System.Windows.Forms.Label();
            this.btnAktualisieren = new System.Windows.Forms.Button();
            this.btnKopieren = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaten)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDaten
            // 
            this.dgvDaten.AllowUserToAddRows = false;
            this.dgvDaten.AllowUserToDeleteRows = false;
            this.dgvDaten.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvDaten.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDaten.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colNr, this.colArt, this.colWert });
            this.dgvDaten.Location = new System.Drawing.Point(8, 8);
            this.dgvDaten.Name = "dgvDaten";
            this.dgvDaten.ReadOnly = true;
            this.dgvDaten.RowHeadersVisible = false;
            this.dgvDaten.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDaten.Size = new System.Drawing.Size(416, 260);
            // 
            // colNr
            // 
            this.colNr.HeaderText = "Nr";
            this.colNr.Name = "colNr";
            this.colNr.Width = 40;
            // 
            // colArt
            // 
            this.colArt.HeaderText = "Art";
            this.colArt.Name = "colArt";
            this.colArt.Width = 170;
            // 
            // colWert
            // 
            this.colWert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colWert.HeaderText = "Wert";
            this.colWert.Name = "colWert";
            // 
            // lblKalibrierung
            // 
            this.lblKalibrierung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblKalibrierung.AutoSize = true;
            this.lblKalibrierung.Location = new System.Drawing.Point(8, 278);
            this.lblKalibrierung.Name = "lblKalibrierung";
            this.lblKalibrierung.Text = "";
            // 
            // btnAktualisieren
            // 
            this.btnAktualisieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAktualisieren.Location = new System.Drawing.Point(186, 298);
            this.btnAktualisieren.Name = "btnAktualisieren";
            this.btnAktualisieren.Size = new System.Drawing.Size(80, 25);
            this.btnAktualisieren.Text = "Aktualisieren";
            this.btnAktualisieren.UseVisualStyleBackColor = true;
            this.btnAktualisieren.Click += new System.EventHandler(this.btnAktualisieren_Click);
            // 
            // btnKopieren
            // 
            this.btnKopieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKopieren.Location = new System.Drawing.Point(270, 298);
            this.btnKopieren.Name = "btnKopieren";
            this.btnKopieren.Size = new System.Drawing.Size(75, 25);
            this.btnKopieren.Text = "Kopieren";
            this.btnKopieren.UseVisualStyleBackColor = true;
            this.btnKopieren.Click += new System.EventHandler(this.btnKopieren_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(349, 298);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 25);
            this.btnClose.Text = "Schließen";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FormDatenansicht
            // 
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(432, 331);
            this.Controls.Add(this.dgvDaten);
            this.Controls.Add(this.lblKalibrierung);
            this.Controls.Add(this.btnAktualisieren);
            this.Controls.Add(this.btnKopieren);
            this.Controls.Add(this.btnClose);
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "FormDatenansicht";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Datenansicht";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDatenansicht_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dgvDaten;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWert;
        private System.Windows.Forms.Label lblKalibrierung;
        private System.Windows.Forms.Button btnAktualisieren;
        private System.Windows.Forms.Button btnKopieren;
        private System.Windows.Forms.Button btnClose;
    }
}
