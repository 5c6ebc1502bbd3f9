/*
 * Drives several parts of the main form's behaviour. switchStackingState toggles stack capture
 * mode: it locks or unlocks the main controls and, when stacking ends, either starts an external
 * tool on baseDir or deletes that folder. runHeliconHidden builds that tool's command line and
 * arms the HeliconLoader timer, which polls for result.bmp and loads it into MeasureDisplay.
 * manageCVD, saveCVD and removeNewCVDDef keep the allCVDs list and cvdIndex in step with the
 * non-modal cvd dialog. Other handlers export or import the configuration file, switch language
 * and exit, and mirror the enabled or visible state of main-form controls onto MeasureDisplay
 * menus and the fullscreen overlays.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TIS.Imaging;
using System.IO;
using Microsoft.VisualBasic;
using System.Diagnostics;
using Microsoft.Win32;
using System.Windows;
using System.Drawing.Imaging;
using System.Linq;

namespace menu
{
	public partial class Form1 : System.Windows.Forms.Form {

		#region Switch zwischen Stacking an und aus

		/// <summary>
		/// Branches on isInStackMode. When entering, it may refuse and return early, otherwise it
		/// locks the controls and sets isInStackMode and firstStackImage. When leaving, it restores
		/// the icons, processes baseDir only if firstStackImage was cleared in between, and
		/// re-enables the same controls. Killmode chooses between starting the external tool
		/// (false) and deleting baseDir (true).
		/// </summary>
		internal void switchStackingState(bool Killmode) {
			if (!this.isInStackMode) {
				if (this.usedImageOptions.Verzeichnis != null) {
					// A path with spaces stops the switch entirely: the method returns with
					// isInStackMode still false, after optionally opening the image options so a
					// new folder can be picked.
					if (this.usedImageOptions.Verzeichnis.Contains(" ")) {
						if (System.Windows.Forms.MessageBox.Show("Der Ordner für die Speicherung von Bildern zum Stacking darf keine Leerzeichen im Pfad enthalten. Bitte wählen Sie in den Aufnahmeoptionen für Einzelbilder einen Speicherordner ohne Leerzeichen im Pfad", "Bitte wählen Sie ein Verzeichnis ohne Leezeichen im Verzeichnispfad", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand) == System.Windows.Forms.DialogResult.OK) {
							openImageOpts();
						}
						return;
					}
				}
				// An active monochromator is reported and handed to manageMonochromator before
				// stacking starts, and its button is then disabled along with the rest.
				if (this.icImagingControl1.monoChromatorActive) {
					System.Windows.Forms.MessageBox.Show(Res1.M60, Res1.M59, MessageBoxButtons.OK);
					manageMonochromator();
				}
				// Every control disabled here is re-enabled in the leaving branch below, so the
				// two lists must be kept matching.
				tsbtnMonochromator.Enabled = false;
				tsbtnStandbild.Enabled = false;
				tsbtnStack.Enabled = false;
				tsbtn_Videosequenz_speichern.Enabled = false;
				this.tsbtn_StatROI.Enabled = false;
				this.cbxFormat.Enabled = false;
				this.MeasureDisplay.tsmiMli_oeffnen.Enabled = false;
				this.MeasureDisplay.tsmiZuletztGeoeffneteMlis.Enabled = false;
				this.MeasureDisplay.bildImportierenToolStripMenuItem.Enabled = false;
				tsmiMikroskopkonfiguration.Enabled = false;
				tsmiKamerakonfiguration.Enabled = false;
				tsmiAufnahmeoptionen.Enabled = false;
				tsmiHeliconFocus.Enabled= false;
				tsmi_Einstellungen.Enabled = false;
				this.tsbtn_HorizontalSpiegel.Enabled = false;
				this.tsbtn_VertikalSpiegel.Enabled = false;
				hilfeToolStripMenuItem.Enabled= false;
				
				// The toolbar button, the MeasureDisplay menu item and the fullscreen context item
				// all switch to the stop icon and text T45; leaving switches them back to the grey
				// icon and T46.
				tsbtnStapel.Image = this.tpStopStack;
				tsbtnStapel.Text = Res2.T45;
				MeasureDisplay.tsmiBilderstapel.Text = Res2.T45;
				icImagingControl1.TopLayer.tsmiStackKont.Text = Res2.T45;
				MeasureDisplay.tsmiBilderstapel.Image = menu.Properties.Resources.s_orange_klein;
				icImagingControl1.TopLayer.tsmiStackKont.Image = menu.Properties.Resources.s_orange_klein;
				this.isInStackMode = true;
				// In fullscreen only btn_Stack stays reachable; the three overlays are hidden and
				// come back on leaving only if their topControlVisible, leftControlVisible or
				// bottomControlVisible flag is set.
				if(MeasureDisplay.FullScreen) {
					this.MeasureDisplay.btn_Stack.Visible = true;
					this.MeasureDisplay.topControlFS.Visible = false;
					this.MeasureDisplay.btnControlFS.Visible = false;
					this.MeasureDisplay.btmControlFS.Visible = false;
				}
				// Marks that no image has been taken yet. If the flag is still true when stacking
				// ends, nothing is run or deleted and only btn_Stack is hidden.
				this.firstStackImage = true;
				return;
			}
			

			tsbtnStapel.Image = this.tpStack;
			tsbtnStapel.Text = Res2.T46;
			MeasureDisplay.tsmiBilderstapel.Text = Res2.T46;
			icImagingControl1.TopLayer.tsmiStackKont.Text = Res2.T46;
			MeasureDisplay.tsmiBilderstapel.Image = menu.Properties.Resources.s_grau_klein;
			icImagingControl1.TopLayer.tsmiStackKont.Image = menu.Properties.Resources.s_grau_klein;
			this.isInStackMode = false;
			if(!this.firstStackImage) {
				if(this.HeliconFocus.isActive) {
					// Killmode false launches the program at HeliconFocus.dir; Killmode true
					// discards the collected images instead.
					if(Killmode == false) {
						Process hp = new Process();
						hp.StartInfo.FileName = this.HeliconFocus.dir;
						// In hidden mode the arguments come from runHeliconHidden, which also arms
						// the result poller. HeliconWork gets a copy of the settings so
						// showStackOptions can open the render dialog later. Otherwise the tool
						// only receives baseDir as its argument.
						if(HeliconFocus.HeliconHidden) {
							// "Error" means an old result.bmp could not be deleted. The process is
							// then closed without being started, and the interface is unlocked below.
							hp.StartInfo.Arguments = runHeliconHidden(HeliconFocus);
							if(hp.StartInfo.Arguments != "Error") {
								this.HeliconWork = HeliconFocus.copyThis();
							}
						}
						else {
							string htxt = this.baseDir;
							hp.StartInfo.Arguments = htxt;
						}
						// "Error" is only returned when an old result.bmp could not be removed, so
						// in that case no process is started.
						if(hp.StartInfo.Arguments != "Error") hp.Start();
						// Releases the handle only; the started tool runs on.
						hp.Close();
					}
					else {
						// Removes baseDir with all its contents unless the render options dialog
						// is open; a failure is reported with M24 and stacking still ends.
						if(!RenderOptsOpen) {
							try {
								Directory.Delete(this.baseDir, true);
							}
							catch {
								System.Windows.Forms.MessageBox.Show(Res1.M24, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
						}
					}
				}
			}
			else {
				MeasureDisplay.btn_Stack.Visible = false;
				
			}
			if(MeasureDisplay.FullScreen) {
				if(topControlVisible)this.MeasureDisplay.topControlFS.Visible = true;
				if(leftControlVisible)this.MeasureDisplay.btnControlFS.Visible = true;
				if(bottomControlVisible)this.MeasureDisplay.btmControlFS.Visible = true;
				// btn_Video comes back only if videoButtonVisible is set and either no image was
				// taken or HeliconFocus is inactive.
				if(firstStackImage && this.videoButtonVisible || !HeliconFocus.isActive && this.videoButtonVisible) this.MeasureDisplay.btn_Video.Visible = true;
			}
			// Cleared after every exit from stack mode, so the next entry starts again from true.
			firstStackImage = false;
			tsbtnMonochromator.Visible = true;
			tsbtnMonochromator.Enabled= true;
			tsbtnStandbild.Enabled = true;
			tsbtnStack.Enabled = true;
			tsbtnStandbild.Enabled = true;
			tsbtn_Videosequenz_speichern.Enabled = true;
			this.tsbtn_StatROI.Enabled = true;
			this.cbxFormat.Enabled = true;
			if(!cameraButtonVisible) MeasureDisplay.btn_Camera.Visible = false;
			this.MeasureDisplay.tsmiMli_oeffnen.Enabled = true;
				// The recent-files menu is only re-enabled when it has at least one entry.
				if(this.MeasureDisplay.tsmiZuletztGeoeffneteMlis.DropDownItems.Count != 0) this.MeasureDisplay.tsmiZuletztGeoeffneteMlis.Enabled = true;
				this.MeasureDisplay.bildImportierenToolStripMenuItem.Enabled = true;
				tsmiMikroskopkonfiguration.Enabled = true;
				tsmiKamerakonfiguration.Enabled = true;
				tsmiAufnahmeoptionen.Enabled= true;
				tsmiHeliconFocus.Enabled= true;
				tsmi_Einstellungen.Enabled = true;
				this.tsbtn_HorizontalSpiegel.Enabled = true;
				this.tsbtn_VertikalSpiegel.Enabled = true;
				hilfeToolStripMenuItem.Enabled = true;
			
			
		}
		/// <summary>
		/// Returns the argument string for a silent run that writes baseDir\result.bmp. For
		/// example, Method 1, Radius 4 and Glättung 2 give " -silent &lt;baseDir&gt; -rp:004
		/// -sp:002 -save:&lt;baseDir&gt;\result.bmp". Method 2 drops -rp and gives " -silent
		/// &lt;baseDir&gt; -save:... -mp:2 -sp:002".
		/// </summary>
		internal string runHeliconHidden(helicon_values vls) {
			
			// An old result.bmp is deleted first so the timer cannot load the previous run's
			// output; if deletion fails the caller gets "Error" and nothing is armed.
			if(File.Exists(this.baseDir + "\\result.bmp")) {
				try {
					File.Delete(this.baseDir + "\\result.bmp");
				} 
				catch {
					System.Windows.Forms.MessageBox.Show(Res1.M62, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return "Error";
				}
			}
			string hargs;
			string save = " -save:" + this.baseDir + "\\result.bmp";
			string mamet = " -mp:" + vls.Method.ToString();
			
			string smmeth = " -sp:" + addZeros(vls.Glättung.ToString());
			string mar = " -ma:000";

			if(vls.Method != 2) {
				string rmm = " -rp:" + addZeros(vls.Radius.ToString());
				hargs = " -silent " + baseDir + rmm + smmeth + save;
			}
			else {
				hargs = " -silent " + baseDir + save + mamet + smmeth;
			}
			// The file path and the timer are set before the caller starts the process, so polling
			// begins as soon as the tool runs.
			this.HeliconFileToLoad = this.baseDir + "\\result.bmp";
			HeliconLoader.Enabled = true;
			return hargs;

		}
		/// <summary>
		/// A one-character input gets two leading zeros and any other length gets one, e.g. "4"
		/// becomes "004" and "12" becomes "012".
		/// </summary>
		private string addZeros(string input) {
			string output = input;
			if(input.Length == 1) {
				output = "00" + input;
			}
			else {
				output = "0" + input;
			}
			return output;
		}
		
		/// <summary>
		/// On each tick, loads result.bmp into MeasureDisplay once it exists. The scale bar from
		/// the unstacked images is reattached and repainted only when calStr is set, still equals
		/// the current calibration string, and scaleInUnstackedImage is not null.
		/// </summary>
		internal void HeliconLoader_Tick(object sender, System.EventArgs E) {
			if(File.Exists(HeliconFileToLoad)) {
				this.MeasureDisplay.loadImage(HeliconFileToLoad, "result.bmp", true);
				if(this.calStr != null && this.getCalibrationString() == this.calStr && this.scaleInUnstackedImage != null) {
					this.MeasureDisplay.skala = scaleInUnstackedImage;
					this.scaleInUnstackedImage.getGraphics();
					this.MeasureDisplay.paintAll();
				}
			}

			
		}
		#endregion

		/// <summary>
		/// Mirrors the stack button's visibility onto the MeasureDisplay menu item, and onto the
		/// fullscreen context item only while in fullscreen.
		/// </summary>
		private void tsbtnStapel_VisibleChanged(object sender, EventArgs e) {
			if(this.MeasureDisplay != null) {
				this.MeasureDisplay.tsmiBilderstapel.Visible = tsbtnStapel.Visible;
				if(MeasureDisplay.FullScreen) {
					this.icImagingControl1.TopLayer.tsmiStackKont.Visible = this.tsbtnStapel.Visible;
				}
			}
		}

		private void lbl_dB_TextChanged(object sender, EventArgs e) {

		}

		#region CVD- Funktionen

		private void btnCVD_Click(object sender, EventArgs e) {

			manageCVD();
		}
		/// <summary>
		/// Refuses to run unless binning is 1. It looks up the combination for the current
		/// microscope, zoom and objective, appending a new cvdKombi when none exists. It then
		/// clears drawings and counts, applies the stored values to the live image and shows the
		/// cvd dialog non-modally with this form as owner.
		/// </summary>
		internal void manageCVD() {

			if(icImagingControl1.getBinning() != 1) {
				System.Windows.Forms.MessageBox.Show(Res1.M63, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			 // The key string is read before the monochromator is deactivated, from the same combo
			 // boxes getCVDString uses.
			 string cvstr = this.getCVDString();
			if(icImagingControl1.monoChromatorActive) {
				this.deactivateMonochromator();
			}
			this.cvdIndex = this.allCVDs.getCVDIndex(cvstr);
			bool newCVDAdded = false;
			// getCVDIndex returns -1 for an unknown key; the new entry is appended, so its index
			// is Count - 1, and newCVDAdded tells the dialog it is new.
			if(cvdIndex == -1) {
				this.allCVDs.Add(new cvdKombi(cvstr));
				newCVDAdded = true;
				this.cvdIndex = allCVDs.Count - 1;
			}
			this.MeasureDisplay.removeAllDrawings(true, true);
			this.MeasureDisplay.removeAllCountings();
			icImagingControl1.manageCVDImage(true, ((cvdKombi)this.allCVDs[cvdIndex]).Red_V, ((cvdKombi)this.allCVDs[cvdIndex]).Blue_V, ((cvdKombi)this.allCVDs[cvdIndex]).horizShift, ((cvdKombi)this.allCVDs[cvdIndex]).vertiShift, false, true);
			this.cvdKompens = new cvd((cvdKombi)this.allCVDs[cvdIndex], this, icImagingControl1, newCVDAdded);
			this.cbx_Antialiasing.Checked = false;
			MeasureDisplay.deactivateAllButtons(true, false);
			this.tsbtn_Videosequenz_speichern.Enabled = false;
			this.tsbtnPixelinfo.Enabled = true;
			cbxzoom.Enabled = true;
			// Video saving and the Datei menu stay disabled while the dialog is open. Disabling
			// tsmiDatei also hides the fullscreen bottom bar through tsmiDatei_EnabledChanged.
			MeasureDisplay.tsmiVideo.Enabled= false;
			this.tsmiDatei.Enabled = false;
			cvdKompens.Owner = this;
			this.cvdKompens.Show();
			this.Focus();
		}
		/// <summary>
		/// Copies the dialog's values and checkbox states into the entry at cvdIndex. When both
		/// Blue_V and Red_V end up as 1, the entry is removed from allCVDs rather than kept.
		/// </summary>
		internal void saveCVD() {
			((cvdKombi)this.allCVDs[cvdIndex]).Blue_V = this.cvdKompens.Blue_Value;
			((cvdKombi)this.allCVDs[cvdIndex]).Red_V = this.cvdKompens.Red_Value;
			((cvdKombi)this.allCVDs[cvdIndex]).horizShift = cvdKompens.Horiz_Value;
			((cvdKombi)this.allCVDs[cvdIndex]).vertiShift = cvdKompens.Vert_Value;
			((cvdKombi)this.allCVDs[cvdIndex]).saveWithCVDCorr = cvdKompens.cbxSaveWithCVDCorr.Checked;
			((cvdKombi)this.allCVDs[cvdIndex]).saveWithoutGreyFrame = cvdKompens.cbxOhneRahmen.Checked;
			if(((cvdKombi)this.allCVDs[cvdIndex]).Blue_V == 1 && ((cvdKombi)this.allCVDs[cvdIndex]).Red_V == 1) allCVDs.RemoveAt(cvdIndex);
			
		}
		internal void removeNewCVDDef() {
			// Assumes the last entry is the one manageCVD appended; calling it when nothing was
			// appended removes the last existing combination.
			allCVDs.RemoveAt(allCVDs.Count - 1);

		}
		internal string getCVDString() {
			// Each of the three combo boxes needs a selected item, since ToString is called on
			// each. The key has the form "<microscope> / Zoom:<factor>" + T1001 + "<objective>",
			// with " / <description>" appended when the description label has text.
			string cvString = cbxMikroskop.SelectedItem.ToString() + " / Zoom:" + cbxZusatzfaktor.SelectedItem.ToString() + Res2.T1001 + cbxObjektiv.SelectedItem.ToString();
			if(this.labelObjektivDescr.Text != null) {
				cvString = cvString + " / " + this.labelObjektivDescr.Text;
			}
			return cvString;
		}
		#endregion

		private void tsmiVideos_Click_1(object sender, EventArgs e) {

			// Without an open MeasureDisplay, the camera selection form is opened instead of the
			// dialog.
			if(MeasureDisplay == null) {
				System.Windows.Forms.MessageBox.Show(Res1.M1014, Res1.M1000, MessageBoxButtons.OK);
				this.Focus();
				this.manageOpenCamForm(false, false);
				return;
			}
			int hform = 0;
			int hfrom = 0;
			// The dialog receives icImagingControl1, so the format and frame-rate selections are
			// stored here and written back after it closes, whatever its result.
			if(this.MeasureDisplay != null) {
				hform = this.cbxFormat.SelectedIndex;
				hfrom = this.cbxFramerate.SelectedIndex;
			}
			saveVideoOptions dlg;
			if(this.icImagingControl1.FreezeFrameActive) {
				this.initStanbdbild();
			}

			dlg = new saveVideoOptions(usedVideoOptions, this.icImagingControl1);
			if(dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.saveConfiguration();
			}
			if(this.MeasureDisplay != null) {
				this.cbxFormat.SelectedIndex = hform;
				this.cbxFramerate.SelectedIndex = hfrom;

			}
			this.Focus();
		}


		/// <summary>
		/// Runs only while not recording and while the menu item is available. It closes the detail
		/// snippet and fullscreen, closes MeasureDisplay, resets the black point and clears the
		/// microscope-dependent combo boxes, then reopens camera selection.
		/// </summary>
		private void tsmiKamerawechsel_Click(object sender, EventArgs e) {
			if(this.Aufnahme == false) {
				if(this.tsmiKamerawechsel.Available) {
					if(icImagingControl1.detailIsActive) {
						this.icImagingControl1.TopLayer.manageSnippet();
					}
					if(MeasureDisplay != null) {
						if(MeasureDisplay.FullScreen) {
							restoreSituationBeforeFullscreen();
						}
						this.MeasureDisplay.Close();
						this.tbrBlackpoint.Value = 0;
						this.lbl_spt.Text = "0";
						this.cbxMikroskop.SelectedIndex = -1;
						this.cbxObjektiv.SelectedIndex = -1;
						this.cbxzoom.SelectedIndex = -1;
						this.cbxObjektiv.Items.Clear();
						this.cbxZusatzfaktor.Items.Clear();
						this.cbxFramerate.Items.Clear();
						this.manageOpenCamForm(true, false);
					}

				}
			}
		}

		private void tsmiKamerawechsel_VisibleChanged(object sender, EventArgs e) {
			bool h = this.tsmiKamerawechsel.Visible;
			
		}
	

		private void tbrFarbton_ValueChanged(object sender, EventArgs e) {
			
		}

		private void tbrSaettigung_dfk41_ValueChanged(object sender, EventArgs e) {
			
		}



		private void tsbtnPixelinfo_TextChanged(object sender, EventArgs e) {

		}

		private void tsbtn_Videosequenz_speichern_EnabledChanged(object sender, EventArgs e) {
			if(this.MeasureDisplay != null) this.MeasureDisplay.tsmiVideo.Enabled = tsbtn_Videosequenz_speichern.Enabled;
		}
		private void bendenToolStripMenuItem_EnabledChanged(object sender, EventArgs e) {

		}

		private void btnCVD_EnabledChanged(object sender, EventArgs e) {
			if(this.MeasureDisplay != null) this.MeasureDisplay.tsmi_cvdKompensation.Enabled = btnCVD.Enabled;
		}


		private void tsmi_einstellungenZurücksetzen_Click(object sender, EventArgs e) {
			this.resetConfig();
		}

		private void tsmi_konfigurationExportieren_Click(object sender, EventArgs e) {
			showSaveConfigDial();
		}
		/// <summary>
		/// Copies the file at cfgpath into a chosen folder as mikrolive6.cfg. A read-only folder or
		/// an access error reopens the dialog by calling this method again, and the current file's
		/// own path is refused. An existing target is overwritten only after a Yes answer.
		/// </summary>
		private void showSaveConfigDial() {
			if(!File.Exists(cfgpath)) {
				System.Windows.Forms.MessageBox.Show(Res1.M65, Res1.M1000, MessageBoxButtons.OK);
				return;
			}
			FolderBrowserDialog fod = new FolderBrowserDialog();
			fod.RootFolder = Environment.SpecialFolder.MyComputer;
			fod.SelectedPath = "";
			fod.ShowNewFolderButton = false;
			fod.Description = Res1.M1002;
			if(fod.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				FileAttributes hatr;
				hatr = File.GetAttributes(fod.SelectedPath);
				// Masking keeps only the ReadOnly bit, so the comparison is true exactly when that
				// attribute is set on the folder.
				hatr &= FileAttributes.ReadOnly;
				if(hatr == FileAttributes.ReadOnly) {
					System.Windows.Forms.MessageBox.Show("Wählen Sie einen anderen Ordner.", "Ordner ist schreibgeschützt", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
					showSaveConfigDial();
					return;
				}
				
				string fp = fod.SelectedPath + "\\mikrolive6.cfg";
				if(this.cfgpath == fp) {
					System.Windows.Forms.MessageBox.Show(Res1.M66, Res1.M1000, MessageBoxButtons.OK);
					return;
				}
				if(File.Exists(fp)) {
					System.Windows.Forms.DialogResult ask = System.Windows.Forms.MessageBox.Show(Res1.M67, Res1.M1000, MessageBoxButtons.YesNo);
					if(ask == System.Windows.Forms.DialogResult.Yes) {
						File.Delete(fp);
					}
					else
						return;
				}
				try {
					File.Copy(this.cfgpath, fp);
					System.Windows.Forms.MessageBox.Show(Res1.M68 + fp + Res1.M69, Res1.M1000, MessageBoxButtons.OK);
				}
				catch(UnauthorizedAccessException) {
					System.Windows.Forms.MessageBox.Show("Wählen Sie einen anderen Ordner.", "Ordner ist schreibgeschützt", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
					showSaveConfigDial();
				}
				
				

			}
			else return;
		}

		/// <summary>
		/// Expects mikrolive6.cfg directly inside the chosen folder. After confirmation it saves
		/// the current file as a backup and replaces cfgpath with the chosen file, then closes the
		/// form.
		/// </summary>
		private void tsmi_konfigurationImportieren_Click(object sender, EventArgs e) {
			FolderBrowserDialog fod = new FolderBrowserDialog();
			fod.RootFolder = Environment.SpecialFolder.MyComputer;
			fod.SelectedPath = "";
			
			fod.ShowNewFolderButton = false;
			fod.Description = Res1.M1003;
			if(fod.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				string filePath = fod.SelectedPath + "\\mikrolive6.cfg";
				if(!File.Exists(filePath)) {
					System.Windows.Forms.MessageBox.Show(Res1.M70, Res1.M1000, MessageBoxButtons.OK);
					return;
				}
				System.Windows.Forms.DialogResult ask = System.Windows.Forms.MessageBox.Show(Res1.M71, Res1.M1000, MessageBoxButtons.YesNo);
				if(ask == System.Windows.Forms.DialogResult.Yes) {
					if(this.cfgpath == filePath) {
						System.Windows.Forms.MessageBox.Show(Res1.M72, Res1.M73, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						return;
					}
					// The backup name drops the last four characters of cfgpath and adds
					// "_old.cfg", e.g. "...\mikrolive6.cfg" becomes "...\mikrolive6_old.cfg"; any
					// earlier backup is deleted first.
					string oldConfig = cfgpath.Substring(0, cfgpath.Length - 4) + "_old.cfg";
					if(File.Exists(oldConfig)) {
						File.Delete(oldConfig);
					}
					if(File.Exists(cfgpath)) {
						File.Copy(cfgpath, oldConfig);
						File.Delete(this.cfgpath);
					}
					File.Copy(filePath, this.cfgpath);
					System.Windows.Forms.MessageBox.Show(Res1.M74, Res1.M1000, MessageBoxButtons.OK);
					// saveCFGFile is set to false before Close; the running form's settings are
					// not reloaded from the imported file here.
					saveCFGFile = false;
					this.Close();
					
					
				}
				else
					return;
			}
			else return;


		}

		/// <summary>
		/// Keeps the fullscreen top control's microscope combo in step with the main form's.
		/// </summary>
		private void cbxMikroskop_EnabledChanged(object sender, EventArgs e) {
			this.MeasureDisplay.topControlFS.cbx_Mikroskop.Enabled = cbxMikroskop.Enabled;
			
		}

		private void cbxZusatzfaktor_EnabledChanged(object sender, EventArgs e) {
			this.MeasureDisplay.topControlFS.cbx_Zoom.Enabled = cbxZusatzfaktor.Enabled;
		}



		private void tsbtnZoom_plus_CheckedChanged(object sender, EventArgs e) {

		}



		private void tsbtn_StatROI_Click(object sender, EventArgs e) {
			this.icImagingControl1.TopLayer.manageSnippet();
		}

		
		private void btnDeshading_TextChanged(object sender, EventArgs e) {

		}

		/// <summary>
		/// Disabling the Datei menu hides a visible fullscreen bottom bar and records that in
		/// bottomControlWasVisible; re-enabling shows the bar again only when it was hidden this
		/// way.
		/// </summary>
		private void tsmiDatei_EnabledChanged(object sender, EventArgs e) {
			if(!tsmiDatei.Enabled) {
				if(MeasureDisplay != null && this.MeasureDisplay.btmControlFS.Visible) {
					this.MeasureDisplay.btmControlFS.Visible = false;
					this.bottomControlWasVisible = true;
				}
			}
			else if(this.bottomControlWasVisible) {
				this.MeasureDisplay.btmControlFS.Visible = true;
				this.bottomControlWasVisible = false;
			}
			
		}

		private void tsmiKamerawechsel_EnabledChanged(object sender, EventArgs e) {
			
		}

		/// <summary>
		/// The dialog edits HeliconFocus; the configuration is saved only when it closes with OK.
		/// </summary>
		private void tsmiHeliconFocus_Click(object sender, EventArgs e) {
			var hf = new helicon(HeliconFocus);
			if(hf.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				this.saveConfiguration();
			}
		}

		private void tsmiRendereinstellungen_Click(object sender, EventArgs e) {
			showStackOptions();

		}
		internal void showStackOptions() {
			// HeliconWork is only set after a hidden-mode run in switchStackingState, so until
			// then this does nothing.
			if(this.HeliconWork != null) {
				var hr = new HeliconRender(this.HeliconWork, this);
				hr.ShowDialog();
			}
		}

		private void tsmiRendereinstellungen_VisibleChanged(object sender, EventArgs e) {
		}

		private void tsbtnStapel_TextChanged(object sender, EventArgs e) {

		}

		private void Form1_MouseDown(object sender, MouseEventArgs e) {
		}

		private void tsbtnMonochromator_TextChanged(object sender, EventArgs e) {

		}

		/// <summary>
		/// The button is forced off while a stacked image is shown, stack mode is active or the
		/// detail comes from a stacked image. Setting Enabled to false here raises this event once
		/// more, but the second pass changes nothing and the chain stops. The final state is then
		/// copied to both menus.
		/// </summary>
		private void tsbtnMonochromator_EnabledChanged(object sender, EventArgs e) {
			if(MeasureDisplay != null && this.icImagingControl1 != null) {
				if(this.MeasureDisplay.imageIsStacked || this.isInStackMode || icImagingControl1.detailFromStackedImage) {
					tsbtnMonochromator.Enabled = false;
				}
				this.MeasureDisplay.tsmiMonochrom.Enabled = tsbtnMonochromator.Enabled;
				this.icImagingControl1.TopLayer.tsmiMonochrom.Enabled = tsbtnMonochromator.Enabled;
			}
		}

		private void groupBox1_LocationChanged(object sender, EventArgs e) {
			
		}

		private void tsmiAnsicht_Click(object sender, EventArgs e) {

		}

		private void tsmi_english_Click(object sender, EventArgs e) {

		}

		/// <summary>
		/// Checking one language unchecks the other and asks for confirmation. OK stores
		/// useEnglish, saves the configuration and exits the application. Cancel restores the
		/// previous check marks with the other item's handler detached, so that handler does not
		/// ask again.
		/// </summary>
		private void tsmi_english_CheckedChanged(object sender, EventArgs e) {
			if(this.tsmi_english.Checked) {
				
				this.tsmi_deutsch.Checked = false;
				DialogResult q;
				q = System.Windows.Forms.MessageBox.Show(Res1.M75, Res1.M1000, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if(q == System.Windows.Forms.DialogResult.OK) {
					this.useEnglish = true;
					this.saveConfiguration();
					if(this.MeasureDisplay != null) {
						this.MeasureDisplay.Close();
					}

					System.Windows.Forms.Application.Exit();

				}
				else {
					this.tsmi_deutsch.CheckedChanged -= new EventHandler(this.tsmi_deutsch_CheckedChanged);
					this.tsmi_deutsch.Checked = true;
					this.tsmi_english.Checked= false;
					this.tsmi_deutsch.CheckedChanged += new EventHandler(this.tsmi_deutsch_CheckedChanged);
				}
			}
			else {
				// Unchecking this item directly checks the other, so one language item always
				// stays checked.
				this.tsmi_deutsch.Checked = true;
			}
		}

		/// <summary>
		/// Mirror of tsmi_english_CheckedChanged with the roles of the two items swapped.
		/// </summary>
		private void tsmi_deutsch_CheckedChanged(object sender, EventArgs e) {
			if(this.tsmi_deutsch.Checked) {
				this.tsmi_english.Checked = false;
				DialogResult q;
				q = System.Windows.Forms.MessageBox.Show(Res1.M76, Res1.M1000, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
				if(q == System.Windows.Forms.DialogResult.OK) {
					this.useEnglish = false;
					this.saveConfiguration();
					if(this.MeasureDisplay != null) {
						this.MeasureDisplay.Close();
					}

					System.Windows.Forms.Application.Exit();
				}
				else {
					this.tsmi_english.CheckedChanged -= new EventHandler(this.tsmi_english_CheckedChanged);
					this.tsmi_english.Checked = true;
					this.tsmi_deutsch.Checked= false;
					this.tsmi_english.CheckedChanged += new EventHandler(this.tsmi_english_CheckedChanged);
				}
			}
			else {
				this.tsmi_english.Checked = true;
			}
		}
		/// <summary>
		/// Shows the button size dialog modally and saves the configuration after it closes,
		/// whatever its result.
		/// </summary>
		internal void changeButtonSize() {
			this.buttonSize = new BSize(this.btnSize, this.MeasureDisplay);
			this.buttonSize.ShowDialog();
			this.saveConfiguration();
		}
		private void tsmi_sprache_Click(object sender, EventArgs e) {
			
		}

		private void tSpLabelFrequenz_TextChanged(object sender, EventArgs e) {
		}

		private void cbxFormat_EnabledChanged(object sender, EventArgs e) {
			this.MeasureDisplay.topControlFS.cbx_BFormat.Enabled = cbxFormat.Enabled;
		}



		private void label34_VisibleChanged(object sender, EventArgs e) {

		}

		private void label23_VisibleChanged(object sender, EventArgs e) {

		}

		private void tbrSchaerfe_LocationChanged(object sender, EventArgs e) {

		}

		/// <summary>
		/// Writes the slider position straight to the device denoise property and shows the same
		/// number in lbl_Den.
		/// </summary>
		private void tbrDenoise_Scroll(object sender, EventArgs e) {
			this.icImagingControl1.DeviceDenoiseValue.Value = tbrDenoise.Value;
			this.lbl_Den.Text = this.tbrDenoise.Value.ToString();
		}

		private void tsbtnBMP_VisibleChanged(object sender, EventArgs e) {

		}

		private void tsbtnEinzelbild_speichern_TextChanged(object sender, EventArgs e) {

		}

		private void tsbtnMonochromator_VisibleChanged(object sender, EventArgs e) {
			if(this.MeasureDisplay != null) {
				this.icImagingControl1.TopLayer.tsmiMonochrom.Visible = tsbtnMonochromator.Visible;
				this.MeasureDisplay.tsmiMonochrom.Visible = tsbtnMonochromator.Visible;
			}
		}

		private void tbrDenoise_VisibleChanged(object sender, EventArgs e) {
			
		}

		/// <summary>
		/// The snippet context item follows the button's Enabled state through its Visible
		/// property, not its Enabled property.
		/// </summary>
		private void tsbtn_StatROI_EnabledChanged(object sender, EventArgs e) {
			if(this.MeasureDisplay != null) {
				this.MeasureDisplay.TSMI_Bildausschnitt.Enabled = tsbtn_StatROI.Enabled;
				this.icImagingControl1.TopLayer.tsmiSnippetKont.Visible = tsbtn_StatROI.Enabled;
			}
		}

		private void tbrVerstaerkung_MarginChanged(object sender, EventArgs e) {
			
		}

		private void Btn_WB_Pipette_EnabledChanged(object sender, EventArgs e) {
			
		}

		private void labelObjektivDescr_TextChanged(object sender, EventArgs e) {
			this.MeasureDisplay.topControlFS.lbl_Desc.Text = this.labelObjektivDescr.Text;

		}

		private void cbxFramerate_EnabledChanged(object sender, EventArgs e) {
			this.MeasureDisplay.topControlFS.cbx_Bps.Enabled = this.cbxFramerate.Enabled;
		}

		private void tSpLabelFrequenz_ForeColorChanged(object sender, EventArgs e) {
		}

		private void tsbtnStck_TextChanged(object sender, EventArgs e) {

		}

		private void tsbtnAuswahl_TextChanged(object sender, EventArgs e) {

		}

		private void tsbtn_StatROI_TextChanged(object sender, EventArgs e) {

		}

		/// <summary>
		/// The fullscreen exposure, white balance and gamma buttons follow groupBox4's enabled
		/// state.
		/// </summary>
		private void groupBox4_EnabledChanged(object sender, EventArgs e) {
			if(!groupBox4.Enabled) {
				this.MeasureDisplay.topControlFS.btn_Exp.Enabled = false;
				this.MeasureDisplay.topControlFS.btn_WB.Enabled = false;
				this.MeasureDisplay.topControlFS.btn_Gamma.Enabled = false;
			}
			else {
				this.MeasureDisplay.topControlFS.btn_Exp.Enabled = true;
				this.MeasureDisplay.topControlFS.btn_WB.Enabled = true;
				this.MeasureDisplay.topControlFS.btn_Gamma.Enabled = true;
			}
		}

		private void toolStripStatusLabel1_TextChanged(object sender, EventArgs e) {
		}

		private void tsMain_EnabledChanged(object sender, EventArgs e) {

		}

		/// <summary>
		/// Standard form disposal: the components container is disposed only on an explicit
		/// Dispose, before the base class releases the form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
