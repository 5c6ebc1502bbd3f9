/*
 * Shows a modal dialog that saves the camera control's current frame as a JPEG in a chosen folder,
 * with a quality slider, a size choice and, for border-corrected stills, a "without border"
 * option. The constructor fills the name and folder boxes from its arguments and sets the border
 * checkbox from the owning window's stored setting. OK or Return runs save(), which stores the
 * border choice, checks the name and folder, asks before overwriting, snaps a frame unless live
 * capture is continuous, and writes the file. The DialogResult is set only on success or on
 * cancel, so every other path leaves the dialog open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using TIS.Imaging;

namespace menu
{
	/// <summary>
	/// Zusammenfassung für save_as_jpg.
	/// </summary>
	public class saveAsJPG : Form
	{
		private myImagingControl ctrl;
		/// <summary>
		/// Start folder for the folder browser; it stays at the constructor's value even after the
		/// user picks another folder.
		/// </summary>
		private string dir;
		private System.ComponentModel.IContainer components;
		private CustomGroupBox groupBox1;
		private System.Windows.Forms.Button btnVerzeichnis;
		internal System.Windows.Forms.TextBox tbxOrdner;
		private System.Windows.Forms.Label label2;
		private CustomGroupBox groupBox2;
		internal System.Windows.Forms.TextBox tbxDateiname;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private CustomGroupBox groupBox4;
		private System.Windows.Forms.Label lblQualitaet;
		internal System.Windows.Forms.TrackBar tbrJpgQualitaet;
		private CustomGroupBox groupBox5;
		private System.Windows.Forms.Label lbl_CVD;
		private System.Windows.Forms.CheckBox cbxSaveWithoutBorder;
		private System.Windows.Forms.RadioButton rbtnDisplaySize;
		private System.Windows.Forms.RadioButton rbtnHalfSize;
		private System.Windows.Forms.RadioButton rbtnSizeNormal;

		public saveAsJPG(string file, string directory, myImagingControl ctl)
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung.
			//
			InitializeComponent();

			// Drops the last four characters, so "img01.jpg" becomes "img01"; the file argument
			// needs at least four characters.
			tbxDateiname.Text = file.Substring(0, file.Length - 4);
			tbxOrdner.Text = directory;

			btnOK.Select();

			ctrl = ctl;
			dir = directory;

			// The border option only applies to border-corrected stills; save() reads the
			// checkbox's Enabled state to decide whether to touch the stored setting at all.
			if (ctrl.still_Image_Is_CVD_Corrected)
			{
				cbxSaveWithoutBorder.Enabled = true;
				lbl_CVD.Enabled = true;
				cbxSaveWithoutBorder.Checked = ctrl.AppWnd.saveMLIWithoutBorder;
			}
			else
			{
				cbxSaveWithoutBorder.Enabled = false;
				lbl_CVD.Enabled = false;
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams ret = base.CreateParams;
				ret.ExStyle |= 0x02000000;
				return ret;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			save();
		}

		private void save()
		{
			// Writes the configuration only when the choice differs from the stored value, then
			// passes it to the control that does the saving.
			if (cbxSaveWithoutBorder.Enabled)
			{
				if (cbxSaveWithoutBorder.Checked != ctrl.AppWnd.saveMLIWithoutBorder)
				{
					ctrl.AppWnd.saveMLIWithoutBorder = cbxSaveWithoutBorder.Checked;
					ctrl.AppWnd.saveConfiguration();
				}
				ctrl.save_CVD_Corrected_Image_Without_Border = ctrl.AppWnd.saveMLIWithoutBorder;
			}

			// Only the file name is checked; the folder box is read-only and is changed only
			// through the folder browser.
			char[] ungueltig = new char[] { '<', '>', '?', '"', ':', '|', '/', '\\', '*' };

			foreach (char z in ungueltig)
			{
				if (tbxDateiname.Text.Contains(z.ToString()))
				{
					MessageBox.Show(Res1.M184,
						Res1.M191, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					tbxDateiname.Focus();
					return;
				}
			}

			if (!System.IO.Directory.Exists(tbxOrdner.Text))
			{
				MessageBox.Show(Res1.M192 + tbxOrdner.Text + Res1.M193,
					Res1.M255, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}

			string pfad = tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg";

			if (System.IO.File.Exists(pfad))	//Wenn Datei existiert...
			{
				// If the user answers No, nothing is set and the dialog stays open for a new name.
				DialogResult result2 = MessageBox.Show(Res1.M106 + pfad + Res1.M195, Res1.M1000, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

				if (result2 == DialogResult.Yes) //Wenn die Datei überschrieben werden soll...
				{
					try
					{
						// Opening the file for writing and closing it at once tests for write
						// access before the old file is deleted.
						System.IO.FileStream fs = System.IO.File.OpenWrite(pfad);
						fs.Close();
					}
					catch
					{
						MessageBox.Show(Res1.M196,
							Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						return;
					}

					try
					{
						imageSize mode;

						// If neither normal nor half size is checked, display size is used.
						if (rbtnSizeNormal.Checked)
						{
							mode = imageSize.isNormal;
						}
						else if (rbtnHalfSize.Checked)
						{
							mode = imageSize.isHalf;
						}
						else
						{
							mode = imageSize.isDisplay;
						}
                        
						// The buffer is snapped only when live capture is not continuous, so the
						// save below always reads a frame from ImageActiveBuffer. It is snapped
						// before the old file is deleted, so a failed snap keeps the old file.
						if (!ctrl.LiveCaptureContinuous)
						{
							ctrl.MemorySnapImage();
						}

						// From this point the old file is gone, so a failed write below leaves
						// nothing at this path.
						System.IO.File.Delete(pfad);
						
						if (rbtnSizeNormal.Checked)
						{
							// At normal size, the control's own saveImageAsJpg is used only for a
							// frozen, border-corrected still meant to be saved without border;
							// otherwise the buffer writes itself directly at the chosen quality.
							if (ctrl.FreezeFrameActive && ctrl.still_Image_Is_CVD_Corrected && ctrl.save_CVD_Corrected_Image_Without_Border)
							{
								ctrl.saveImageAsJpg(ctrl.ImageActiveBuffer.Bitmap, tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg", tbrJpgQualitaet.Value, mode);
							}
							else
							{
								ctrl.ImageActiveBuffer.SaveAsJpeg(tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg", tbrJpgQualitaet.Value);
							}
						}
						else
						{
							ctrl.saveImageAsJpg(ctrl.ImageActiveBuffer.Bitmap, tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg", tbrJpgQualitaet.Value, mode);
						}
					}
					catch  // für Fehler in System.IO...
					{
						// OK keeps the dialog open so the user can try again; Cancel closes it.
						if (MessageBox.Show( Res1.M197, Res1.M18, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.OK)
						{
							return;
						}
						else
						{
							DialogResult = DialogResult.Cancel;
							return;
						}
					}
					DialogResult = DialogResult.OK;
					return;
				}
			}
			else
			{
				try
				{
					// As in the overwrite branch, a frame is snapped unless capture is continuous,
					// but here no file has to be deleted first.
					if (!ctrl.LiveCaptureContinuous)
					{
						ctrl.MemorySnapImage();
					}
					imageSize mode;

					if (rbtnSizeNormal.Checked)
					{
						mode = imageSize.isNormal;
					}
					else if (rbtnHalfSize.Checked)
					{
						mode = imageSize.isHalf;
					}
					else
					{
						mode = imageSize.isDisplay;
					}

					if (rbtnSizeNormal.Checked)
					{
						if (ctrl.FreezeFrameActive && ctrl.still_Image_Is_CVD_Corrected && ctrl.save_CVD_Corrected_Image_Without_Border)
						{
							ctrl.saveImageAsJpg(ctrl.ImageActiveBuffer.Bitmap, tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg", tbrJpgQualitaet.Value, mode);
						}
						else
						{
							ctrl.ImageActiveBuffer.SaveAsJpeg(tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg", tbrJpgQualitaet.Value);
						}
					}
					else
					{
						ctrl.saveImageAsJpg(ctrl.ImageActiveBuffer.Bitmap, tbxOrdner.Text + "\\" + tbxDateiname.Text + ".jpg", tbrJpgQualitaet.Value, mode);
					}
					DialogResult = DialogResult.OK;
				}
				catch
				{
					// Yes puts focus on the folder box and keeps the dialog open; No closes it
					// with Cancel.
					if (MessageBox.Show(Res1.M17, Res1.M18, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						tbxOrdner.Focus();
						return;
					}
					else
					{
						DialogResult = DialogResult.Cancel;
					}
				}
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void btnVerzeichnis_Click(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog ofd = new FolderBrowserDialog())
			{
				// The browser always opens at the folder given to the constructor, not at the one
				// currently shown.
				ofd.SelectedPath = dir;

				if (ofd.ShowDialog() == DialogResult.OK)
				{
					tbxOrdner.Text = ofd.SelectedPath;
				}
			}
		}

		private void tbrJpgQualitaet_ValueChanged(object sender, System.EventArgs e)
		{
			// The slider runs from 10 to 100, so the label shows values from "10%" to "100%".
			lblQualitaet.Text = tbrJpgQualitaet.Value.ToString() + "%";
		}

		private void rbtnHalfSize_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rbtnDisplaySize_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void rbtnSizeNormal_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// KeyPreview is set on the form, so these keys reach this handler even when a child
		/// control has focus.
		/// </summary>
		private void saveAsJPG_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
			}

			if (e.KeyCode == Keys.Return)
			{
				// Return saves without going through the OK button, so both routes run the same
				// checks.
				save();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container only when called from Dispose, not from
			// a finalizer.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(saveAsJPG));
			this.groupBox1 = new menu.CustomGroupBox();
			this.btnVerzeichnis = new System.Windows.Forms.Button();
			this.tbxOrdner = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox2 = new menu.CustomGroupBox();
			this.tbxDateiname = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox4 = new menu.CustomGroupBox();
			this.lblQualitaet = new System.Windows.Forms.Label();
			this.tbrJpgQualitaet = new System.Windows.Forms.TrackBar();
			this.groupBox5 = new menu.CustomGroupBox();
			this.lbl_CVD = new System.Windows.Forms.Label();
			this.cbxSaveWithoutBorder = new System.Windows.Forms.CheckBox();
			this.rbtnDisplaySize = new System.Windows.Forms.RadioButton();
			this.rbtnHalfSize = new System.Windows.Forms.RadioButton();
			this.rbtnSizeNormal = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbrJpgQualitaet)).BeginInit();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.btnVerzeichnis);
			this.groupBox1.Controls.Add(this.tbxOrdner);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// btnVerzeichnis
			// 
			resources.ApplyResources(this.btnVerzeichnis, "btnVerzeichnis");
			this.btnVerzeichnis.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnVerzeichnis.Name = "btnVerzeichnis";
			this.btnVerzeichnis.UseVisualStyleBackColor = false;
			this.btnVerzeichnis.Click += new System.EventHandler(this.btnVerzeichnis_Click);
			// 
			// tbxOrdner
			// 
			resources.ApplyResources(this.tbxOrdner, "tbxOrdner");
			this.tbxOrdner.BackColor = System.Drawing.Color.White;
			this.tbxOrdner.Name = "tbxOrdner";
			this.tbxOrdner.ReadOnly = true;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox2.Controls.Add(this.tbxDateiname);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// tbxDateiname
			// 
			resources.ApplyResources(this.tbxDateiname, "tbxDateiname");
			this.tbxDateiname.BackColor = System.Drawing.Color.White;
			this.tbxDateiname.Name = "tbxDateiname";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// groupBox4
			// 
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Controls.Add(this.lblQualitaet);
			this.groupBox4.Controls.Add(this.tbrJpgQualitaet);
			this.groupBox4.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			// 
			// lblQualitaet
			// 
			resources.ApplyResources(this.lblQualitaet, "lblQualitaet");
			this.lblQualitaet.Name = "lblQualitaet";
			// 
			// tbrJpgQualitaet
			// 
			resources.ApplyResources(this.tbrJpgQualitaet, "tbrJpgQualitaet");
			this.tbrJpgQualitaet.Maximum = 100;
			this.tbrJpgQualitaet.Minimum = 10;
			this.tbrJpgQualitaet.Name = "tbrJpgQualitaet";
			this.tbrJpgQualitaet.TickFrequency = 10;
			this.tbrJpgQualitaet.TickStyle = System.Windows.Forms.TickStyle.None;
			this.tbrJpgQualitaet.Value = 100;
			this.tbrJpgQualitaet.ValueChanged += new System.EventHandler(this.tbrJpgQualitaet_ValueChanged);
			// 
			// groupBox5
			// 
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Controls.Add(this.lbl_CVD);
			this.groupBox5.Controls.Add(this.cbxSaveWithoutBorder);
			this.groupBox5.Controls.Add(this.rbtnDisplaySize);
			this.groupBox5.Controls.Add(this.rbtnHalfSize);
			this.groupBox5.Controls.Add(this.rbtnSizeNormal);
			this.groupBox5.FrameColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			// 
			// lbl_CVD
			// 
			resources.ApplyResources(this.lbl_CVD, "lbl_CVD");
			this.lbl_CVD.Name = "lbl_CVD";
			// 
			// cbxSaveWithoutBorder
			// 
			resources.ApplyResources(this.cbxSaveWithoutBorder, "cbxSaveWithoutBorder");
			this.cbxSaveWithoutBorder.Name = "cbxSaveWithoutBorder";
			this.cbxSaveWithoutBorder.UseVisualStyleBackColor = true;
			// 
			// rbtnDisplaySize
			// 
			resources.ApplyResources(this.rbtnDisplaySize, "rbtnDisplaySize");
			this.rbtnDisplaySize.Name = "rbtnDisplaySize";
			this.rbtnDisplaySize.TabStop = true;
			this.rbtnDisplaySize.UseVisualStyleBackColor = true;
			// 
			// rbtnHalfSize
			// 
			resources.ApplyResources(this.rbtnHalfSize, "rbtnHalfSize");
			this.rbtnHalfSize.Name = "rbtnHalfSize";
			this.rbtnHalfSize.TabStop = true;
			this.rbtnHalfSize.UseVisualStyleBackColor = true;
			// 
			// rbtnSizeNormal
			// 
			resources.ApplyResources(this.rbtnSizeNormal, "rbtnSizeNormal");
			this.rbtnSizeNormal.Checked = true;
			this.rbtnSizeNormal.Name = "rbtnSizeNormal";
			this.rbtnSizeNormal.TabStop = true;
			this.rbtnSizeNormal.UseVisualStyleBackColor = true;
			// 
			// saveAsJPG
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(188)))), ((int)(((byte)(199)))), ((int)(((byte)(216)))));
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "saveAsJPG";
			this.ShowInTaskbar = false;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.saveAsJPG_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbrJpgQualitaet)).EndInit();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
