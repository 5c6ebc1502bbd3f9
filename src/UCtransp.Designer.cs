namespace menu
{
    partial class UCtransp
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ctxtFormTransparent = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiZoomCtx = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMaximierenKont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiButtonsize = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSnippetKont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStackKont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAntialiasKont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiHistoKont = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMonochrom = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPrefsRuntime = new System.Windows.Forms.ToolStripMenuItem();
            this.ctxtFormTransparent.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctxtFormTransparent
            // 
            this.ctxtFormTransparent.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiZoomCtx,
            this.tsmiMaximierenKont,
            this.tsmiButtonsize,
            this.tsmiSep1,
            this.tsmiSnippetKont,
            this.tsmiStackKont,
            this.tsmiSep2,
            this.tsmiAntialiasKont,
            this.tsmiHistoKont,
            this.tsmiMonochrom,
            this.tsmiSep3,
            this.tsmiPrefsRuntime});
            this.ctxtFormTransparent.Name = "ctxtFormTransparent";
            this.ctxtFormTransparent.Opening += new System.ComponentModel.CancelEventHandler(this.ctxtFormTransparent_Opening);
            // 
            // tsmiZoomCtx
            // 
            this.tsmiZoomCtx.Name = "tsmiZoomCtx";
            this.tsmiZoomCtx.Text = "Zoom: 100%";
            this.tsmiZoomCtx.Click += new System.EventHandler(this.tsmiZoomCtx_Click);
            // 
            // tsmiMaximierenKont
            // 
            this.tsmiMaximierenKont.Name = "tsmiMaximierenKont";
            this.tsmiMaximierenKont.Text = "Vollbild";
            this.tsmiMaximierenKont.ShortcutKeyDisplayString = "F1";
            this.tsmiMaximierenKont.Click += new System.EventHandler(this.tsmiMaximierenKont_Click);
            // 
            // tsmiButtonsize
            // 
            this.tsmiButtonsize.Name = "tsmiButtonsize";
            this.tsmiButtonsize.Text = "Schaltflächengröße...";
            this.tsmiButtonsize.Visible = false;
            this.tsmiButtonsize.Click += new System.EventHandler(this.tsmiButtonsize_Click);
            // 
            // tsmiSep1
            // 
            this.tsmiSep1.Name = "tsmiSep1";
            // 
            // tsmiSnippetKont
            // 
            this.tsmiSnippetKont.Name = "tsmiSnippetKont";
            this.tsmiSnippetKont.Text = "Bildausschnitt";
            this.tsmiSnippetKont.Visible = false;
            this.tsmiSnippetKont.Click += new System.EventHandler(this.tsmiSnippetKont_Click);
            // 
            // tsmiStackKont
            // 
            this.tsmiStackKont.Name = "tsmiStackKont";
            this.tsmiStackKont.Text = "Bilderstapel";
            this.tsmiStackKont.Visible = false;
            this.tsmiStackKont.Click += new System.EventHandler(this.tsmiStackKont_Click);
            // 
            // tsmiSep2
            // 
            this.tsmiSep2.Name = "tsmiSep2";
            // 
            // tsmiAntialiasKont
            // 
            this.tsmiAntialiasKont.Name = "tsmiAntialiasKont";
            this.tsmiAntialiasKont.Text = "Anti-Aliasing";
            this.tsmiAntialiasKont.Click += new System.EventHandler(this.tsmiAntialiasKont_Click);
            // 
            // tsmiHistoKont
            // 
            this.tsmiHistoKont.Name = "tsmiHistoKont";
            this.tsmiHistoKont.Text = "Histogramm";
            this.tsmiHistoKont.Click += new System.EventHandler(this.tsmiHistoKont_Click);
            // 
            // tsmiMonochrom
            // 
            this.tsmiMonochrom.Name = "tsmiMonochrom";
            this.tsmiMonochrom.Text = "Monochromator";
            this.tsmiMonochrom.Click += new System.EventHandler(this.tsmiMonochrom_Click);
            // 
            // tsmiSep3
            // 
            this.tsmiSep3.Name = "tsmiSep3";
            // 
            // tsmiPrefsRuntime
            // 
            this.tsmiPrefsRuntime.Name = "tsmiPrefsRuntime";
            this.tsmiPrefsRuntime.Text = "Voreinstellungen zur Laufzeit verwenden";
            this.tsmiPrefsRuntime.Click += new System.EventHandler(this.tsmiPrefsRuntime_Click);
            // 
            // UCtransp
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.ContextMenuStrip = this.ctxtFormTransparent;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCtransp";
            this.Size = new System.Drawing.Size(150, 150);
            this.ctxtFormTransparent.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ContextMenuStrip ctxtFormTransparent;
        internal System.Windows.Forms.ToolStripMenuItem tsmiZoomCtx;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMaximierenKont;
        internal System.Windows.Forms.ToolStripMenuItem tsmiButtonsize;
        private System.Windows.Forms.ToolStripSeparator tsmiSep1;
        internal System.Windows.Forms.ToolStripMenuItem tsmiSnippetKont;
        internal System.Windows.Forms.ToolStripMenuItem tsmiStackKont;
        private System.Windows.Forms.ToolStripSeparator tsmiSep2;
        internal System.Windows.Forms.ToolStripMenuItem tsmiAntialiasKont;
        internal System.Windows.Forms.ToolStripMenuItem tsmiHistoKont;
        internal System.Windows.Forms.ToolStripMenuItem tsmiMonochrom;
        private System.Windows.Forms.ToolStripSeparator tsmiSep3;
        internal System.Windows.Forms.ToolStripMenuItem tsmiPrefsRuntime;
    }
}
