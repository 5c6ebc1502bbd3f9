/*
 * Shows a live camera image in a dialog and lets the user define, list and delete crop formats,
 * each built from an aspect ratio, a diagonal slider value, a binning flag and an optional shift
 * from the centre. The binned and non-binned formats live in two lists owned by the caller, and
 * the list box always shows all binned entries first, then all non-binned ones. Most control
 * handlers lead into getSensorSize, which turns the diagonal into a snapped pixel size and updates
 * the labels and limits. drwRect then marks that size on the camera overlay, and drawFOV can mask
 * everything outside a circle. Four standard formats are taken out of the lists while the dialog
 * is open and added back when it closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TIS.Imaging;
using System.Drawing;

namespace menu
{
    public partial class res_Form : Form
    {
       
        /// <summary>
        /// Same list objects the caller passed in, so every add, remove and sort here changes the
        /// caller's data too.
        /// </summary>
        List<CamFormat> bngFormats;
        List<CamFormat> nobngFormats;
        /// <summary>
        /// Last format built by the create button; it is set to null when the format is rejected.
        /// </summary>
        CamFormat formatToEdit;
        
        /// <summary>
        /// Length per pixel used by all size math: 2.4 without binning and 4.8 with binning, so the
        /// same diagonal gives half the pixel count when binned.
        /// </summary>
        double pixLength;
        double diagonale;
        /// <summary>
        /// pixSize is the size currently computed and drawn; pixOldSize keeps the previous size so
        /// a binning toggle can erase the old rectangle.
        /// </summary>
        Size pixSize;
        Size pixOldSize;
       
        /// <summary>
        /// isShifted is true when either shift slider is non-zero; createNewFormat stores it with
        /// the format.
        /// </summary>
        bool isBinning;
        bool isShifted;

        /// <summary>
        /// Full frame in the current mode: 5472x3648, or 2736x1824 when binned.
        /// </summary>
        int fullWidth;
        int fullHeight;

        /// <summary>
        /// Preset diagonal buttons and aspect-ratio buttons, each in order 1 to 5.
        /// </summary>
        RadioButton[] diabuttons;
        RadioButton[] formatbuttons;

        internal int lastAddedFormat;
        /// <summary>
        /// True while the diagonal comes from a preset button rather than from dragging the slider;
        /// the binning handler uses it to restore the preset value.
        /// </summary>
        private bool formatIsSelected;

        Form1 hwnd;

        /// <summary>
        /// List box index of the format just created, or -1 when none is pending.
        /// </summary>
        int createdFormat;

        /// <summary>
        /// Standard formats: sf1 and sf2 are binned and sf3 and sf4 are not. They are matched
        /// against the lists with CamFormat.Equals and replaced by the list's own instances in
        /// removeStandardformats.
        /// </summary>
        CamFormat sf1;
        CamFormat sf2;
        CamFormat sf3;
        CamFormat sf4;

        /// <summary>
        /// Values returned by the fov_cfg dialog; fov == 0 means the dialog has not yet been
        /// confirmed with a usable size.
        /// </summary>
        double adapter;
        int fov;
        fov_cfg fov_params;
        /// <summary>
        /// Cleared while a stored format is loaded, so the binning handler does not halve or double
        /// shift values that are already in their final units.
        /// </summary>
        bool changeShiftValues;

        
        /// <summary>
        /// Designer position of the diagonal label, used as the base point when the label is nudged
        /// for short texts.
        /// </summary>
        int locX;
        int locY;

        public res_Form(Form1 fm, List<CamFormat> nobng, List<CamFormat> bng, string Device)
        {
            InitializeComponent();
            // Keeps the form at least roughly 1/1.045 as tall as it is wide; for example, a width
            // of 1045 gives a height of 1000.
            if ((int)Math.Round(Height * 1.05) < Width)
            {
                Height = (int)Math.Round(Width / 1.045);
            }
            int hgt = Screen.PrimaryScreen.Bounds.Height;
            if (hgt < 900)
            {
                AutoScroll = true;
            }
            
            KeyPreview = true;
            
            // Clears the device on the main form's imaging control before this form opens Device
            // on its own control.
            fm.icImagingControl1.DeviceAutoCenter.Switch = true;
            fm.icImagingControl1.Device = "";

            
            icImagingControl3.LiveDisplayDefault = false;
            
            
            icImagingControl3.Device = Device;
            // The live view runs in a 3x binned format, 1824x1216, which is a third of 5472x3648
            // in each direction; drwRect and drawFOV scale to this size.
            icImagingControl3.VideoFormat = "RGB32 (1824x1216) [Binning 3x]";
            // Zooms the live image so its width fills the control; drawFOV later divides by this
            // factor to map control pixels back to image pixels.
            icImagingControl3.LiveDisplayZoomFactor = (float)icImagingControl3.Width / icImagingControl3.LiveDisplayWidth;
            icImagingControl3.LiveStart();
            
            pixLength = 2.4;
            isBinning = false;
            
            
            fullHeight = 3648;
            fullWidth = 5472;
            
            // With pixLength 2.4 this yields 15.78.
            diagonale = getDiag(fullWidth, fullHeight);
            pixSize = new Size(fullWidth, fullHeight);
            pixOldSize = pixSize;
           
            formatIsSelected = true;
           
            // The overlay is filled with DropOutColor, which the code uses as its blank state;
            // rectangles are drawn on top of it.
            icImagingControl3.OverlayBitmap.Enable = true;
            icImagingControl3.OverlayBitmap.DropOutColor = Color.Magenta;
            
            icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);
            
            // Draws the full-frame rectangle at start-up, before any handler has run.
            drwRect(pixSize, false);
            diabuttons = new RadioButton[5] { rbtnD1, rbtnD2, rbtnD3, rbtnD4, rbtnD5 };
            formatbuttons = new RadioButton[5] { rbtnS1, rbtnS2, rbtnS3, rbtnS4, rbtnS5 };

            nobngFormats = nobng;
            bngFormats = bng; 
            
            hwnd = fm;
            createdFormat = -1;
            sf1 = new CamFormat(diags.none, formats.funf, 1920, 1080, true, false, 0, 0);
            sf2 = new CamFormat(diags.funf, formats.drei, 2736, 1824, true, false, 0, 0);
            sf3 = new CamFormat(diags.none, formats.funf, 3840, 2160, false, false, 0, 0);
            sf4 = new CamFormat(diags.funf, formats.drei, 5472, 3648, false, false, 0, 0);
            // Standard formats must leave the lists before the list box is filled, so they never
            // appear in it and cannot be deleted or duplicated.
            removeStandardformats();
            showFormatList(bngFormats);
            showFormatList(nobngFormats);
            isShifted = false;
            fov = 0;
            changeShiftValues = true;
            locX = lbl_FormatDiag.Location.X;
            locY = lbl_FormatDiag.Location.Y;
        }
        #region Formatberechnung
        /// <summary>
        /// Returns the diagonal of a pixel size scaled by pixLength, rounded to two decimals and
        /// capped at tbr_Diag.Maximum / 100. Example: 5472x3648 at 2.4 gives 13132.8 and 8755.2, a
        /// diagonal of about 15783.7, which becomes 1578 after dividing by 10 and rounding, so the
        /// method returns 15.78. The cap keeps result * 100 inside the slider range.
        /// </summary>
        private double getDiag(int thewdt, int thehgt)
        {   double hgt = thehgt * pixLength;
            double wdh = thewdt * pixLength;
            double sum_squares = Math.Pow(wdh, 2) + Math.Pow(hgt, 2);
            double theDiag = Math.Sqrt(sum_squares);
            theDiag = Math.Round(theDiag / 10);
            if (theDiag > tbr_Diag.Maximum) theDiag = tbr_Diag.Maximum;
           
            return theDiag / 100;


        }
        /// <summary>
        /// Turns a slider value into a pixel size for the checked aspect ratio, using width² =
        /// diagonal² * w² / (w² + h²). The width is then snapped to a multiple that keeps the
        /// height whole. Example, 3:2 at 1578: width² = 2490084 * 9 / 13 ≈ 1723904, so the width is
        /// about 1312.97, and 1312.97 * 10 / 2.4 floors to 5470. 5470 mod 48 is 46, which is more
        /// than 24, so the width rounds up to 5472, and the height is 5472 / 1.5 = 3648.
        /// </summary>
        private Size getSensorSize(int diago)
        {
            int width;
            int height = 0;
            double thesquare = (double)(Math.Pow((double)diago, 2));
            double wdth_squared = 0;
            if (rbtnS1.Checked) wdth_squared = (double)(thesquare / 2d * 1d);       // 1:1
            if (rbtnS2.Checked) wdth_squared = (double)(thesquare / 25d * 16d);    // 4:3
            if (rbtnS3.Checked) wdth_squared = (double)(thesquare / 13d * 9d);     // 3:2
            if (rbtnS4.Checked) wdth_squared = (double)(thesquare / 356d * 256d);  // 16:10
            if (rbtnS5.Checked) wdth_squared = (double)(thesquare / 337d * 256d);  // 16:9
            double breit = Math.Sqrt(wdth_squared);
            // Only one aspect button can be checked at a time, so exactly one of the assignments
            // above takes effect.
            width = (int)(Math.Floor(breit * 10 / pixLength));
            int round_to = 0;
            if (rbtnS1.Checked) round_to = 16;
            if (rbtnS2.Checked) round_to = 16;
            if (rbtnS3.Checked) round_to = 48;
            if (rbtnS4.Checked) round_to = 32;
            if (rbtnS5.Checked) round_to = 64;
            // Computes the remainder of width / round_to through floating point; a remainder above
            // half the step rounds up, otherwise down.
            double quotient = (double)width / round_to;
            double diquotient = Math.Floor((double)width / round_to);
            double theRest = quotient - diquotient;
            int therest = (int)Math.Round(theRest * round_to);
            if (therest > round_to / 2)
            {
                width = width + (round_to - therest);
            }
            else
            {
                width = width - therest;
            }
            // Each cap is itself a multiple of its step: 3648 for 1:1, 4864 (3648 * 4 / 3) for
            // 4:3, 5472 for 3:2 and 16:10, and 5440 (85 * 64) for 16:9. This keeps the integer
            // divisions for the height exact.
            if (rbtnS1.Checked)
            {
                if (width > 3648)
                    width = 3648;
                height = width;
            }
            if (rbtnS2.Checked)
            {
                if (width > 4864)
                    width = 4864;
                height = width / 4 * 3;
            }
            if (rbtnS3.Checked)
            {
                if (width > 5472)
                    width = 5472;
                height = (int)(width / 1.5);
            }
            if (rbtnS4.Checked)
            {
                if (width > 5472)
                    width = 5472;
                height = width / 16 * 10;
            }
            if (rbtnS5.Checked)
            {
                if (width > 5440)
                    width = 5440;
                height = width / 16 * 9;
            }
            lbl_size.Text = width.ToString() + "x" + height.ToString();
            lbl_FormatDiag.Text = getDiag(width, height).ToString();
            // Short texts such as "8.8" move the label 5 pixels right; texts of 5 or more
            // characters such as "15.78" stay at the base position.
            if (lbl_FormatDiag.Text.Length < 5)
            {
                lbl_FormatDiag.Location = new Point(locX + 5, locY);
            }
            else
            {
                lbl_FormatDiag.Location = new Point(locX, locY);
            }
            // Writes the snapped diagonal back to the slider. If it differs from the current
            // value, ValueChanged fires again and recomputes from the snapped value.
            tbr_Diag.Value = (int)(getDiag(width, height) * 100);
            // Shift limits depend on the size, so they only need to be refreshed while shifting is
            // allowed.
            if (!cbx_ImageInCenter.Checked)
            {
                setShiftLimits(isBinning, width, height);
            }
            

            return new Size(width, height);
        }

        /// <summary>
        /// Sets each shift slider's range to half of the free margin around the crop, rounded down
        /// to a multiple of 4. Example, unbinned 3840x2160: (5472 - 3840) / 2 = 816 horizontally
        /// and (3648 - 2160) / 2 = 744 vertically.
        /// </summary>
        private void setShiftLimits(bool blg, int wdt, int hgt)
        {
            
            int theFullWdt;
            int theFullHgt;
            if (blg)
            {
                theFullWdt = 2736;
                theFullHgt = 1824;
            }
            else
            {
                theFullWdt = 5472;
                theFullHgt = 3648;
            }
            
            // The value is clamped before the range is changed, so it always stays inside the
            // range that is about to be set.
            int shiftLimit = (theFullWdt - wdt) / 2 / 4 * 4;
            int negShiftLimit = 0 - shiftLimit;
            if (tbr_left_right.Value < negShiftLimit)
            {
                tbr_left_right.Value = negShiftLimit;
            }
            if (tbr_left_right.Value > shiftLimit)
            {
                tbr_left_right.Value = shiftLimit;
            }
            tbr_left_right.Minimum = negShiftLimit;
            tbr_left_right.Maximum = shiftLimit;

            shiftLimit = (theFullHgt - hgt) / 2 / 4 * 4;
            negShiftLimit = 0 - shiftLimit;
            

            if (tbr_down_up.Value < negShiftLimit)
            {
                tbr_down_up.Value = negShiftLimit;
            }
            if (tbr_down_up.Value > shiftLimit)
            {
                tbr_down_up.Value = shiftLimit;
            }
            tbr_down_up.Maximum = shiftLimit;
            tbr_down_up.Minimum = negShiftLimit;
            // Res2.T119 and T120 are label prefixes followed by the current shift.
            lbl_left_right.Text = Res2.T119 + tbr_left_right.Value.ToString();
            lbl_down_up.Text = Res2.T120 + tbr_down_up.Value.ToString();


        }
        #endregion


        /// <summary>
        /// Applies a newly checked aspect ratio. It limits the diagonal slider to that ratio's
        /// largest size, recomputes the size, and redraws. Each limit is getDiag of the ratio's
        /// capped size at pixLength 2.4 times 100; for example 3648x3648 gives 1238.
        /// </summary>
        private void changeSV()
        {
            // The 1578 preset is only enabled for 3:2, so it is swapped for the 1100 preset before
            // the ratio changes; this fires rbtnD4's handler.
            if (rbtnD5.Checked) rbtnD4.Checked = true;
            if (rbtnS1.Checked)
            {
                // Value is lowered before Maximum, so the slider never holds a value above its new
                // range.
                if (tbr_Diag.Value > 1238)
                    tbr_Diag.Value = 1238;
                tbr_Diag.Maximum = 1238;
            }
            if (rbtnS2.Checked)
            {
                if (tbr_Diag.Value > 1459)
                    tbr_Diag.Value = 1459;
                tbr_Diag.Maximum = 1459;
            }
            if (rbtnS3.Checked)
            {
                if (tbr_Diag.Value > 1578)
                    tbr_Diag.Value = 1578;
                tbr_Diag.Maximum = 1578;
            }
            if (rbtnS4.Checked)
            {
                if (tbr_Diag.Value > 1549)
                    tbr_Diag.Value = 1549;
                tbr_Diag.Maximum = 1549;
            }
            if (rbtnS5.Checked)
            {
                if (tbr_Diag.Value > 1498)
                    tbr_Diag.Value = 1498;
                tbr_Diag.Maximum = 1498;
            }
            // Called again here because setting Value above raises ValueChanged only when the
            // value actually changes.
            pixSize = getSensorSize(tbr_Diag.Value);
            if (rbtnS3.Checked)
            {
                rbtnD5.Enabled = true;
            }
            else
            {
                rbtnD5.Enabled = false;
            }
            
            // Checking the box runs its handler, which zeroes the shifts and redraws; otherwise
            // the overlay is redrawn here.
            if (!cbx_ImageInCenter.Checked) { cbx_ImageInCenter.Checked = true;}
            else if (cbx_FOV.Checked) { drawAll(false); } else { drawRectangle(pixSize);}
            pixOldSize = pixSize;
        }

        #region Format_Buttons
        /// <summary>
        /// Preset diagonal handlers. Each sets a fixed slider value, which raises ValueChanged and
        /// recomputes the size, then recentres the image. The Checked test skips the event raised
        /// when a button in the group is unchecked.
        /// </summary>
        private void rbtnD1_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnD1.Checked)
            {
                tbr_Diag.Value = 712;
                formatIsSelected = true;
                cbx_ImageInCenter.Checked = true;

            }
            
        }

        private void rbtnD2_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnD2.Checked)
            {
                tbr_Diag.Value = 800;
                formatIsSelected = true;
                cbx_ImageInCenter.Checked = true;

            }
        }

        private void rbtnD3_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnD3.Checked)
            {
                tbr_Diag.Value = 886;
                formatIsSelected = true;
                cbx_ImageInCenter.Checked = true;
                
            }
        }

        private void rbtnD4_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnD4.Checked)
            {
                tbr_Diag.Value = 1100;
                formatIsSelected = true;
                cbx_ImageInCenter.Checked = true;
                
            }
        }

        private void rbtnD5_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnD5.Checked)
            {
                tbr_Diag.Value = 1578;
                formatIsSelected = true;

                cbx_ImageInCenter.Checked = true;
            }
        }

       

        /// <summary>
        /// Scroll is raised by user moves only, so dragging the slider clears every preset button
        /// while programmatic changes keep them.
        /// </summary>
        private void tbr_Diag_Scroll(object sender, EventArgs e)
        {
            foreach (RadioButton rbtn in diabuttons)
            {
                rbtn.Checked = false;
            }
            formatIsSelected = false;
        }

        #endregion

        

        

       
       
        

        /// <summary>
        /// Switches binning. It erases the old rectangle while isBinning and the shifts still have
        /// their old values, so the erase uses the same geometry that drew it. It then rescales the
        /// shifts, recomputes the size with the new pixLength, and draws again.
        /// </summary>
        private void cbx_Binning_CheckedChanged(object sender, EventArgs e)
        {
           
            if (cbx_Binning.Checked)
            {
                pixLength = 4.8;
                fullWidth = 2736;
                fullHeight = 1824;
                drwRect(pixOldSize, true);
                if (changeShiftValues)
                {
                    // Halving keeps the shift at the same physical offset in binned pixels, then
                    // snaps it to a multiple of 4; for example, 412 becomes 206 and then 204. The
                    // value is changed before the range shrinks so it stays inside the range.
                    tbr_left_right.Value = tbr_left_right.Value / 2 / 4 * 4;
                    lbl_left_right.Text = Res2.T119 + tbr_left_right.Value.ToString();
                    tbr_down_up.Value = tbr_down_up.Value / 2 / 4 * 4;
                    lbl_down_up.Text = Res2.T120 + tbr_down_up.Value.ToString();
                    tbr_left_right.Maximum = tbr_left_right.Maximum / 2 / 4 * 4;
                    tbr_left_right.Minimum = tbr_left_right.Minimum / 2 / 4 * 4;
                    tbr_down_up.Maximum = tbr_down_up.Maximum / 2 / 4 * 4;
                    tbr_down_up.Minimum = tbr_down_up.Minimum / 2 / 4 * 4;
                }
                isBinning = true;
            }
            else
            {
                pixLength = 2.4;
                fullWidth = 5472;
                fullHeight = 3648;
                drwRect(pixOldSize, true);
                if (changeShiftValues)
                {
                    // When unbinning, the range is doubled before the value so the doubled value
                    // fits.
                    tbr_left_right.Maximum = tbr_left_right.Maximum * 2;
                    tbr_left_right.Minimum = tbr_left_right.Minimum * 2;
                    tbr_down_up.Maximum = tbr_down_up.Maximum * 2;
                    tbr_down_up.Minimum = tbr_down_up.Minimum * 2;
                    tbr_left_right.Value = tbr_left_right.Value * 2;
                    lbl_left_right.Text = Res2.T119 + tbr_left_right.Value.ToString();
                    tbr_down_up.Value = tbr_down_up.Value * 2;
                    lbl_down_up.Text = Res2.T120 + tbr_down_up.Value.ToString();
                }
                isBinning = false;
            }
            // A preset keeps its slider value across the toggle; without a preset, the old slider
            // value is kept and turns into a different pixel size because pixLength has changed.
            if (formatIsSelected)
            {
                if (rbtnD1.Checked) tbr_Diag.Value = 712;
                if (rbtnD2.Checked) tbr_Diag.Value = 800;
                if (rbtnD3.Checked) tbr_Diag.Value = 886;
                if (rbtnD4.Checked) tbr_Diag.Value = 1100;
                if (rbtnD5.Checked) tbr_Diag.Value = 1578;

            }
                pixSize = getSensorSize(tbr_Diag.Value);
                // Redraws the field-of-view circle without the black fill, which clears the
                // overlay inside the circle before the new rectangle is drawn.
                if (cbx_FOV.Checked) drawFOV(adapter, fov, false);
                drwRect(pixSize, false);
            pixOldSize = pixSize;

        }

        /// <summary>
        /// Central redraw path for any diagonal change, whether from the user, a preset, changeSV
        /// or a loaded format.
        /// </summary>
        private void tbr_Diag_ValueChanged(object sender, EventArgs e)
        {
            pixSize = getSensorSize(tbr_Diag.Value);
            if (cbx_FOV.Checked) { drawAll(false); } else { drawRectangle(pixSize); }
            pixOldSize = pixSize;
            // At the slider maximum the image is forced back to the centre.
            if (tbr_Diag.Value == tbr_Diag.Maximum)
            {
                cbx_ImageInCenter.Checked = true;
            }
        }
        /// <summary>
        /// Aspect handlers. Only the newly checked button calls changeSV, because unchecking the
        /// previous one also raises CheckedChanged.
        /// </summary>
        private void rbtnS1_CheckedChanged(object sender, EventArgs e)
        {
            
            if (rbtnS1.Checked) changeSV();
        }

        private void rbtnS2_CheckedChanged(object sender, EventArgs e)
        {
            
            if (rbtnS2.Checked) changeSV();
        }

        private void rbtnS3_CheckedChanged(object sender, EventArgs e)
        {
           
            
            if (rbtnS3.Checked) changeSV();
        }

        private void rbtnS4_CheckedChanged(object sender, EventArgs e)
        {
            
            if (rbtnS4.Checked) changeSV();
        }

        private void rbtnS5_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnS5.Checked) changeSV();
        }

        private void lbl_wdth_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds the current settings as a format to the list matching its binning mode. If
        /// CamFormat.Equals finds an existing entry, the user is asked whether to update its shift
        /// when the shift differs, or told that it exists; either way the method returns without
        /// touching the list box. Standard formats are refused. Otherwise the format is added, the
        /// list sorted, the list box rebuilt, and the new entry selected.
        /// </summary>
        private void btn_CreateFormat_Click(object sender, EventArgs e)
        {
            formatToEdit = createNewFormat();
            if (formatToEdit.isBinning)
            {
                foreach (CamFormat bng_fltr in bngFormats)
                {// Format ist bereits vorhanden
                    if (bng_fltr.Equals(formatToEdit))
                    {
                        if (bng_fltr.horizontalShift != formatToEdit.horizontalShift || bng_fltr.verticalShift != formatToEdit.verticalShift)
                        {
                            if (MessageBox.Show(Res1.M171
                                + formatToEdit.horizontalShift.ToString()
                                + Res1.M172
                                + formatToEdit.verticalShift.ToString()
                                + Res1.M173
                                + bng_fltr.myWidth.ToString()
                                + Res1.M174
                                + bng_fltr.myHeight.ToString()
                                + Res1.M175, Res1.M1000,
                             MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                bng_fltr.horizontalShift = formatToEdit.horizontalShift;
                                bng_fltr.verticalShift = formatToEdit.verticalShift;
                                bng_fltr.horizontalShift_fromorigin = formatToEdit.horizontalShift_fromorigin;
                                bng_fltr.verticalShift_fromorigin = formatToEdit.verticalShift_fromorigin;
                                bng_fltr.isShifted = formatToEdit.isShifted;

                            }
                        }
                        else
                        {
                            MessageBox.Show(Res1.M176
                                , Res1.M1000,
                             MessageBoxButtons.OK);
                            formatToEdit = null;

                        }
                        return;
                       
                    }
                }
                // Standard formats are absent from the lists while the form is open, so the loop
                // above cannot catch them; they are checked here explicitly.
                if (formatToEdit.Equals(sf1) || formatToEdit.Equals(sf2))
                {
                    MessageBox.Show(Res1.M177, Res1.M1000,
                             MessageBoxButtons.OK);
                    formatToEdit = null;
                    return;
                }
                bngFormats.Add(formatToEdit);
                bngFormats.Sort(CamFormat.Compare);
               
            }
            else
            {
                foreach (CamFormat std_fltr in nobngFormats)
                {// Format ist bereits vorhanden
                    if (std_fltr.Equals(formatToEdit))
                    {
                        if (std_fltr.horizontalShift != formatToEdit.horizontalShift || std_fltr.verticalShift != formatToEdit.verticalShift)
                        {
                            if (MessageBox.Show(Res1.M171
                                + formatToEdit.horizontalShift.ToString()
                                + Res1.M172
                                + formatToEdit.verticalShift.ToString()
                                + Res1.M173
                                + std_fltr.myWidth.ToString()
                                + Res1.M174
                                + std_fltr.myHeight.ToString()
                                + Res1.M175, Res1.M1000,
                             MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                std_fltr.horizontalShift = formatToEdit.horizontalShift;
                                std_fltr.verticalShift = formatToEdit.verticalShift;
                                std_fltr.horizontalShift_fromorigin = formatToEdit.horizontalShift_fromorigin;
                                std_fltr.verticalShift_fromorigin = formatToEdit.verticalShift_fromorigin;
                                std_fltr.isShifted = formatToEdit.isShifted;
                            }
                        }
                        else
                        {
                            MessageBox.Show(Res1.M176
                                , Res1.M1000,
                             MessageBoxButtons.OK);
                            formatToEdit = null;

                        }
                        return;
                    }
                }
                if (formatToEdit.Equals(sf3) || formatToEdit.Equals(sf4))
                {
                    MessageBox.Show(Res1.M179, Res1.M1000,
                             MessageBoxButtons.OK);
                    formatToEdit = null;
                    return;
                }
                nobngFormats.Add(formatToEdit);
                nobngFormats.Sort(CamFormat.Compare);
            }
            
            // Converts the sorted-list position into a list box index. Binned entries come first,
            // so an unbinned format at position 2 with 3 binned formats gets index 5. Entries are
            // matched by their display text.
            createdFormat = 0;
            if (!formatToEdit.isBinning)
            {
                if (bngFormats.Count != 0)
                {
                    createdFormat += bngFormats.Count;
                }
                foreach (CamFormat cF in nobngFormats)
                {
                    if (cF.ToString() == formatToEdit.ToString())
                    {
                        createdFormat += nobngFormats.IndexOf(cF);
                    }
                }
            }

            else
            {

                foreach (CamFormat cF in bngFormats)
                {
                    if (cF.ToString() == formatToEdit.ToString())
                    {
                        createdFormat += bngFormats.IndexOf(cF);

                    }
                }
            }
           
           
           
            lst_BoxFormate.Items.Clear();
            showFormatList(bngFormats);
            showFormatList(nobngFormats);
            // Selecting the entry raises SelectedIndexChanged, which loads the format back into
            // the controls.
            lst_BoxFormate.SelectedIndex = createdFormat;
        }
        /// <summary>
        /// Builds a format from the controls. With no preset checked the diagonal is diags.none.
        /// formats.eins is the default and stands for the first aspect button, because exactly one
        /// aspect button is checked.
        /// </summary>
        private CamFormat createNewFormat()
        {
            diags theDiag = diags.none;
            if (rbtnD1.Checked) theDiag = diags.eins;
            if (rbtnD2.Checked) theDiag = diags.zwei;
            if (rbtnD3.Checked) theDiag = diags.drei;
            if (rbtnD4.Checked) theDiag = diags.vier;
            if (rbtnD5.Checked) theDiag = diags.funf;
            formats theFormat = formats.eins;
            if (rbtnS2.Checked) theFormat = formats.zwei;
            if (rbtnS3.Checked) theFormat = formats.drei;
            if (rbtnS4.Checked) theFormat = formats.vier;
            if (rbtnS5.Checked) theFormat = formats.funf;
            return new CamFormat(theDiag, theFormat, pixSize.Width, pixSize.Height, isBinning, isShifted, tbr_left_right.Value, tbr_down_up.Value, tbr_Diag.Value);

        }
        private void showFormatList(List<CamFormat> cf)
        {
            foreach (CamFormat cL in cf)
            {
                lst_BoxFormate.Items.Add(cL.ToString());
            }
        }
        
        /// <summary>
        /// Puts the standard formats back into the caller's lists and re-sorts them, then stops the
        /// live view and releases the device.
        /// </summary>
        private void res_Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            bngFormats.Add(sf1);
            bngFormats.Add(sf2);
            bngFormats.Sort(CamFormat.Compare);
            nobngFormats.Add(sf3);
            nobngFormats.Add(sf4);
            nobngFormats.Sort(CamFormat.Compare);
            if (icImagingControl3.LiveVideoRunning)
            {
                icImagingControl3.LiveStop();
            }
            icImagingControl3.Device = "";
        }

        /// <summary>
        /// On a modal form, setting DialogResult closes it, and FormClosing then restores the
        /// standard formats.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btn_DeleteFormat_Click(object sender, EventArgs e)
        {
            deleteFormat();
        }
        /// <summary>
        /// Deletes the selected list box entry. The index is mapped to a list using the
        /// binned-first order; for example, index 5 with 3 binned formats removes unbinned entry 2.
        /// If the device's stored Format text equals the entry, it is set to "none" first. The
        /// controls are then reset to the default format.
        /// </summary>
        private void deleteFormat()
        {
            string theSerial;
            icImagingControl3.DeviceCurrent.GetSerialNumber(out theSerial);
            IEEEDef idef = hwnd.findML20MP(icImagingControl3.Device, theSerial);

            int indexForList = lst_BoxFormate.SelectedIndex;
            if (lst_BoxFormate.Items[lst_BoxFormate.SelectedIndex].ToString() == idef.Format)
            {
                idef.Format = "none";
            }
            if (indexForList < bngFormats.Count)
            {
                bngFormats.RemoveAt(indexForList);
            }
            else
            {
                indexForList = indexForList - bngFormats.Count;
                nobngFormats.RemoveAt(indexForList);
            }
            // Clearing the items sets SelectedIndex to -1; the selection handler ignores that
            // value.
            lst_BoxFormate.Items.Clear();
            showFormatList(bngFormats);
            showFormatList(nobngFormats);
            createdFormat = -1;
            btn_DeleteFormat.Enabled = false;
            setStandardFormat();
        }

        /// <summary>
        /// On the first check, fov_cfg asks for an adapter value and a size; the values are kept,
        /// and later checks reuse them. adapter * fov / 1000 must stay below 15.78, the value
        /// getDiag returns for the full frame. Unchecking, or a failed dialog, redraws without the
        /// circle.
        /// </summary>
        private void cbx_FOV_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_FOV.Checked)
            {
                if (fov == 0)
                {
                    fov_params = new fov_cfg();
                    if (fov_params.ShowDialog() == DialogResult.OK)
                    {
                        adapter = fov_params.myAdp;
                        fov = fov_params.myFOV;
                        double sz = adapter * fov / 1000;
                        if (sz >= 15.78){
                            MessageBox.Show(Res1.M180, Res1.M181, MessageBoxButtons.OK);
                            fov = 0;
                            // Unchecking re-enters this handler, which clears the overlay and
                            // draws the rectangle.
                            cbx_FOV.Checked = false;
                            drawRectangle(pixSize);
                        }
                        else drawAll(true);

                    }
                    else
                    {
                        cbx_FOV.Checked = false;
                    }
                    // Disposed in both outcomes; only the values copied above are kept.
                    fov_params.Dispose();
                }
                else drawAll(true);

            }
            else 
            {
                drawRectangle(pixSize);
            }


        }

        /// <summary>
        /// Loads a selected format into the controls in an order that respects the slider ranges.
        /// The shift limits are set first for the stored size. The aspect, preset and diagonal
        /// controls then run their own handlers. Binning is applied without rescaling, and the
        /// stored shift or centring is restored. The limits are set again because those handlers
        /// may have reset them, and finally the rectangle is drawn.
        /// </summary>
        private void lst_BoxFormate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 arrives when the list is cleared or nothing is selected.
            if (lst_BoxFormate.SelectedIndex != -1)
            {
                // Clears the previous rectangle before any control changes redraw the overlay.
                if (cbx_FOV.Checked)
                    drawFOV(adapter, fov, false);
                else
                    icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);
                btn_DeleteFormat.Enabled = true;

                CamFormat selFormat;
                int indexForList = lst_BoxFormate.SelectedIndex;
                if (indexForList < bngFormats.Count)
                {
                    selFormat = bngFormats[indexForList];
                }

                else
                {
                    indexForList = indexForList - bngFormats.Count;
                    selFormat = nobngFormats[indexForList];

                }
                setShiftLimits(selFormat.isBinning, selFormat.myWidth, selFormat.myHeight);
                switch (selFormat.myFormats)
                {
                    case (formats.eins):
                        {
                            rbtnS1.Checked = true;
                            break;
                        }
                    case (formats.zwei):
                        {
                            rbtnS2.Checked = true;
                            break;
                        }
                    case (formats.drei):
                        {
                            rbtnS3.Checked = true;
                            break;
                        }
                    case (formats.vier):
                        {
                            rbtnS4.Checked = true;
                            break;
                        }
                    case (formats.funf):
                        {
                            rbtnS5.Checked = true;
                            break;
                        }
                }
                diags selDiag = selFormat.myDiags;
                switch (selDiag)
                {
                    case (diags.eins):
                        rbtnD1.Checked = true;
                        break;

                    case (diags.zwei):
                        {
                            rbtnD2.Checked = true;
                            break;
                        }
                    case (diags.drei):
                        {
                            rbtnD3.Checked = true;
                            break;
                        }
                    case (diags.vier):
                        {
                            rbtnD4.Checked = true;
                            break;
                        }
                    case (diags.funf):
                        {
                            rbtnD5.Checked = true;
                            break;
                        }
                    case (diags.none):
                        {
                            foreach (RadioButton diabtn in diabuttons)
                            {
                                diabtn.Checked = false;
                            }
                            break;
                        }
                }
                // Sets the stored diagonal after the preset buttons, because each preset's handler
                // overwrites the slider.
                tbr_Diag.Value = selFormat.myDiagonale;
                changeShiftValues = false;
                // Setting Checked to its current value raises no event, so the binning handler
                // only runs when the mode actually changes.
                cbx_Binning.Checked = selFormat.isBinning;
                changeShiftValues = true;
                if (cbx_FOV.Checked)
                    drawFOV(adapter, fov, false);
                else
                    icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);
                cbx_ImageInCenter.Checked = !selFormat.isShifted;
                if (!cbx_ImageInCenter.Checked)
                {
                    tbr_left_right.Value = selFormat.horizontalShift;
                    tbr_down_up.Value = selFormat.verticalShift;
                }
                else
                {
                    tbr_left_right.Value = 0;
                    tbr_down_up.Value = 0;
                }
                setShiftLimits(selFormat.isBinning, selFormat.myWidth, selFormat.myHeight);
                lbl_left_right.Text = Res2.T119 + tbr_left_right.Value.ToString();
                lbl_down_up.Text = Res2.T120 + tbr_down_up.Value.ToString();
                drwRect(pixSize, false);
            }
        }
        /// <summary>
        /// Resets to unbinned, centred, 3:2 and the 1578 preset; each assignment runs its handler
        /// and redraws.
        /// </summary>
        void setStandardFormat()
        {
            cbx_Binning.Checked = false;
            cbx_ImageInCenter.Checked = true;
            rbtnS3.Checked = true;
            rbtnD5.Checked = true;
        }

        /// <summary>
        /// Redraws the overlay, then snaps the vertical shift to a multiple of 4 toward zero; for
        /// example, 13 becomes 12 and -7 becomes -4. The overlay is cleared, or the circle
        /// repainted, first so that the previous rectangle disappears.
        /// </summary>
        private void tbr_up_down_Scroll(object sender, EventArgs e)
        {

            if (cbx_FOV.Checked)
                drawFOV(adapter, fov, false);
            else
                icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);

            tbr_down_up.Value = tbr_down_up.Value / 4 * 4;
            lbl_down_up.Text = Res2.T120 + tbr_down_up.Value.ToString();
            drwRect(pixSize, false);
            if (tbr_left_right.Value != 0 || tbr_down_up.Value != 0)
                isShifted = true;
            else
                isShifted = false;

        }

        private void lbl_up_down_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same steps as the vertical handler, for the horizontal shift.
        /// </summary>
        private void tbr_left_right_Scroll(object sender, EventArgs e)
        {
            if (cbx_FOV.Checked)
                drawFOV(adapter, fov, false);
            else
                icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);


            tbr_left_right.Value = tbr_left_right.Value / 4 * 4;
            lbl_left_right.Text = Res2.T119 + tbr_left_right.Value.ToString();
            drwRect(pixSize, false);
            if (tbr_left_right.Value != 0 || tbr_down_up.Value != 0)
                isShifted = true;
            else
                isShifted = false;
        }

        /// <summary>
        /// Checking the box zeroes and locks both shift sliders and redraws centred. Unchecking
        /// unlocks them and sizes their ranges for the current pixSize.
        /// </summary>
        private void cbx_ImageInCenter_CheckedChanged(object sender, EventArgs e)
        {
            if (cbx_ImageInCenter.Checked)
            {
                tbr_left_right.Value = 0;
                tbr_down_up.Value = 0;
                tbr_left_right.Enabled = false;
                tbr_down_up.Enabled = false;
                if (cbx_FOV.Checked)
                    drawFOV(adapter, fov, false);
                else
                    icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);

                drwRect(pixSize, false);
                lbl_left_right.Text = Res2.T119 + tbr_left_right.Value.ToString();
                lbl_down_up.Text = Res2.T120 + tbr_down_up.Value.ToString();
            }
            else
            {
                tbr_left_right.Enabled = true;
                tbr_down_up.Enabled = true;
                setShiftLimits(isBinning, pixSize.Width, pixSize.Height);
            }
        }

        /// <summary>
        /// KeyPreview, set in the constructor, lets the form see Delete before the focused control
        /// does.
        /// </summary>
        private void res_Form_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && btn_DeleteFormat.Enabled == true)
                deleteFormat();
        }
        /// <summary>
        /// Each loop breaks right after Remove, because continuing a foreach over a List after
        /// changing it throws. The matching list instance replaces the sf field, so the object
        /// re-added on closing is the caller's own entry, with its stored shifts.
        /// </summary>
        private void removeStandardformats()
        {// Standardformate werden entfernt und dann wieder hinzugefügt
            foreach (CamFormat cfgt in bngFormats)
            {
                if (cfgt.Equals(sf1)) { sf1 = cfgt; bngFormats.Remove(cfgt); break; };

            }
            foreach (CamFormat cfgt in bngFormats)
            {
                if (cfgt.Equals(sf2)) { sf2 = cfgt; bngFormats.Remove(cfgt); break; };

            }
            foreach (CamFormat cfgt in nobngFormats)
            {
                if (cfgt.Equals(sf3)) { sf3 = cfgt; nobngFormats.Remove(cfgt); break; };
            }
            foreach (CamFormat cfgt in nobngFormats)
            {
                if (cfgt.Equals(sf4)) { sf4 = cfgt; nobngFormats.Remove(cfgt); break; };
            }
        }

        /// <summary>
        /// Blanks the overlay with DropOutColor, then draws the current rectangle.
        /// </summary>
        private void drawRectangle(Size s)
        {
            icImagingControl3.OverlayBitmap.Fill(icImagingControl3.OverlayBitmap.DropOutColor);
            drwRect(s, false);
        }
        

        /// <summary>
        /// Maps a crop size to the 1824x1216 live image and draws it centred plus the shift, with a
        /// pen 6 wide. Unbinned values are divided by 3; binned values are in 2736-wide units and
        /// are multiplied by 2/3. For example, 5472 and 2736 both become 1824. With erase set, the
        /// rectangle is painted in DropOutColor.
        /// </summary>
        void drwRect(Size sz, bool erase)
        {
            Graphics overlayGraphics = icImagingControl3.OverlayBitmap.GetGraphics();
            Pen thePen;
            Size realSize;
            if (isBinning)
                realSize = new Size((sz.Width * 2) / 3, (sz.Height * 2) / 3);
            else
                realSize = new Size(sz.Width / 3, sz.Height / 3);
            int rx = (icImagingControl3.ImageWidth - realSize.Width) / 2;
            int ry = (icImagingControl3.ImageHeight - realSize.Height) / 2;
            if (isBinning)
            {
                rx += (tbr_left_right.Value * 2 / 3);
                ry += (tbr_down_up.Value * 2 / 3);

            }
            else
            {
                rx += (tbr_left_right.Value / 3);
                ry += (tbr_down_up.Value / 3);
            }
            if ( erase  ) thePen = new Pen(icImagingControl3.OverlayBitmap.DropOutColor, 6);
            else thePen = new Pen(Color.Black, 6);
            overlayGraphics.DrawRectangle(thePen, rx, ry, realSize.Width, realSize.Height);
            thePen.Dispose();
            icImagingControl3.OverlayBitmap.ReleaseGraphics(overlayGraphics);
            
        }

        /// <summary>
        /// fov_is_new paints the area outside the circle black before the rectangle is added.
        /// </summary>
        private void drawAll(bool fov_is_new)
        {
            drawFOV(adapter, fov, fov_is_new);
            drwRect(pixSize, false);
        }
        /// <summary>
        /// Draws the circular mask centred on the control, converted to image pixels by dividing by
        /// the zoom factor. uM is 2.4 in both modes, because 4.8 is halved when binned, so one live
        /// image pixel is 3 * 2.4 = 7.2 units. Example: sfz 10000 and adpFaktor 1 give a diameter
        /// of 5000 and a radius of 5000 / 7.2 = 694 pixels. Note that sfz / 2 is integer division.
        /// </summary>
        private void drawFOV(double adpFaktor, int sfz, bool isNew)
        {
            double factor = 1.0f / icImagingControl3.LiveDisplayZoomFactor;

            int L = (int)(icImagingControl3.Width / 2 * factor);
            int H = (int)(icImagingControl3.Height / 2 * factor);
            double uM = pixLength;

            if (isBinning) uM /= 2;

            double adopter_mm = 3 * uM;
            double theDiameter = (sfz / 2) * adpFaktor;
            int r = (int)((theDiameter) / adopter_mm);

            Point tl = new Point(L - r, H - r);

            
            Graphics overlayGraphics = icImagingControl3.OverlayBitmap.GetGraphics();
            overlayGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Only a new mask blackens the whole overlay; redraws just repaint the inner circle,
            // which erases an old rectangle inside it.
            if (isNew)
                overlayGraphics.FillRectangle(Brushes.Black,
                                    new Rectangle(new Point(0,0), icImagingControl3.ImageSize));
            using (SolidBrush dropOut = new SolidBrush(icImagingControl3.OverlayBitmap.DropOutColor))
                overlayGraphics.FillEllipse(dropOut,
                                new Rectangle(tl, new Size(r * 2, r * 2)));

            icImagingControl3.OverlayBitmap.ReleaseGraphics(overlayGraphics);

        }
    }
}
