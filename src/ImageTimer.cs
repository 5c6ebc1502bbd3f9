/*
 * Runs a timed image-series capture as a small always-on-top dialog over the main window, saving
 * frames from the main window's imaging control. Three timers share the form's state:
 * aktualisierer refreshes the preview file name while idle, aufzeichnung snaps and saves one image
 * per interval, and sekunde updates the countdown labels and fixes the end time on its first tick.
 * When the interval is zero, snapeveryframe is attached to ImageAvailable instead and asks for the
 * end through the ausstieg flag, which sekunde_Tick consumes. The start click sets up recording
 * state, endStack undoes it, and FormClosing also restores the main window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TIS.Imaging;

namespace menu;

internal class ImageTimer : Form
{
	/// <summary>
	/// Lets snapeveryframe run Storing_failed through Invoke, on the thread that owns the form's
	/// handle.
	/// </summary>
	internal delegate void Storingfailed();

	/// <summary>
	/// One bit per main-window control. getEnabledElements ORs the bits together, for example
	/// standbild plus savePic gives 0x5, and setEnabledElements tests them.
	/// </summary>
	[Flags]
	private enum enabledButtons
	{
		notenabled = 0x0,
		standbild = 0x1,
		dynamikenh = 0x2,
		savePic = 0x4,
		saveAVI = 0x8,
		antial = 0x10
	}

	/// <summary>
	/// Settings for the series, shared with the options dialog. Its idx is set to 1 before or after
	/// the first file name is built, and again whenever a series ends.
	/// </summary>
	private imageStack imgStack;

	internal System.Windows.Forms.Timer aktualisierer;

	internal System.Windows.Forms.Timer aufzeichnung;

	internal System.Windows.Forms.Timer sekunde;

	/// <summary>
	/// Images still to save in stop-after-number mode. Each successful save lowers it by one, and
	/// the series ends when it reaches 0.
	/// </summary>
	internal int numberOfPics;

	/// <summary>
	/// Total series length in milliseconds, for example 2 min 30 s gives 150000.
	/// </summary>
	internal long completeTime;

	/// <summary>
	/// Snap interval in milliseconds. It is 0 in every-frame mode.
	/// </summary>
	internal int Intervall;

	internal bool snapeveryimage;

	/// <summary>
	/// True while snapeveryframe is attached to ImageAvailable, so the stop and close paths know
	/// whether to detach it.
	/// </summary>
	private bool snapeveryimageisactive;

	/// <summary>
	/// Set by snapeveryframe to ask for the end of the series. sekunde_Tick clears it, calls
	/// endStack and saves the configuration.
	/// </summary>
	private bool ausstieg;

	private bool antialiasingwasactive;

	private enabledButtons btns;

	internal bool aufzeichnung_laeuft;

	/// <summary>
	/// Time of the next scheduled snap, used for the countdown label and for the time-stop test.
	/// </summary>
	private DateTime nextimage;

	/// <summary>
	/// Equals baseTime until sekunde_Tick first computes the end time.
	/// </summary>
	private DateTime endOfStack;

	private TimeSpan remainingTime;

	private TimeSpan oneSecond;

	private DateTime startTime;

	private TimeSpan runTime;

	/// <summary>
	/// Never assigned, so it keeps default(DateTime) and serves only as the "end not yet set"
	/// marker for endOfStack.
	/// </summary>
	private DateTime baseTime;

	private DateTime startTimeForFiles;

	private string fnameString;

	private bool isFirstImage;

	internal Form1 hauptFenster;

	private IContainer components;

	private CustomGroupBox customGroupBox1;

	private Label lblDirectory;

	internal Label lblName_a;

	private CustomGroupBox customGroupBox2;

	private Label lblNextImage;

	internal Label lblTimer;

	private CustomGroupBox customGroupBox3;

	internal Button btnBildfolgeStart;

	internal Button btnBildfolgeStoppen;

	internal Button btnEinstellungen;

	internal Label lblStackEndsAfter;

	internal Label lblEndOfStack;

	private Label lblName;

	/// <summary>
	/// Adds the Win32 WS_EX_COMPOSITED extended style (0x2000000), which double-buffers painting of
	/// the form and its children to reduce flicker.
	/// </summary>
	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			createParams.ExStyle |= 0x2000000;
			return createParams;
		}
	}

	public ImageTimer(imageStack opts, Form1 master)
	{
		hauptFenster = master;
		hauptFenster.tsbtnStack.Enabled = false;
		InitializeComponent();
		imgStack = opts;
		imgStack.idx = 1;
		initializeValues();
		aktualisierer = new System.Windows.Forms.Timer();
		aufzeichnung = new System.Windows.Forms.Timer();
		sekunde = new System.Windows.Forms.Timer();
		aufzeichnung.Enabled = false;
		sekunde.Enabled = false;
		// The first intervals act as markers. aufzeichnung_Tick sees 999 and switches to
		// Intervall, and sekunde_Tick sees 1 and switches to 250 ms. endStack sets both markers
		// back, so the next series starts the same way.
		aktualisierer.Interval = 1000;
		sekunde.Interval = 1;
		aufzeichnung.Interval = 999;
		aktualisierer.Tick += aktualisierer_Tick;
		aufzeichnung.Tick += aufzeichnung_Tick;
		sekunde.Tick += sekunde_Tick;
		aktualisierer.Enabled = true;
		ausstieg = false;
		snapeveryimageisactive = false;
		base.Owner = hauptFenster;
		aufzeichnung_laeuft = false;
		oneSecond = new TimeSpan(0, 0, 1);
		isFirstImage = true;
		// A run-time overlay is created only if at least one time unit is to be shown and none
		// exists yet.
		if (imgStack.showHours || imgStack.showMinutes || imgStack.showSeconds)
		{
			if (hauptFenster.MeasureDisplay.runTimeAnnot == null)
			{
				showRunTimeAnnot();
			}
		}
		// Main-window buttons and keys are blocked while this form is open. FormClosing undoes
		// both.
		hauptFenster.MeasureDisplay.deactivateAllButtons(true, true);
		hauptFenster.KeyDown += hauptFenster.killAllKeys;
	}

	/// <summary>
	/// Places the run-time overlay at 5,5 on the imaging control's overlay bitmap. It shows the
	/// time units selected in the settings.
	/// </summary>
	internal void showRunTimeAnnot()
	{
		hauptFenster.MeasureDisplay.runTimeAnnot = new ShowRunTime(5, 5, hauptFenster, hauptFenster.icImagingControl1.OverlayBitmap, hauptFenster.icImagingControl1.TopLayer, refreshrunMeasurements: false, imgStack.showSeconds, imgStack.showMinutes, imgStack.showHours);
		hauptFenster.MeasureDisplay.runTimeAnnot.isVisible = true;
	}

	internal void initializeValues()
	{
		lblDirectory.Text = Res2.T128;
		// With no directory set, the user's documents folder is used and written back into the
		// settings, so the later Substring calls on Verzeichnis have a value.
		if (imgStack.Verzeichnis != null)
		{
			lblDirectory.Text += imgStack.Verzeichnis;
		}
		else
		{
			lblDirectory.Text += Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			imgStack.Verzeichnis = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}
		// Shows only the name relative to the directory. For example, with "C:\img" (length 6),
		// "C:\img\a0001.jpg" becomes Substring(7), which is "a0001.jpg".
		string text = modifyFileName(imgStack.GetFileName());
		imgStack.idx = 1;
		if (imgStack.Verzeichnis != null)
		{
			int length = imgStack.Verzeichnis.Length;
			text = text.Substring(length + 1);
		}
		lblName_a.Text = Res2.T129;
		lblName.Text = text;
		lblTimer.Text = Res2.T130;
		// An interval of 0 min 0 s selects every-frame mode.
		snapeveryimage = ((imgStack.minutes == 0 && imgStack.seconds == 0) ? true : false);
		if (!snapeveryimage)
		{
			lblTimer.Text += Convert.ToString(imgStack.minutes);
			lblTimer.Text += Res2.T140;
			lblTimer.Text += Convert.ToString(imgStack.seconds);
			lblTimer.Text += Res2.T131;
			lblNextImage.Text = "";
		}
		else
		{
			lblTimer.Text += Res2.T132;
			lblNextImage.Text = "";
		}
		setEndOfStack();
	}

	/// <summary>
	/// Runs once a second. It is stopped at start and restarted by endStack, and the check below
	/// also skips the refresh while recording, so the label then keeps the last saved name.
	/// </summary>
	private void aktualisierer_Tick(object sender, EventArgs e)
	{
		if (!aufzeichnung_laeuft)
		{
			lblName_a.Text = Res2.T129;
			imgStack.idx = 1;
			string text = modifyFileName(imgStack.GetFileName());
			imgStack.idx = 1;
			int length = imgStack.Verzeichnis.Length;
			text = text.Substring(length + 1);
			lblName.Text = text;
		}
	}

	/// <summary>
	/// The overlay is always removed after the dialog, even when it was cancelled. It is then
	/// recreated with the current show flags, so a change of units takes effect.
	/// </summary>
	private void btnEinstellungen_Click(object sender, EventArgs e)
	{
		einstellungen();
		if (hauptFenster.MeasureDisplay.runTimeAnnot != null)
		{
			hauptFenster.MeasureDisplay.runTimeAnnot.releaseGraphics();
			hauptFenster.MeasureDisplay.runTimeAnnot.switchOff();
			hauptFenster.MeasureDisplay.runTimeAnnot = null;
			hauptFenster.MeasureDisplay.paintAll();
		}
		if (imgStack.showHours || imgStack.showMinutes || imgStack.showSeconds)
		{
			if (hauptFenster.MeasureDisplay.runTimeAnnot == null)
			{
				hauptFenster.MeasureDisplay.runTimeAnnot = new ShowRunTime(5, 5, hauptFenster, hauptFenster.icImagingControl1.OverlayBitmap, hauptFenster.icImagingControl1.TopLayer, refreshrunMeasurements: false, imgStack.showSeconds, imgStack.showMinutes, imgStack.showHours);
				hauptFenster.MeasureDisplay.runTimeAnnot.isVisible = true;
			}
		}
	}

	private void einstellungen()
	{
		// Only OK reloads the labels and saves the configuration. Cancel leaves everything as it
		// was.
		using (saveBildfolgeOptions saveBildfolgeOptions = new saveBildfolgeOptions(imgStack))
		{
			if (saveBildfolgeOptions.ShowDialog() == DialogResult.OK)
			{
				initializeValues();
				hauptFenster.saveConfiguration();
			}
		}
	}

	/// <summary>
	/// Builds the end condition text in one of four forms: time only, time and count, count only,
	/// or none.
	/// </summary>
	private void setEndOfStack()
	{
		lblEndOfStack.Text = "";
		if (imgStack.stopAfterTime)
		{
			lblEndOfStack.Text += Convert.ToString(imgStack.numberOfMinutes);
			lblEndOfStack.Text += Res2.T134;
			lblEndOfStack.Text += Convert.ToString(imgStack.numberOfSeconds);
			lblEndOfStack.Text += Res2.T131;
			if (imgStack.stopAfterNumber)
			{
				lblEndOfStack.Text += Res2.T135;
				lblEndOfStack.Text += Convert.ToString(imgStack.numberOfFrames);
				lblEndOfStack.Text += Res2.T136;
			}
		}
		else if (imgStack.stopAfterNumber)
		{
			lblEndOfStack.Text = Convert.ToString(imgStack.numberOfFrames);
			lblEndOfStack.Text += Res2.T136;
		}
		else
		{
			lblEndOfStack.Text = Res2.T137;
		}
	}

	internal void setup()
	{
	}

	/// <summary>
	/// Checks that the directory exists, that there is enough disk space for a BMP series and
	/// whether an existing file may be overwritten. Only then does it switch the form into
	/// recording state.
	/// </summary>
	private void btnBildfolgeStart_Click(object sender, EventArgs e)
	{
		if (!System.IO.Directory.Exists(imgStack.Verzeichnis))
		{
			MessageBox.Show(Res1.M192 + imgStack.Verzeichnis + Res1.M193, Res1.M255, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			return;
		}
		string inName = modifyFileName(imgStack.GetFileName());
		if (imgStack.IsBmp && (imgStack.stopAfterNumber || imgStack.stopAfterTime))
		{
			// Takes the drive letter from the first character of the full path, for example "D"
			// from "D:\img\a0001.bmp".
			string text = inName.Substring(0, 1);
			System.IO.DriveInfo driveInfo = new System.IO.DriveInfo(text);
			long availableFreeSpace = driveInfo.AvailableFreeSpace;
			int num;
			if (imgStack.stopAfterNumber)
			{
				num = imgStack.numberOfFrames;
			}
			else
			{
				int num2 = imgStack.minutes * 60 + imgStack.seconds;
				// Expected image count is the total duration divided by the interval, both in
				// seconds. Example: 10 min at 30 s gives 20 images. Every-frame mode (0 s) saves one
				// image per frame, so there it is the duration times the frame rate.
				int duration = imgStack.numberOfMinutes * 60 + imgStack.numberOfSeconds;
				num = (num2 > 0) ? duration / num2 : (int)(duration * hauptFenster.icImagingControl1.DeviceFrameRate);
			}
			int imageWidth = hauptFenster.icImagingControl1.ImageWidth;
			int imageHeight = hauptFenster.icImagingControl1.ImageHeight;
			// Estimates bytes per image as about 4 bytes per pixel plus a small margin. For
			// example, 1920×1080 gives 2073600 × 4.01 = 8315136 bytes.
			long num3 = (long)((double)(imageWidth * imageHeight) * 4.01);
			long num4 = num3 * num;
			if (num4 > availableFreeSpace)
			{
				// Long division before conversion truncates the result to whole MiB. For example,
				// 20 images of 8315136 bytes total 166302720 bytes, shown as 158.
				decimal num5 = num4 / 1048576;
				decimal num6 = availableFreeSpace / 1048576;
				MessageBox.Show(Res1.M267 + Res1.M269 + num5.ToString() + " / " + Res1.M270 + num6.ToString() + ")", Res1.M268, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
		}
		imgStack.idx = 1;
		// Only the first file name of the series is checked for an existing file.
		if (System.IO.File.Exists(inName))
		{
			DialogResult dialogResult = MessageBox.Show(Res1.M106 + inName + Res1.M257, "Stop", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			if (dialogResult != DialogResult.Yes)
			{
				return;
			}
		}
		// For example, 1 min 30 s gives 90000 ms.
		Intervall = imgStack.minutes * 60000 + imgStack.seconds * 1000;
		numberOfPics = imgStack.numberOfFrames;
		completeTime = imgStack.numberOfMinutes * 60000L + imgStack.numberOfSeconds * 1000L;
		DateTime now = DateTime.Now;
		btnBildfolgeStart.Enabled = false;
		btnBildfolgeStoppen.Enabled = true;
		btnEinstellungen.Enabled = false;
		lblStackEndsAfter.Text = Res2.T138;
		// Antialiasing is turned off while recording, and the fact that it was on is kept in
		// antialiasingwasactive, so endStack can turn it on again.
		if (hauptFenster.cbx_Antialiasing.Checked)
		{
			hauptFenster.cbx_Antialiasing.Checked = false;
			antialiasingwasactive = true;
		}
		aktualisierer.Stop();
		// Resetting to the "not yet set" value makes sekunde_Tick compute the end on its first
		// tick. It is reset before frames are subscribed, so no frame sees the last series' end.
		endOfStack = baseTime;
		// In timer mode the first snap comes from aufzeichnung after 999 ms. In every-frame mode
		// the capture runs continuously and each available frame is saved.
		if (!snapeveryimage)
		{
			aufzeichnung.Enabled = true;
			isFirstImage = true;
		}
		else
		{
			hauptFenster.icImagingControl1.LiveCaptureContinuous = true;
			hauptFenster.icImagingControl1.ImageAvailable += snapeveryframe;
			snapeveryimageisactive = true;
		}
		nextimage = now.AddMilliseconds(Intervall);
		if (hauptFenster.MeasureDisplay.runTimeAnnot != null)
		{
			hauptFenster.MeasureDisplay.runTimeAnnot.start();
		}
		// Hiding the main window's control box and suppressing standby both last for the whole
		// series. endStack restores them.
		sekunde.Enabled = true;
		aufzeichnung_laeuft = true;
		hauptFenster.ControlBox = false;
		hauptFenster.SuppressStandby();
		hauptFenster.Focus();
		hauptFenster.Aufnahme = true;
	}

	/// <summary>
	/// Snaps and saves one image. A save error ends the series. On the first image the user is
	/// offered the settings, and later errors show a message and close the form.
	/// </summary>
	private void aufzeichnung_Tick(object sender, EventArgs e)
	{
		// On the first tick the timer switches from its 999 ms start to Intervall, so later snaps
		// follow the chosen interval.
		if (aufzeichnung.Interval == 999)
		{
			aufzeichnung.Interval = Intervall;
		}
		DateTime now = DateTime.Now;
		nextimage = now.AddMilliseconds(Intervall);
		// A still image is snapped only when the capture is not already running continuously.
		// Otherwise the current active buffer is saved as it is.
		if (!hauptFenster.icImagingControl1.LiveCaptureContinuous)
		{
			hauptFenster.icImagingControl1.MemorySnapImage();
		}
		ImageBuffer activeBuffer = hauptFenster.icImagingControl1.ImageActiveBuffer;
		try
		{
			saveimage(activeBuffer, snapeveryavailableimage: false);
		}
		catch (ICException)
		{
			endStack();
			base.TopMost = false;
			if (isFirstImage)
			{
				DialogResult dialogResult = MessageBox.Show(Res1.M17, Res1.M259, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				if (dialogResult == DialogResult.Yes)
				{
					einstellungen();
				}
				base.TopMost = true;
			}
			else
			{
				MessageBox.Show(Res1.M265, Res1.M266, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				Close();
			}
			return;
		}
		isFirstImage = false;
		// For example, with numberOfFrames 3 the count reaches 0 after the third save and the
		// series ends.
		if (imgStack.stopAfterNumber)
		{
			numberOfPics--;
			if (numberOfPics <= 0)
			{
				endStack();
				Close();
				return;
			}
		}
		// The series ends once the next scheduled snap would fall more than one second after the
		// end time. sekunde starts with a 1 ms interval, so it normally sets endOfStack before
		// this first runs.
		if (imgStack.stopAfterTime && nextimage > endOfStack + oneSecond)
		{
			endStack();
			Close();
		}
	}

	/// <summary>
	/// Removes an underscore that sits just before a four-character extension, for example
	/// "name_.jpg" becomes "name.jpg". The input needs at least 5 characters, otherwise Substring
	/// throws.
	/// </summary>
	private string modifyFileName(string inName)
	{
		if (inName.Substring(inName.Length - 5, 1) == "_")
		{
			return inName.Remove(inName.Length - 5, 1);
		}
		return inName;
	}

	/// <summary>
	/// Saves the buffer under the current series name as JPEG or BMP. Full size saves the buffer
	/// directly, except for a frozen CVD-corrected still that should be saved without its border,
	/// which is cropped or saved through the control. Other sizes go through the control's save
	/// helpers.
	/// </summary>
	private void saveimage(ImageBuffer buffer, bool snapeveryavailableimage)
	{
		string fileName = modifyFileName(imgStack.GetFileName());
		if (imgStack.IsJpg)
		{
			if (imgStack.Sz == imageSize.isFull)
			{
				if (hauptFenster.icImagingControl1.FreezeFrameActive && hauptFenster.icImagingControl1.still_Image_Is_CVD_Corrected && hauptFenster.icImagingControl1.save_CVD_Corrected_Image_Without_Border)
				{
					hauptFenster.icImagingControl1.saveImageAsJpg(buffer.Bitmap, fileName, imgStack.Quality, hauptFenster.usedImageOptions.Sz);
				}
				else
				{
					buffer.SaveAsJpeg(fileName, imgStack.Quality);
				}
			}
			else
			{
				hauptFenster.icImagingControl1.saveImageAsJpg(buffer.Bitmap, fileName, imgStack.Quality, imgStack.Sz);
			}
		}
		else if (imgStack.IsBmp)
		{
			if (imgStack.Sz == imageSize.isFull)
			{
				if (hauptFenster.icImagingControl1.FreezeFrameActive && hauptFenster.icImagingControl1.still_Image_Is_CVD_Corrected && hauptFenster.icImagingControl1.save_CVD_Corrected_Image_Without_Border)
				{
					using (Bitmap bitmap = buffer.Bitmap.Clone(new Rectangle(hauptFenster.icImagingControl1.startPointCVDImage, hauptFenster.icImagingControl1.sizeCVDImage), buffer.Bitmap.PixelFormat))
					{
						bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
					}
				}
				else
				{
					buffer.SaveAsBitmap(fileName);
				}
			}
			else
			{
				bool corrected;
				// The BMP helper gets true only for half size.
				if (imgStack.Sz == imageSize.isHalf)
				{
					corrected = true;
				}
				else
				{
					corrected = false;
				}
				hauptFenster.icImagingControl1.saveImageAsBitmap(buffer.Bitmap, fileName, corrected);
			}
		}
		// Every-frame saves leave the labels alone, so a failing save does not depend on label
		// updates.
		if (!snapeveryavailableimage)
		{
			lblName_a.Text = Res2.T139;
			int length = imgStack.Verzeichnis.Length;
			string text = fileName.Substring(length + 1);
			lblName.Text = text;
		}
	}

	/// <summary>
	/// Runs every 250 ms during a series. It fills the countdown labels, fixes the end time on its
	/// first tick in time-stop mode, and carries out an end requested by snapeveryframe.
	/// </summary>
	private void sekunde_Tick(object sender, EventArgs e)
	{
		if (sekunde.Interval == 1)
		{
			sekunde.Interval = 250;
		}
		if (imgStack.stopAfterTime)
		{
			DateTime now = DateTime.Now;
			// The end is set one second beyond the chosen length. For example, completeTime 60000
			// ends the series 61 s after this first tick.
			if (endOfStack == baseTime)
			{
				endOfStack = now.AddMilliseconds(completeTime + 1000);
			}
			else
			{
				remainingTime = endOfStack - now;
				// Shows the remaining time as total minutes plus seconds. For example, 1 day 2 h 3
				// min gives 1440 + 120 + 3 = 1563.
				int num = remainingTime.Days * 1440 + remainingTime.Hours * 60 + remainingTime.Minutes;
				lblEndOfStack.Text = num.ToString() + Res2.T134 + remainingTime.Seconds.ToString() + Res2.T131;
			}
			if (imgStack.stopAfterNumber)
			{
				lblEndOfStack.Text += Res2.T135;
				lblEndOfStack.Text += numberOfPics.ToString() + Res2.T136;
			}
		}
		else if (imgStack.stopAfterNumber)
		{
			lblStackEndsAfter.Text = Res2.T141;
			lblEndOfStack.Text = numberOfPics.ToString() + Res2.T136;
		}
		else
		{
			lblStackEndsAfter.Text = Res2.T142;
			lblEndOfStack.Text = Res2.T143;
		}
		TimeSpan timeSpan = nextimage - DateTime.Now;
		if (!snapeveryimage)
		{
			int num2 = timeSpan.Days * 1440 + timeSpan.Hours * 60 + timeSpan.Minutes;
			lblNextImage.Text = Res2.T144 + num2.ToString() + Res2.T134 + timeSpan.Seconds.ToString() + Res2.T131;
		}
		else
		{
			lblNextImage.Text = "";
		}
		// endStack runs here, from the form's timer, and not inside the frame handler.
		if (ausstieg)
		{
			ausstieg = false;
			endStack();
			hauptFenster.saveConfiguration();
		}
	}

	/// <summary>
	/// Stops both timers, sets the timer interval markers back and restores the dialog and
	/// main-window state, including standby unless the preferences disable it, and antialiasing if
	/// it was on. It neither detaches snapeveryframe nor closes the form, so callers do that.
	/// </summary>
	private void endStack()
	{
		aufzeichnung_laeuft = false;
		aufzeichnung.Enabled = false;
		sekunde.Enabled = false;
		lblEndOfStack.ForeColor = Color.Black;
		btnBildfolgeStart.Enabled = true;
		btnBildfolgeStoppen.Enabled = false;
		btnEinstellungen.Enabled = true;
		lblStackEndsAfter.Text = Res2.T145;
		setEndOfStack();
		lblNextImage.Text = "";
		aktualisierer.Start();
		aufzeichnung.Interval = 999;
		sekunde.Interval = 1;
		imgStack.idx = 1;
		hauptFenster.MeasureDisplay.paintAll();
		if (!hauptFenster.voreinstellungen.deactivateStandby)
		{
			hauptFenster.EnableStandby();
		}
		hauptFenster.ControlBox = true;
		hauptFenster.Aufnahme = false;
		if (antialiasingwasactive)
		{
			hauptFenster.cbx_Antialiasing.Checked = true;
			antialiasingwasactive = false;
		}
	}

	/// <summary>
	/// Handler for ImageAvailable in every-frame mode. It does not call endStack itself. It
	/// detaches itself and sets ausstieg when the count or the time is used up or a save fails, and
	/// on failure it also shows the message on the form's thread.
	/// </summary>
	internal void snapeveryframe(object sender, EventArgs e)
	{
		try
		{
			saveimage(hauptFenster.icImagingControl1.ImageActiveBuffer, snapeveryavailableimage: true);
		}
		catch
		{
			hauptFenster.icImagingControl1.ImageAvailable -= snapeveryframe;
			snapeveryimageisactive = false;
			ausstieg = true;
			Invoke(new Storingfailed(Storing_failed));
			return;
		}
		if (imgStack.stopAfterNumber)
		{
			numberOfPics--;
			if (numberOfPics <= 0)
			{
				hauptFenster.icImagingControl1.ImageAvailable -= snapeveryframe;
				ausstieg = true;
				snapeveryimageisactive = false;
				return;
			}
		}
		// The time check waits until sekunde_Tick has set endOfStack.
		if (imgStack.stopAfterTime && endOfStack != baseTime && endOfStack < DateTime.Now)
		{
			hauptFenster.icImagingControl1.ImageAvailable -= snapeveryframe;
			snapeveryimageisactive = false;
			ausstieg = true;
		}
	}

	/// <summary>
	/// A confirmation is needed only while recording. Because endStack clears aufzeichnung_laeuft
	/// before Close, FormClosing does not ask again.
	/// </summary>
	private void btnBildfolgeStoppen_Click(object sender, EventArgs e)
	{
		if (!aufzeichnung_laeuft || MessageBox.Show(Res1.M260, Res1.M1000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
		{
			hauptFenster.saveConfiguration();
			if (snapeveryimageisactive)
			{
				hauptFenster.icImagingControl1.ImageAvailable -= snapeveryframe;
				snapeveryimageisactive = false;
				ausstieg = false;
				endStack();
			}
			else
			{
				endStack();
			}
			Close();
		}
	}

	/// <summary>
	/// Stores in btns which of these main-window controls were enabled and disables them.
	/// setEnabledElements later re-enables only the stored ones.
	/// </summary>
	private void getEnabledElements()
	{
		btns = enabledButtons.notenabled;
		if (hauptFenster.tsbtnStandbild.Enabled)
		{
			btns |= enabledButtons.standbild;
			hauptFenster.tsbtnStandbild.Enabled = false;
		}
		if (hauptFenster.tsbtnDynamicEnhancer.Enabled)
		{
			btns |= enabledButtons.dynamikenh;
			hauptFenster.tsbtnDynamicEnhancer.Enabled = false;
		}
		if (hauptFenster.tsbtnEinzelbild_speichern.Enabled)
		{
			btns |= enabledButtons.savePic;
			hauptFenster.tsbtnEinzelbild_speichern.Enabled = false;
		}
		if (hauptFenster.tsbtn_Videosequenz_speichern.Enabled)
		{
			btns |= enabledButtons.saveAVI;
			hauptFenster.tsbtn_Videosequenz_speichern.Enabled = false;
		}
		if (hauptFenster.cbx_Antialiasing.Enabled)
		{
			btns |= enabledButtons.antial;
			hauptFenster.cbx_Antialiasing.Enabled = false;
		}
	}

	private void setEnabledElements()
	{
		if ((btns & enabledButtons.standbild) == enabledButtons.standbild)
		{
			hauptFenster.tsbtnStandbild.Enabled = true;
		}
		if ((btns & enabledButtons.dynamikenh) == enabledButtons.dynamikenh)
		{
			hauptFenster.tsbtnDynamicEnhancer.Enabled = true;
		}
		if ((btns & enabledButtons.savePic) == enabledButtons.savePic)
		{
			hauptFenster.tsbtnEinzelbild_speichern.Enabled = true;
		}
		if ((btns & enabledButtons.saveAVI) == enabledButtons.saveAVI)
		{
			hauptFenster.tsbtn_Videosequenz_speichern.Enabled = true;
		}
		if ((btns & enabledButtons.antial) == enabledButtons.antial)
		{
			hauptFenster.cbx_Antialiasing.Enabled = true;
		}
	}

	/// <summary>
	/// Refusing the confirmation cancels the close. Otherwise it ends any running series and undoes
	/// the changes made at construction and in Shown: buttons, the key hook, the overlay, the
	/// context menu and the full-screen panels.
	/// </summary>
	private void ImageTimer_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (aufzeichnung_laeuft && MessageBox.Show(Res1.M260, Res1.M1000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
		{
			e.Cancel = true;
			return;
		}
		if (snapeveryimageisactive)
		{
			hauptFenster.icImagingControl1.ImageAvailable -= snapeveryframe;
		}
		if (aufzeichnung_laeuft)
		{
			endStack();
		}
		hauptFenster.MeasureDisplay.activateAllButtons();
		hauptFenster.KeyDown -= hauptFenster.killAllKeys;
		if (hauptFenster.MeasureDisplay.runTimeAnnot != null)
		{
			hauptFenster.MeasureDisplay.runTimeAnnot.releaseGraphics();
			hauptFenster.MeasureDisplay.runTimeAnnot.switchOff();
			hauptFenster.MeasureDisplay.runTimeAnnot = null;
			hauptFenster.MeasureDisplay.paintAll();
		}
		imgStack.idx = 1;
		hauptFenster.saveConfiguration();
		hauptFenster.tsbtnStack.Enabled = true;
		hauptFenster.imageStackFormIsOpened = false;
		hauptFenster.tsbtnRestore.Enabled = true;
		aktualisierer.Enabled = false;
		aktualisierer = null;
		hauptFenster.icImagingControl1.TopLayer.ContextMenuStrip = hauptFenster.icImagingControl1.TopLayer.ctxtFormTransparent;
		hauptFenster.activateContextOfToplayer = true;
		if (hauptFenster.MeasureDisplay.FullScreen)
		{
			hauptFenster.MeasureDisplay.makeAllPanelsAndButtonsVisbleIfPossible();
		}
	}

	/// <summary>
	/// The form stays topmost unless it is minimized.
	/// </summary>
	private void ImageTimer_SizeChanged(object sender, EventArgs e)
	{
		if (base.WindowState == FormWindowState.Minimized)
		{
			TopMost = false;
		}
		else
		{
			TopMost = true;
		}
	}

	private void lblName_a_Click(object sender, EventArgs e)
	{
	}

	private void ImageTimer_KeyDown(object sender, KeyEventArgs e)
	{
	}

	/// <summary>
	/// KeyPreview is set, so Escape reaches the form even when a button has focus. The close still
	/// goes through the confirmation in FormClosing.
	/// </summary>
	private void ImageTimer_KeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Escape)
		{
			Close();
		}
	}

	/// <summary>
	/// TopMost is dropped while the message is shown and set again afterwards.
	/// </summary>
	internal void Storing_failed()
	{
		TopMost = false;
		DialogResult dialogResult = MessageBox.Show(Res1.M17, Res1.M262, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		if (dialogResult == DialogResult.Yes)
		{
			einstellungen();
		}
		TopMost = true;
	}

	/// <summary>
	/// Removes the imaging layer's context menu and hides the panels for the life of this form.
	/// FormClosing restores them.
	/// </summary>
	private void ImageTimer_Shown(object sender, EventArgs e)
	{
		hauptFenster.icImagingControl1.TopLayer.ContextMenuStrip = null;
		hauptFenster.activateContextOfToplayer = false;
		hauptFenster.MeasureDisplay.makeAllPanelsAndButtonsInvisible(true);
	}

	/// <summary>
	/// Disposes the designer's component container before the base form.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout: texts and positions come from the form's resources, and the button and form
	/// events are wired to the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(ImageTimer));
		btnBildfolgeStart = new System.Windows.Forms.Button();
		btnBildfolgeStoppen = new System.Windows.Forms.Button();
		btnEinstellungen = new System.Windows.Forms.Button();
		customGroupBox3 = new CustomGroupBox();
		lblEndOfStack = new System.Windows.Forms.Label();
		lblStackEndsAfter = new System.Windows.Forms.Label();
		customGroupBox2 = new CustomGroupBox();
		lblNextImage = new System.Windows.Forms.Label();
		lblTimer = new System.Windows.Forms.Label();
		customGroupBox1 = new CustomGroupBox();
		lblName = new System.Windows.Forms.Label();
		lblDirectory = new System.Windows.Forms.Label();
		lblName_a = new System.Windows.Forms.Label();
		customGroupBox3.SuspendLayout();
		customGroupBox2.SuspendLayout();
		customGroupBox1.SuspendLayout();
		SuspendLayout();
		componentResourceManager.ApplyResources(btnBildfolgeStart, "btnBildfolgeStart");
		btnBildfolgeStart.BackColor = System.Drawing.Color.WhiteSmoke;
		btnBildfolgeStart.Name = "btnBildfolgeStart";
		btnBildfolgeStart.UseVisualStyleBackColor = false;
		btnBildfolgeStart.Click += new System.EventHandler(btnBildfolgeStart_Click);
		componentResourceManager.ApplyResources(btnBildfolgeStoppen, "btnBildfolgeStoppen");
		btnBildfolgeStoppen.BackColor = System.Drawing.Color.WhiteSmoke;
		btnBildfolgeStoppen.Name = "btnBildfolgeStoppen";
		btnBildfolgeStoppen.UseVisualStyleBackColor = false;
		btnBildfolgeStoppen.Click += new System.EventHandler(btnBildfolgeStoppen_Click);
		componentResourceManager.ApplyResources(btnEinstellungen, "btnEinstellungen");
		btnEinstellungen.BackColor = System.Drawing.Color.WhiteSmoke;
		btnEinstellungen.Name = "btnEinstellungen";
		btnEinstellungen.UseVisualStyleBackColor = false;
		btnEinstellungen.Click += new System.EventHandler(btnEinstellungen_Click);
		componentResourceManager.ApplyResources(customGroupBox3, "customGroupBox3");
		customGroupBox3.Controls.Add(lblEndOfStack);
		customGroupBox3.Controls.Add(lblStackEndsAfter);
		customGroupBox3.FrameColor = System.Drawing.Color.FromArgb(188, 199, 216);
		customGroupBox3.Name = "customGroupBox3";
		customGroupBox3.TabStop = false;
		componentResourceManager.ApplyResources(lblEndOfStack, "lblEndOfStack");
		lblEndOfStack.ForeColor = System.Drawing.SystemColors.ControlText;
		lblEndOfStack.Name = "lblEndOfStack";
		componentResourceManager.ApplyResources(lblStackEndsAfter, "lblStackEndsAfter");
		lblStackEndsAfter.Name = "lblStackEndsAfter";
		componentResourceManager.ApplyResources(customGroupBox2, "customGroupBox2");
		customGroupBox2.Controls.Add(lblNextImage);
		customGroupBox2.Controls.Add(lblTimer);
		customGroupBox2.FrameColor = System.Drawing.Color.FromArgb(188, 199, 216);
		customGroupBox2.Name = "customGroupBox2";
		customGroupBox2.TabStop = false;
		componentResourceManager.ApplyResources(lblNextImage, "lblNextImage");
		lblNextImage.Name = "lblNextImage";
		componentResourceManager.ApplyResources(lblTimer, "lblTimer");
		lblTimer.Name = "lblTimer";
		componentResourceManager.ApplyResources(customGroupBox1, "customGroupBox1");
		customGroupBox1.Controls.Add(lblName);
		customGroupBox1.Controls.Add(lblDirectory);
		customGroupBox1.Controls.Add(lblName_a);
		customGroupBox1.FrameColor = System.Drawing.Color.FromArgb(188, 199, 216);
		customGroupBox1.Name = "customGroupBox1";
		customGroupBox1.TabStop = false;
		componentResourceManager.ApplyResources(lblName, "lblName");
		lblName.Name = "lblName";
		componentResourceManager.ApplyResources(lblDirectory, "lblDirectory");
		lblDirectory.Name = "lblDirectory";
		componentResourceManager.ApplyResources(lblName_a, "lblName_a");
		lblName_a.Name = "lblName_a";
		lblName_a.Click += new System.EventHandler(lblName_a_Click);
		componentResourceManager.ApplyResources(this, "$this");
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		BackColor = System.Drawing.Color.FromArgb(188, 199, 216);
		base.Controls.Add(btnEinstellungen);
		base.Controls.Add(btnBildfolgeStoppen);
		base.Controls.Add(btnBildfolgeStart);
		base.Controls.Add(customGroupBox3);
		base.Controls.Add(customGroupBox2);
		base.Controls.Add(customGroupBox1);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.KeyPreview = true;
		base.MaximizeBox = false;
		base.Name = "ImageTimer";
		base.ShowInTaskbar = false;
		base.TopMost = true;
		base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ImageTimer_FormClosing);
		base.Shown += new System.EventHandler(ImageTimer_Shown);
		base.SizeChanged += new System.EventHandler(ImageTimer_SizeChanged);
		base.KeyDown += new System.Windows.Forms.KeyEventHandler(ImageTimer_KeyDown);
		base.KeyUp += new System.Windows.Forms.KeyEventHandler(ImageTimer_KeyUp);
		customGroupBox3.ResumeLayout(false);
		customGroupBox3.PerformLayout();
		customGroupBox2.ResumeLayout(false);
		customGroupBox2.PerformLayout();
		customGroupBox1.ResumeLayout(false);
		customGroupBox1.PerformLayout();
		ResumeLayout(false);
	}
}
