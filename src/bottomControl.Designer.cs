namespace menu
{
    partial class bottomControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(bottomControl));
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_MLI = new System.Windows.Forms.Button();
            this.btn_TIF = new System.Windows.Forms.Button();
            this.btnJPG = new System.Windows.Forms.Button();
            this.btn_BMP = new System.Windows.Forms.Button();
            this.btnCloseButtons = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btn_Import
            // 
            resources.ApplyResources(this.btn_Import, "btn_Import");
            this.btn_Import.BackColor = System.Drawing.Color.White;
            this.btn_Import.Name = "btn_Import";
            this.toolTip1.SetToolTip(this.btn_Import, resources.GetString("btn_Import.ToolTip"));
            this.btn_Import.UseVisualStyleBackColor = false;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_MLI
            // 
            resources.ApplyResources(this.btn_MLI, "btn_MLI");
            this.btn_MLI.BackColor = System.Drawing.Color.White;
            this.btn_MLI.Name = "btn_MLI";
            this.toolTip1.SetToolTip(this.btn_MLI, resources.GetString("btn_MLI.ToolTip"));
            this.btn_MLI.UseVisualStyleBackColor = false;
            this.btn_MLI.Click += new System.EventHandler(this.btn_MLI_Click);
            // 
            // btn_TIF
            // 
            resources.ApplyResources(this.btn_TIF, "btn_TIF");
            this.btn_TIF.BackColor = System.Drawing.Color.White;
            this.btn_TIF.Name = "btn_TIF";
            this.toolTip1.SetToolTip(this.btn_TIF, resources.GetString("btn_TIF.ToolTip"));
            this.btn_TIF.UseVisualStyleBackColor = false;
            this.btn_TIF.Click += new System.EventHandler(this.btn_TIF_Click);
            // 
            // btnJPG
            // 
            resources.ApplyResources(this.btnJPG, "btnJPG");
            this.btnJPG.BackColor = System.Drawing.Color.White;
            this.btnJPG.Name = "btnJPG";
            this.toolTip1.SetToolTip(this.btnJPG, resources.GetString("btnJPG.ToolTip"));
            this.btnJPG.UseVisualStyleBackColor = false;
            this.btnJPG.Click += new System.EventHandler(this.btnJPG_Click);
            // 
            // btn_BMP
            // 
            resources.ApplyResources(this.btn_BMP, "btn_BMP");
            this.btn_BMP.BackColor = System.Drawing.Color.White;
            this.btn_BMP.Name = "btn_BMP";
            this.toolTip1.SetToolTip(this.btn_BMP, resources.GetString("btn_BMP.ToolTip"));
            this.btn_BMP.UseVisualStyleBackColor = false;
            this.btn_BMP.VisibleChanged += new System.EventHandler(this.btn_BMP_VisibleChanged);
            this.btn_BMP.Click += new System.EventHandler(this.btn_BMP_Click);
            // 
            // btnCloseButtons
            // 
            resources.ApplyResources(this.btnCloseButtons, "btnCloseButtons");
            this.btnCloseButtons.FlatAppearance.BorderSize = 0;
            this.btnCloseButtons.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Chocolate;
            this.btnCloseButtons.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Olive;
            this.btnCloseButtons.Name = "btnCloseButtons";
            this.toolTip1.SetToolTip(this.btnCloseButtons, resources.GetString("btnCloseButtons.ToolTip"));
            this.btnCloseButtons.UseVisualStyleBackColor = true;
            this.btnCloseButtons.Click += new System.EventHandler(this.btnCloseButtons_Click);
            // 
            // bottomControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.Controls.Add(this.btnCloseButtons);
            this.Controls.Add(this.btn_Import);
            this.Controls.Add(this.btn_MLI);
            this.Controls.Add(this.btn_TIF);
            this.Controls.Add(this.btnJPG);
            this.Controls.Add(this.btn_BMP);
            this.Name = "bottomControl";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.SizeChanged += new System.EventHandler(this.bottomControl_SizeChanged);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.Button btnCloseButtons;
        internal System.Windows.Forms.Button btn_Import;
        internal System.Windows.Forms.Button btn_MLI;
        internal System.Windows.Forms.Button btnJPG;
        internal System.Windows.Forms.Button btn_BMP;
        internal System.Windows.Forms.Button btn_TIF;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
