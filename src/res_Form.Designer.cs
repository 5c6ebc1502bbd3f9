 namespace menu
{
    partial class res_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(res_Form));
            this.btn_CreateFormat = new System.Windows.Forms.Button();
            this.icImagingControl3 = new TIS.Imaging.ICImagingControl();
            this.btn_Save = new System.Windows.Forms.Button();
            this.groupBox2 = new menu.CustomGroupBox();
            this.btn_DeleteFormat = new System.Windows.Forms.Button();
            this.lst_BoxFormate = new System.Windows.Forms.ListBox();
            this.groupBox1 = new menu.CustomGroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_FormatDiag = new System.Windows.Forms.Label();
            this.tbr_Diag = new System.Windows.Forms.TrackBar();
            this.cbx_ImageInCenter = new System.Windows.Forms.CheckBox();
            this.lbl_left_right = new System.Windows.Forms.Label();
            this.lbl_down_up = new System.Windows.Forms.Label();
            this.cbx_FOV = new System.Windows.Forms.CheckBox();
            this.lbl_size = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbtnD1 = new System.Windows.Forms.RadioButton();
            this.rbtnD5 = new System.Windows.Forms.RadioButton();
            this.rbtnD4 = new System.Windows.Forms.RadioButton();
            this.rbtnD3 = new System.Windows.Forms.RadioButton();
            this.rbtnD2 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtnS1 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtnS3 = new System.Windows.Forms.RadioButton();
            this.rbtnS5 = new System.Windows.Forms.RadioButton();
            this.rbtnS4 = new System.Windows.Forms.RadioButton();
            this.rbtnS2 = new System.Windows.Forms.RadioButton();
            this.cbx_Binning = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbr_down_up = new System.Windows.Forms.TrackBar();
            this.tbr_left_right = new System.Windows.Forms.TrackBar();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl3)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbr_Diag)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbr_down_up)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbr_left_right)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_CreateFormat
            // 
            resources.ApplyResources(this.btn_CreateFormat, "btn_CreateFormat");
            this.btn_CreateFormat.Name = "btn_CreateFormat";
            this.btn_CreateFormat.UseVisualStyleBackColor = true;
            this.btn_CreateFormat.Click += new System.EventHandler(this.btn_CreateFormat_Click);
            // 
            // icImagingControl3
            // 
            resources.ApplyResources(this.icImagingControl3, "icImagingControl3");
            this.icImagingControl3.BackColor = System.Drawing.Color.White;
            this.icImagingControl3.DeviceListChangedExecutionMode = TIS.Imaging.EventExecutionMode.Invoke;
            this.icImagingControl3.DeviceLostExecutionMode = TIS.Imaging.EventExecutionMode.AsyncInvoke;
            this.icImagingControl3.ImageAvailableExecutionMode = TIS.Imaging.EventExecutionMode.MultiThreaded;
            this.icImagingControl3.LiveDisplayPosition = new System.Drawing.Point(0, 0);
            this.icImagingControl3.Name = "icImagingControl3";
            // 
            // btn_Save
            // 
            resources.ApplyResources(this.btn_Save, "btn_Save");
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.btn_DeleteFormat);
            this.groupBox2.Controls.Add(this.lst_BoxFormate);
            this.groupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // btn_DeleteFormat
            // 
            resources.ApplyResources(this.btn_DeleteFormat, "btn_DeleteFormat");
            this.btn_DeleteFormat.Name = "btn_DeleteFormat";
            this.btn_DeleteFormat.UseVisualStyleBackColor = true;
            this.btn_DeleteFormat.Click += new System.EventHandler(this.btn_DeleteFormat_Click);
            // 
            // lst_BoxFormate
            // 
            resources.ApplyResources(this.lst_BoxFormate, "lst_BoxFormate");
            this.lst_BoxFormate.FormattingEnabled = true;
            this.lst_BoxFormate.Name = "lst_BoxFormate";
            this.lst_BoxFormate.SelectedIndexChanged += new System.EventHandler(this.lst_BoxFormate_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbl_FormatDiag);
            this.groupBox1.Controls.Add(this.tbr_Diag);
            this.groupBox1.Controls.Add(this.cbx_ImageInCenter);
            this.groupBox1.Controls.Add(this.lbl_left_right);
            this.groupBox1.Controls.Add(this.lbl_down_up);
            this.groupBox1.Controls.Add(this.cbx_FOV);
            this.groupBox1.Controls.Add(this.lbl_size);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.cbx_Binning);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbr_down_up);
            this.groupBox1.Controls.Add(this.tbr_left_right);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lbl_FormatDiag
            // 
            resources.ApplyResources(this.lbl_FormatDiag, "lbl_FormatDiag");
            this.lbl_FormatDiag.Name = "lbl_FormatDiag";
            // 
            // tbr_Diag
            // 
            resources.ApplyResources(this.tbr_Diag, "tbr_Diag");
            this.tbr_Diag.LargeChange = 10;
            this.tbr_Diag.Maximum = 1578;
            this.tbr_Diag.Name = "tbr_Diag";
            this.tbr_Diag.SmallChange = 4;
            this.tbr_Diag.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbr_Diag.Value = 1578;
            this.tbr_Diag.Scroll += new System.EventHandler(this.tbr_Diag_Scroll);
            this.tbr_Diag.ValueChanged += new System.EventHandler(this.tbr_Diag_ValueChanged);
            // 
            // cbx_ImageInCenter
            // 
            resources.ApplyResources(this.cbx_ImageInCenter, "cbx_ImageInCenter");
            this.cbx_ImageInCenter.Checked = true;
            this.cbx_ImageInCenter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbx_ImageInCenter.Name = "cbx_ImageInCenter";
            this.cbx_ImageInCenter.UseVisualStyleBackColor = true;
            this.cbx_ImageInCenter.CheckedChanged += new System.EventHandler(this.cbx_ImageInCenter_CheckedChanged);
            // 
            // lbl_left_right
            // 
            resources.ApplyResources(this.lbl_left_right, "lbl_left_right");
            this.lbl_left_right.Name = "lbl_left_right";
            // 
            // lbl_down_up
            // 
            resources.ApplyResources(this.lbl_down_up, "lbl_down_up");
            this.lbl_down_up.Name = "lbl_down_up";
            this.lbl_down_up.Click += new System.EventHandler(this.lbl_up_down_Click);
            // 
            // cbx_FOV
            // 
            resources.ApplyResources(this.cbx_FOV, "cbx_FOV");
            this.cbx_FOV.Name = "cbx_FOV";
            this.cbx_FOV.UseVisualStyleBackColor = true;
            this.cbx_FOV.CheckedChanged += new System.EventHandler(this.cbx_FOV_CheckedChanged);
            // 
            // lbl_size
            // 
            resources.ApplyResources(this.lbl_size, "lbl_size");
            this.lbl_size.Name = "lbl_size";
            this.lbl_size.Click += new System.EventHandler(this.lbl_wdth_Click);
            // 
            // groupBox4
            // 
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.rbtnD1);
            this.groupBox4.Controls.Add(this.rbtnD5);
            this.groupBox4.Controls.Add(this.rbtnD4);
            this.groupBox4.Controls.Add(this.rbtnD3);
            this.groupBox4.Controls.Add(this.rbtnD2);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // rbtnD1
            // 
            resources.ApplyResources(this.rbtnD1, "rbtnD1");
            this.rbtnD1.Name = "rbtnD1";
            this.rbtnD1.UseVisualStyleBackColor = true;
            this.rbtnD1.CheckedChanged += new System.EventHandler(this.rbtnD1_CheckedChanged);
            // 
            // rbtnD5
            // 
            resources.ApplyResources(this.rbtnD5, "rbtnD5");
            this.rbtnD5.Checked = true;
            this.rbtnD5.Name = "rbtnD5";
            this.rbtnD5.TabStop = true;
            this.rbtnD5.UseVisualStyleBackColor = true;
            this.rbtnD5.CheckedChanged += new System.EventHandler(this.rbtnD5_CheckedChanged);
            // 
            // rbtnD4
            // 
            resources.ApplyResources(this.rbtnD4, "rbtnD4");
            this.rbtnD4.Name = "rbtnD4";
            this.rbtnD4.UseVisualStyleBackColor = true;
            this.rbtnD4.CheckedChanged += new System.EventHandler(this.rbtnD4_CheckedChanged);
            // 
            // rbtnD3
            // 
            resources.ApplyResources(this.rbtnD3, "rbtnD3");
            this.rbtnD3.Name = "rbtnD3";
            this.rbtnD3.UseVisualStyleBackColor = true;
            this.rbtnD3.CheckedChanged += new System.EventHandler(this.rbtnD3_CheckedChanged);
            // 
            // rbtnD2
            // 
            resources.ApplyResources(this.rbtnD2, "rbtnD2");
            this.rbtnD2.Name = "rbtnD2";
            this.rbtnD2.UseVisualStyleBackColor = true;
            this.rbtnD2.CheckedChanged += new System.EventHandler(this.rbtnD2_CheckedChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.rbtnS1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.rbtnS3);
            this.groupBox3.Controls.Add(this.rbtnS5);
            this.groupBox3.Controls.Add(this.rbtnS4);
            this.groupBox3.Controls.Add(this.rbtnS2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rbtnS1
            // 
            resources.ApplyResources(this.rbtnS1, "rbtnS1");
            this.rbtnS1.Name = "rbtnS1";
            this.rbtnS1.UseVisualStyleBackColor = true;
            this.rbtnS1.CheckedChanged += new System.EventHandler(this.rbtnS1_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // rbtnS3
            // 
            resources.ApplyResources(this.rbtnS3, "rbtnS3");
            this.rbtnS3.Checked = true;
            this.rbtnS3.Name = "rbtnS3";
            this.rbtnS3.TabStop = true;
            this.rbtnS3.UseVisualStyleBackColor = true;
            this.rbtnS3.CheckedChanged += new System.EventHandler(this.rbtnS3_CheckedChanged);
            // 
            // rbtnS5
            // 
            resources.ApplyResources(this.rbtnS5, "rbtnS5");
            this.rbtnS5.Name = "rbtnS5";
            this.rbtnS5.UseVisualStyleBackColor = true;
            this.rbtnS5.CheckedChanged += new System.EventHandler(this.rbtnS5_CheckedChanged);
            // 
            // rbtnS4
            // 
            resources.ApplyResources(this.rbtnS4, "rbtnS4");
            this.rbtnS4.Name = "rbtnS4";
            this.rbtnS4.UseVisualStyleBackColor = true;
            this.rbtnS4.CheckedChanged += new System.EventHandler(this.rbtnS4_CheckedChanged);
            // 
            // rbtnS2
            // 
            resources.ApplyResources(this.rbtnS2, "rbtnS2");
            this.rbtnS2.Name = "rbtnS2";
            this.rbtnS2.UseVisualStyleBackColor = true;
            this.rbtnS2.CheckedChanged += new System.EventHandler(this.rbtnS2_CheckedChanged);
            // 
            // cbx_Binning
            // 
            resources.ApplyResources(this.cbx_Binning, "cbx_Binning");
            this.cbx_Binning.Name = "cbx_Binning";
            this.cbx_Binning.UseVisualStyleBackColor = true;
            this.cbx_Binning.CheckedChanged += new System.EventHandler(this.cbx_Binning_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbr_down_up
            // 
            resources.ApplyResources(this.tbr_down_up, "tbr_down_up");
            this.tbr_down_up.Maximum = 0;
            this.tbr_down_up.Name = "tbr_down_up";
            this.tbr_down_up.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbr_down_up.Scroll += new System.EventHandler(this.tbr_up_down_Scroll);
            // 
            // tbr_left_right
            // 
            resources.ApplyResources(this.tbr_left_right, "tbr_left_right");
            this.tbr_left_right.Maximum = 0;
            this.tbr_left_right.Name = "tbr_left_right";
            this.tbr_left_right.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbr_left_right.Scroll += new System.EventHandler(this.tbr_left_right_Scroll);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // res_Form
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
            this.Controls.Add(this.btn_Save);
            this.Controls.Add(this.icImagingControl3);
            this.Controls.Add(this.btn_CreateFormat);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "res_Form";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.res_Form_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.res_Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.icImagingControl3)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbr_Diag)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbr_down_up)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbr_left_right)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomGroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbx_Binning;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_FormatDiag;
        private System.Windows.Forms.TrackBar tbr_Diag;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_DeleteFormat;
        private System.Windows.Forms.Button btn_CreateFormat;
        private TIS.Imaging.ICImagingControl icImagingControl3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rbtnD1;
        private System.Windows.Forms.RadioButton rbtnD5;
        private System.Windows.Forms.RadioButton rbtnD4;
        private System.Windows.Forms.RadioButton rbtnD3;
        private System.Windows.Forms.RadioButton rbtnD2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtnS1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton rbtnS3;
        private System.Windows.Forms.RadioButton rbtnS5;
        private System.Windows.Forms.RadioButton rbtnS4;
        private System.Windows.Forms.RadioButton rbtnS2;
        private CustomGroupBox groupBox2;
        private System.Windows.Forms.Label lbl_size;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.CheckBox cbx_FOV;
        internal System.Windows.Forms.ListBox lst_BoxFormate;
        private System.Windows.Forms.TrackBar tbr_left_right;
        private System.Windows.Forms.TrackBar tbr_down_up;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbl_left_right;
        private System.Windows.Forms.Label lbl_down_up;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbx_ImageInCenter;
    }
}
