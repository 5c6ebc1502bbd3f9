namespace menu
{
    partial class TopControl
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopControl));
            this.label1 = new System.Windows.Forms.Label();
            this.btn_WB = new System.Windows.Forms.Button();
            this.btn_Exp = new System.Windows.Forms.Button();
            this.btn_Gamma = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx_Bps = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx_Mikroskop = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbx_Zoom = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbx_Objektiv = new System.Windows.Forms.ComboBox();
            this.lbl_Desc = new System.Windows.Forms.Label();
            this.cbx_BFormat = new System.Windows.Forms.ComboBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnCloseButtons = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Params = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.label1.LocationChanged += new System.EventHandler(this.label1_LocationChanged);
            // 
            // btn_WB
            // 
            this.btn_WB.BackgroundImage = global::menu.Properties.Resources.wb;
            resources.ApplyResources(this.btn_WB, "btn_WB");
            this.btn_WB.Name = "btn_WB";
            this.btn_WB.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_WB, resources.GetString("btn_WB.ToolTip"));
            this.btn_WB.UseVisualStyleBackColor = true;
            this.btn_WB.LocationChanged += new System.EventHandler(this.btn_WB_LocationChanged);
            this.btn_WB.Click += new System.EventHandler(this.btn_WB_Click);
            // 
            // btn_Exp
            // 
            this.btn_Exp.BackgroundImage = global::menu.Properties.Resources.Exp;
            resources.ApplyResources(this.btn_Exp, "btn_Exp");
            this.btn_Exp.Name = "btn_Exp";
            this.btn_Exp.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Exp, resources.GetString("btn_Exp.ToolTip"));
            this.btn_Exp.UseVisualStyleBackColor = true;
            this.btn_Exp.VisibleChanged += new System.EventHandler(this.btn_Exp_VisibleChanged);
            this.btn_Exp.Click += new System.EventHandler(this.btn_Exp_Click);
            // 
            // btn_Gamma
            // 
            this.btn_Gamma.BackgroundImage = global::menu.Properties.Resources.gamma;
            resources.ApplyResources(this.btn_Gamma, "btn_Gamma");
            this.btn_Gamma.Name = "btn_Gamma";
            this.btn_Gamma.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Gamma, resources.GetString("btn_Gamma.ToolTip"));
            this.btn_Gamma.UseVisualStyleBackColor = true;
            this.btn_Gamma.SizeChanged += new System.EventHandler(this.btn_Gamma_SizeChanged);
            this.btn_Gamma.Click += new System.EventHandler(this.btn_Gamma_Click);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Name = "label2";
            this.label2.ForeColorChanged += new System.EventHandler(this.label2_ForeColorChanged);
            // 
            // cbx_Bps
            // 
            resources.ApplyResources(this.cbx_Bps, "cbx_Bps");
            this.cbx_Bps.FormattingEnabled = true;
            this.cbx_Bps.Name = "cbx_Bps";
            this.cbx_Bps.SelectedIndexChanged += new System.EventHandler(this.cbx_Bps_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // cbx_Mikroskop
            // 
            this.cbx_Mikroskop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbx_Mikroskop, "cbx_Mikroskop");
            this.cbx_Mikroskop.FormattingEnabled = true;
            this.cbx_Mikroskop.Name = "cbx_Mikroskop";
            this.cbx_Mikroskop.SelectedIndexChanged += new System.EventHandler(this.cbx_Mikroskop_SelectedIndexChanged);
            this.cbx_Mikroskop.LocationChanged += new System.EventHandler(this.cbx_Mikroskop_LocationChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cbx_Zoom
            // 
            this.cbx_Zoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbx_Zoom, "cbx_Zoom");
            this.cbx_Zoom.FormattingEnabled = true;
            this.cbx_Zoom.Name = "cbx_Zoom";
            this.cbx_Zoom.SelectedIndexChanged += new System.EventHandler(this.cbx_Zoom_SelectedIndexChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cbx_Objektiv
            // 
            this.cbx_Objektiv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbx_Objektiv, "cbx_Objektiv");
            this.cbx_Objektiv.FormattingEnabled = true;
            this.cbx_Objektiv.Name = "cbx_Objektiv";
            this.cbx_Objektiv.SelectedIndexChanged += new System.EventHandler(this.cbx_Objektiv_SelectedIndexChanged);
            // 
            // lbl_Desc
            // 
            resources.ApplyResources(this.lbl_Desc, "lbl_Desc");
            this.lbl_Desc.Name = "lbl_Desc";
            this.lbl_Desc.SizeChanged += new System.EventHandler(this.lbl_Desc_SizeChanged);
            this.lbl_Desc.TextChanged += new System.EventHandler(this.lbl_Desc_TextChanged);
            // 
            // cbx_BFormat
            // 
            this.cbx_BFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbx_BFormat, "cbx_BFormat");
            this.cbx_BFormat.FormattingEnabled = true;
            this.cbx_BFormat.Name = "cbx_BFormat";
            this.cbx_BFormat.SelectedIndexChanged += new System.EventHandler(this.cbx_BFormat_SelectedIndexChanged);
            this.cbx_BFormat.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cbx_BFormat_MouseClick);
            // 
            // btnCloseButtons
            // 
            this.btnCloseButtons.BackgroundImage = global::menu.Properties.Resources.closewkg;
            resources.ApplyResources(this.btnCloseButtons, "btnCloseButtons");
            this.btnCloseButtons.FlatAppearance.BorderSize = 0;
            this.btnCloseButtons.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Chocolate;
            this.btnCloseButtons.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnCloseButtons.Name = "btnCloseButtons";
            this.btnCloseButtons.UseVisualStyleBackColor = true;
            this.btnCloseButtons.VisibleChanged += new System.EventHandler(this.btnCloseButtons_VisibleChanged);
            this.btnCloseButtons.Click += new System.EventHandler(this.btnCloseButtons_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.BackgroundImage = global::menu.Properties.Resources.stopper;
            resources.ApplyResources(this.btn_Stop, "btn_Stop");
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Params
            // 
            this.btn_Params.BackgroundImage = global::menu.Properties.Resources.alleParams1;
            resources.ApplyResources(this.btn_Params, "btn_Params");
            this.btn_Params.Name = "btn_Params";
            this.btn_Params.TabStop = false;
            this.toolTip1.SetToolTip(this.btn_Params, resources.GetString("btn_Params.ToolTip"));
            this.btn_Params.UseVisualStyleBackColor = true;
            this.btn_Params.Click += new System.EventHandler(this.btn_Params_Click);
            // 
            // TopControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.Controls.Add(this.btn_Params);
            this.Controls.Add(this.btn_Stop);
            this.Controls.Add(this.lbl_Desc);
            this.Controls.Add(this.cbx_Objektiv);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbx_Zoom);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbx_Mikroskop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbx_Bps);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbx_BFormat);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_Gamma);
            this.Controls.Add(this.btn_WB);
            this.Controls.Add(this.btn_Exp);
            this.Controls.Add(this.btnCloseButtons);
            this.DoubleBuffered = true;
            this.Name = "TopControl";
            this.Load += new System.EventHandler(this.TopControl_Load);
            this.SizeChanged += new System.EventHandler(this.TopControl_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button btnCloseButtons;
        internal System.Windows.Forms.Button btn_Exp;
        internal System.Windows.Forms.Button btn_WB;
        internal System.Windows.Forms.Button btn_Gamma;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ComboBox cbx_Bps;
        internal System.Windows.Forms.ComboBox cbx_Zoom;
        internal System.Windows.Forms.ComboBox cbx_Objektiv;
        internal System.Windows.Forms.Label lbl_Desc;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.ToolTip toolTip2;
        internal System.Windows.Forms.ComboBox cbx_Mikroskop;
        internal System.Windows.Forms.ComboBox cbx_BFormat;
        internal System.Windows.Forms.Button btn_Stop;
        internal System.Windows.Forms.ToolTip toolTip1;
        internal System.Windows.Forms.Button btn_Params;
    }
}
