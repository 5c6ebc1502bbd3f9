/*
 * Applies the user's format choice to the live imaging control, and adds camera, microscope and
 * configuration handling around it. fixformat maps the format combo box to a video format string
 * for each sensor category. For the user-defined binned and unbinned lists it hands off to
 * setVideoFormatML20MP, which uses setPixelShift and, for the entry after both lists,
 * defineFormat. fixformat then restarts live video and resizes the display through
 * setImagingControlSize. identfyCF resolves an index against the same two lists in the same order.
 * openConfiguration and tryOpenConfig restore the form's settings from a binary stream read in a
 * fixed, version-gated sequence, and the menu handlers open modal dialogs and then save with
 * saveConfiguration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Policy;
using System.Threading;
using System.Windows.Forms;
using menu;
using TIS.Imaging;
using Microsoft.VisualBasic;
using System.Reflection;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using TIS.Imaging.VCDHelpers;
using System.Diagnostics;

namespace menu
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// aswselected marks a request for a freely chosen area. The control is hidden first, and
        /// for most categories any entry except the last goes to selectAuswahl instead of setting a
        /// fixed format.
        /// </summary>
        internal void fixformat(bool aswselected)
        {
            //hide IC Control in case of AutoSave for free choose of Area
            if (aswselected)
            {
                icImagingControl1.Visible = false;
            }
            
            // Live video is stopped before VideoFormat is assigned. It is started again further
            // down only when doStart is set.
            if (icImagingControl1.LiveVideoRunning)
            {
                icImagingControl1.ICLiveStop();
            }
            //If there is selected a camera the format selected changes also
            if (cbxFormat.SelectedItem != null)
            {
                // For any category outside this list, the combo box text is used as the format
                // string as it stands. Because && binds tighter than ||, the device-name test on
                // the next line sends that device down this path whatever its category.
                if (icImagingControl1.deviceKategorie != "DM72" && icImagingControl1.deviceKategorie != "DF72" && icImagingControl1.deviceKategorie != "35CMOS" && icImagingControl1.deviceKategorie != "pregius" && icImagingControl1.deviceKategorie != "pregius_3" && icImagingControl1.deviceKategorie != "starvis" && icImagingControl1.deviceKategorie != "starvis12"
                    && icImagingControl1.deviceKategorie != "exmor" || icImagingControl1.Device == "DFK 23G274")
                {
                    icImagingControl1.VideoFormat = cbxFormat.SelectedItem.ToString();
                }
                else
                {
                    // For the remaining categories the combo box holds labels, so the selected
                    // index, not the text, picks the format. An index with no case leaves
                    // VideoFormat unchanged.
                    if (icImagingControl1.deviceKategorie == "DM72")
                    {
                        // Indexes 0 to 3 are binned formats and 4 to 7 are unbinned ones; the case
                        // numbers follow the order of the entries in cbxFormat.
                        switch (cbxFormat.SelectedIndex)
                        {
                            case 0:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (640x480) [Binning 4x]";
                                    break;
                                }
                            case 1:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (1024x768) [Binning 2x]";
                                    break;
                                }
                            case 2:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (1280x720) [Binning 2x]";
                                    break;
                                }
                            case 3:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (1280x960) [Binning 2x]";
                                    break;
                                }
                            case 4:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (1920x1080)";
                                    break;
                                }
                            case 5:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (2592x1458)";
                                    break;
                                }
                            case 6:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (2592x1620)";
                                    break;
                                }
                            case 7:
                                {
                                    icImagingControl1.VideoFormat = "Y800 (2592x1944)";
                                    break;
                                }

                        }
                    }
                    else if (icImagingControl1.deviceKategorie == "pregius")
                    {
                        // The frame rate is read before the format changes so it can be written
                        // back once the new format is set.
                        frate = icImagingControl1.DeviceFrameRate;
                        // With aswselected, every entry except the last goes straight to
                        // selectAuswahl. The last entry reaches the switch, where its case also
                        // calls selectAuswahl. Example: with 6 entries, index 2 goes straight to
                        // selectAuswahl and index 5 reaches case 5.
                        if (aswselected && cbxFormat.SelectedIndex != cbxFormat.Items.Count - 1)
                        {
                            selectAuswahl(aswselected);
                        }
                        else
                        {
                            switch (cbxFormat.SelectedIndex)
                            {
                                case 0:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (1920x1080)";
                                        break;
                                    }
                                case 1:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2448x1376)";
                                        break;
                                    }
                                case 2:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2448x1530)";
                                        break;
                                    }
                                case 3:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2448x1836)";
                                        break;
                                    }
                                case 4:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2448x2048)";
                                        break;
                                    }
                                case 5:
                                    {
                                        selectAuswahl(aswselected);
                                        break;
                                    }

                            }
                            
                        }
                        // The saved rate is written back only while live video is stopped, which
                        // holds here because it was stopped at the top and restarts only later.
                        if (icImagingControl1.LiveVideoRunning == false)
                        {
                            icImagingControl1.DeviceFrameRate = frate;
                        }
                    }

                    else if (icImagingControl1.deviceKategorie == "starvis")
                    {
                        // Same pattern as the pregius branch: save the rate, route area choices to
                        // selectAuswahl, and restore the rate while stopped. Here index 7 is the
                        // area entry.
                        frate = icImagingControl1.DeviceFrameRate;
                        if (aswselected && cbxFormat.SelectedIndex != cbxFormat.Items.Count - 1)
                        {
                            selectAuswahl(aswselected);
                        }
                        else
                        {
                            switch (cbxFormat.SelectedIndex)
                            {
                                case 0:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (1536x1024) [Binning 2x]";
                                        break;
                                    }
                                case 1:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (1920x1080)";
                                        break;
                                    }
                                case 2:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2560x1440)";
                                        break;
                                    }
                                case 3:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (3072x1728)";
                                        break;
                                    }
                                case 4:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (3072x1920)";
                                        break;
                                    }
                                case 5:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2720x2040)";
                                        break;
                                    }
                                case 6:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (3072x2048)";
                                        break;
                                    }
                                case 7:
                                    {
                                        selectAuswahl(aswselected);
                                        break;
                                    }

                            }
                            
                        }
                        if (icImagingControl1.LiveVideoRunning == false)
                        {
                            icImagingControl1.DeviceFrameRate = frate;
                        }
                    }
                    else if (icImagingControl1.deviceKategorie == "pregius_3")
                    {
                        frate = icImagingControl1.DeviceFrameRate;
                        if (aswselected && cbxFormat.SelectedIndex != cbxFormat.Items.Count - 1)
                        {
                            selectAuswahl(aswselected);
                        }
                        else
                        {
                            // The format family depends on the device. One named device gets RGB32
                            // formats, every other device in this category gets Y800 at the same
                            // four sizes, and index 4 is the area entry in both.
                            if (icImagingControl1.Device == "USB39 UX265 F")
                            {
                                switch (cbxFormat.SelectedIndex)
                                {
                                    case 0:
                                        {
                                            icImagingControl1.VideoFormat = "RGB32 (1920x1080)";
                                            break;
                                        }
                                    case 1:
                                        {
                                            icImagingControl1.VideoFormat = "RGB32 (2048x1152)";
                                            break;
                                        }
                                    case 2:
                                        {
                                            icImagingControl1.VideoFormat = "RGB32 (2048x1280)";
                                            break;
                                        }
                                    case 3:
                                        {
                                            icImagingControl1.VideoFormat = "RGB32 (2048x1536)";
                                            break;
                                        }
                                    case 4:
                                        {
                                            selectAuswahl(aswselected);
                                            break;
                                        }

                                }
                            }
                            else //"Y800 (1920x1080)";"Y800 (2048x1152)";"Y800 (2048x1280)";"Y800 (2048x1536)"
                            {
                                switch (cbxFormat.SelectedIndex)
                                {
                                    case 0:
                                        {
                                            icImagingControl1.VideoFormat = "Y800 (1920x1080)";
                                            break;
                                        }
                                    case 1:
                                        {
                                            icImagingControl1.VideoFormat = "Y800 (2048x1152)";
                                            break;
                                        }
                                    case 2:
                                        {
                                            icImagingControl1.VideoFormat = "Y800 (2048x1280)";
                                            break;
                                        }
                                    case 3:
                                        {
                                            icImagingControl1.VideoFormat = "Y800 (2048x1536)";
                                            break;
                                        }
                                    case 4:
                                        {
                                            selectAuswahl(aswselected);
                                            break;
                                        }

                                }
                            }
                        }
                        if (icImagingControl1.LiveVideoRunning == false)
                        {
                            icImagingControl1.DeviceFrameRate = frate;
                        }
                    }
                    else if (icImagingControl1.deviceKategorie == "exmor")
                    {
                        // This category uses the user-defined format lists instead of a fixed
                        // table. setVideoFormatML20MP also sets CF and the partial-scan offsets,
                        // and it handles the area and define-format entries itself.
                        frate = icImagingControl1.DeviceFrameRate;
                        setVideoFormatML20MP(cbxFormat.SelectedIndex, aswselected);
                        // During a slow start the active definition's frame-rate index is set to
                        // the last frame-rate entry, and the saved rate is not written back.
                        if (slowStart) { CF.idxFrameRate = cbxFramerate.Items.Count - 1; }
                        if (icImagingControl1.LiveVideoRunning == false && slowStart == false)
                        {
                            icImagingControl1.DeviceFrameRate = frate;
                        }
                    }
                    else if (icImagingControl1.deviceKategorie == "starvis12")
                    {
                        // Unlike the pregius and starvis branches, this branch and the next one
                        // skip restoring the rate while slowStart is set. Index 5 is the area
                        // entry.
                        frate = icImagingControl1.DeviceFrameRate;
                        if (aswselected && cbxFormat.SelectedIndex != cbxFormat.Items.Count - 1)
                        {
                            selectAuswahl(aswselected);
                        }
                        else
                        {
                            switch (cbxFormat.SelectedIndex)
                            {
                                case 0:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (3840x2160)";
                                        break;
                                    }
                                case 1:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (3968x2232)";
                                        break;
                                    }

                                case 2:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (4000x2500)";
                                        break;
                                    }
                                case 3:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (3984x2656)";
                                        break;
                                    }
                                case 4:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (4000x3000)";
                                        break;
                                    }
                                case 5:
                                    {
                                        selectAuswahl(aswselected);
                                        break;
                                    }

                            }
                        }
                        if (icImagingControl1.LiveVideoRunning == false && slowStart == false)
                        {
                            icImagingControl1.DeviceFrameRate = frate;
                        }
                    }
                    else if (icImagingControl1.Device == "USB39 UR0521 F")
                    {
                        frate = icImagingControl1.DeviceFrameRate;
                        if (aswselected && cbxFormat.SelectedIndex != cbxFormat.Items.Count - 1)
                        {
                            selectAuswahl(aswselected);
                        }
                        else
                        {
                            switch (cbxFormat.SelectedIndex)
                            {
                                case 0:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (1920x1080)";
                                        break;
                                    }
                                case 1:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2560x1440)";
                                        break;
                                    }
                                case 2:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2592x1464)";
                                        break;
                                    }
                                case 3:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2592x1620)";
                                        break;
                                    }
                                case 4:
                                    {
                                        icImagingControl1.VideoFormat = "RGB32 (2592x1944)";
                                        break;
                                    }
                                case 5:
                                    {
                                        selectAuswahl(aswselected);
                                        break;
                                    }

                            }
                        }
                        if (icImagingControl1.LiveVideoRunning == false && slowStart == false)
                        {
                            icImagingControl1.DeviceFrameRate = frate;
                        }
                    }
                    else
                    {
                        if (aswselected && cbxFormat.SelectedIndex != cbxFormat.Items.Count - 1)
                        {
                            selectAuswahl(aswselected);
                        }
                        // Fallback table for the DF72 and 35CMOS categories, except the device
                        // tested above. Indexes 0 to 3 are binned, 4 to 7 unbinned, and 8 is the
                        // area entry. No frame rate is saved or restored here.
                        switch (cbxFormat.SelectedIndex)
                        {
                            case 0:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (640x480) [Binning 4x]";
                                    break;
                                }
                            case 1:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (1024x768) [Binning 2x]";
                                    break;
                                }
                            case 2:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (1280x720) [Binning 2x]";
                                    break;
                                }
                            case 3:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (1280x960) [Binning 2x]";
                                    break;
                                }
                            case 4:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (1920x1080)";
                                    break;
                                }
                            case 5:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (2592x1464)";
                                    break;
                                }
                            case 6:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (2592x1620)";
                                    break;
                                }
                            case 7:
                                {
                                    icImagingControl1.VideoFormat = "RGB32 (2592x1944)";
                                    break;
                                }
                            case 8:
                                {
                                    selectAuswahl(aswselected);
                                    break;
                                }
                        }
                    }
                }
            }

            // getBinning is called after every path, including when nothing is selected in
            // cbxFormat.
            icImagingControl1.getBinning();
            // The grabber is switched to the 8-bit Y800 color format. Any exception from this
            // assignment is swallowed, so the method goes on with the previous color format.
            try
            {
                // Change the color format of the input.
                icImagingControl1.MemoryCurrentGrabberColorformat = ICImagingControlColorformats.ICY800;
            }
            catch { }
            try
            {
                // doStart decides whether live video resumes at all. For starvis12 in area mode
                // the stream is started, stopped and started once more.
                if (icImagingControl1.doStart)
                {
                    icImagingControl1.ICLiveStart(true);
                    if (aswselected)
                    {
                        if (icImagingControl1.deviceKategorie == "starvis12")
                        {
                            icImagingControl1.ICLiveStop();
                            icImagingControl1.ICLiveStart(true);
                        }
                    }
                }
                // Zoom index 17 triggers setBestFit. It runs before setImagingControlSize, so the
                // size is computed from whatever zoom factor setBestFit leaves.
                if (cbxzoom.SelectedIndex == 17)
                {
                    setBestFit();
                }
                setImagingControlSize();
                // The control is shown again only when every condition holds: a format is
                // selected, no ROI suppresses visibility, area mode is off, and MeasureDisplay
                // exists and is not in its first full-size start. In area mode it stays hidden as
                // set at the top.
                if (cbxFormat.SelectedIndex != -1 && !VisibilitySupressedByROI && icIsVisible && !aswselected && icImagingControl1.makeICVisible && MeasureDisplay != null && !MeasureDisplay.firstStartWithFullsize)
                {
                    icImagingControl1.Visible = true;
                }
                if (icImagingControl1.doStart)
                {
                    // The top layer and the overlay are initialized and then repainted, in that
                    // order, and only when live video was restarted above.
                    icImagingControl1.initTopLayer();
                    videoDisplay.initOvb();
                    videoDisplay.paintAll();
                }
            }
            catch
            {
                // Any failure in the restart, sizing or overlay steps lands here. In area mode the
                // control was hidden at the top, so it is made visible again.
                MessageBox.Show(Res1.M4, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                if (aswselected)
                {
                    icImagingControl1.Visible = true;
                }
            }
        }
        /// <summary>
        /// Lets the user define formats in res_Form, saves the configuration as soon as the modal
        /// dialog closes, then rebuilds both format combo boxes. It then reselects an entry: the
        /// one chosen in the dialog, or else the format that was active before, or else a fixed
        /// fallback label.
        /// </summary>
        internal void defineFormat()
        {
            // Captured before the dialog so the previous format can be found again if the user
            // picks nothing.
            string currentFormat = icImagingControl1.VideoFormat;
            string newSelectFormat = "none";
            string thisDevice = icImagingControl1.Device;
            // res_Form gets both definition lists and the device name, so any change it makes to
            // those lists appears in the rebuild below.
            defNewRes = new res_Form(this, CamDefsWithoutBinning, CamDefsWithBinning, icImagingControl1.Device);
            defNewRes.ShowDialog();
            saveConfiguration();
            // If the dialog's list has no selection (-1), newSelectFormat keeps the sentinel
            // "none".
            if (defNewRes.lst_BoxFormate.SelectedIndex != -1)
            {
                newSelectFormat = defNewRes.lst_BoxFormate.Items[defNewRes.lst_BoxFormate.SelectedIndex].ToString();
            }
            // The device captured before the dialog is assigned to the control again before the
            // lists are rebuilt.
            icImagingControl1.Device = thisDevice;
            // Both combo boxes are emptied so insertML20mpFormats starts from empty lists.
            cbxFormat.Items.Clear();
            MeasureDisplay.topControlFS.cbx_BFormat.Items.Clear();
            insertML20mpFormats();
            if (newSelectFormat != "none")
            { // a new format was chosen
                // Matching is by item text. If the chosen text is not in the rebuilt list, the
                // selection stays as it is.
                int zl = 0;
                foreach (var item in cbxFormat.Items)
                {
                    if (item.ToString() == newSelectFormat)
                    {
                        cbxFormat.SelectedIndex = zl;
                        break;
                    }
                    zl += 1;
                }
            }
            else
            {
                bool foundalternativ = false;
                // adaptindex counts through the binned list and then carries on through the
                // unbinned one, giving the same combined index that identfyCF and
                // setVideoFormatML20MP use. Example: with 3 binned formats, the second unbinned
                // one gets index 4.
                int adaptindex = 0;
                foreach (var item in CamDefsWithBinning)
                {
                    if (item.myVideoFirmat() == currentFormat)
                    {
                        cbxFormat.SelectedIndex = adaptindex;
                        foundalternativ = true;
                        break;
                    }
                    adaptindex += 1;
                }
                foreach (var item in CamDefsWithoutBinning)
                {
                    if (item.myVideoFirmat() == currentFormat)
                    {
                        cbxFormat.SelectedIndex = adaptindex;
                        foundalternativ = true;
                        break;
                    }
                    adaptindex += 1;
                }
                // If the old format matches no definition, the entry labelled 5472x3648 - 3:2 is
                // selected, if the list has one.
                if (!foundalternativ)
                {
                    int zl = 0;
                    foreach (var item in cbxFormat.Items)
                    {
                        if (item.ToString() == "5472x3648 - 3:2")
                        {
                            cbxFormat.SelectedIndex = zl;
                            break;
                        }
                        zl += 1;
                    }
                }
            }

        }
        /// <summary>
        /// Reads ix as a combined index: first the binned definitions, then the unbinned ones, then
        /// one extra entry that opens defineFormat; anything beyond goes to selectAuswahl. With
        /// aswsl set, both list ranges are skipped. Example with 3 binned and 4 unbinned: ix 2
        /// gives binned[2], ix 5 gives unbinned[2], ix 7 opens defineFormat and ix 8 goes to
        /// selectAuswahl.
        /// </summary>
        private void setVideoFormatML20MP(int ix, bool aswsl)
        {
            if (ix < CamDefsWithBinning.Count & aswsl == false)
            {//ML20mp Binning
                if (cbx_Antialiasing.Checked)
                {
                    // While the anti-aliasing box is checked, anti-aliasing is blocked before any
                    // switch to a defined format or to the area path.
                    blockAntiAlias(false);
                }
                // CF becomes the active definition. fixformat later writes its frame-rate index
                // during a slow start.
                CF = CamDefsWithBinning[ix];
                icImagingControl1.VideoFormat = CF.myVideoFirmat();
                setPixelShift(ix, CF, CamDefsWithBinning);
            }
            else if (ix < CamDefsWithBinning.Count + CamDefsWithoutBinning.Count & aswsl == false)
            {//ML20mp kein Binning
                if (cbx_Antialiasing.Checked)
                {
                    blockAntiAlias(false);
                }
                // ix is rebased into the unbinned list, and setPixelShift receives this local
                // index.
                ix -= CamDefsWithBinning.Count;
                CF = CamDefsWithoutBinning[ix];
                icImagingControl1.VideoFormat = CF.myVideoFirmat();
                setPixelShift(ix, CF, CamDefsWithoutBinning);
            }
            else
            {
                if (ix == CamDefsWithBinning.Count + CamDefsWithoutBinning.Count)
                {
                    // noDoubleIndexCall is cleared before defineFormat, which may set
                    // cbxFormat.SelectedIndex while reselecting.
                    noDoubleIndexCall = false;
                    defineFormat();
                    // defineFormat does not start live video itself, so it is started here after
                    // the lists are rebuilt.
                    icImagingControl1.ICLiveStart(true);
                }
                else
                {
                    if (cbx_Antialiasing.Checked)
                    {
                        blockAntiAlias(false);
                    }
                    selectAuswahl(aswsl);
                }
            }
        }

        /// <summary>
        /// Returns the definition for a combined index without touching the camera. Indexes past
        /// both lists fall back to the last binned definition when the current VideoFormat is the
        /// 2736x1824 2x-binned format, and to the last unbinned one otherwise. If the chosen
        /// fallback list is empty, indexing it throws.
        /// </summary>
        internal CamFormat identfyCF(int ix)
        {
            CamFormat nCF;
            if (ix < CamDefsWithBinning.Count)
            {
                nCF = CamDefsWithBinning[ix];
                return nCF;
            }
            else if (ix < CamDefsWithBinning.Count + CamDefsWithoutBinning.Count)
            {
                ix -= CamDefsWithBinning.Count;
                nCF = CamDefsWithoutBinning[ix];
                return nCF;
            }
            else
            {
                if (icImagingControl1.VideoFormat == "RGB32 (2736x1824) [Binning 2x]")
                {
                    nCF = CamDefsWithBinning[CamDefsWithBinning.Count - 1];
                }
                else
                {
                    nCF = CamDefsWithoutBinning[CamDefsWithoutBinning.Count - 1];
                }
            }
            return nCF;
        }
        /// <summary>
        /// Applies a definition's sensor offset through the device's partial-scan properties. The
        /// three property handles are looked up only while the auto-center handle is still null,
        /// then reused on later calls.
        /// </summary>
        private void setPixelShift(int i, CamFormat cm, List<CamFormat> lcm)
        {
            if (icImagingControl1.DeviceAutoCenter == null)
            {
                icImagingControl1.DeviceAutoCenter = (VCDSwitchProperty)icImagingControl1.VCDPropertyItems.FindInterface(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanAutoCenter, VCDIDs.VCDInterface_Switch);
                icImagingControl1.DeviceHorizontalShift = (VCDRangeProperty)icImagingControl1.VCDPropertyItems.FindInterface(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetX, VCDIDs.VCDInterface_Range);
                icImagingControl1.DeviceVerticalShift = (VCDRangeProperty)icImagingControl1.VCDPropertyItems.FindInterface(VCDIDs.VCDID_PartialScanOffset, VCDIDs.VCDElement_PartialScanOffsetY, VCDIDs.VCDInterface_Range);
            }
            // Shifted formats turn auto-center off and write explicit offsets. Binned ones get
            // doubled offsets, so a stored 120/80 is written as 240/160. Unshifted formats switch
            // auto-center back on and write no offset.
            if (cm.isShifted)
            {
                if (!cm.isBinning)
                {
                    icImagingControl1.DeviceAutoCenter.Switch = false;
                    icImagingControl1.DeviceHorizontalShift.Value = cm.horizontalShift_fromorigin;
                    icImagingControl1.DeviceVerticalShift.Value = cm.verticalShift_fromorigin;
                }
                else
                {
                    icImagingControl1.DeviceAutoCenter.Switch = false;
                    icImagingControl1.DeviceHorizontalShift.Value = cm.horizontalShift_fromorigin * 2;
                    icImagingControl1.DeviceVerticalShift.Value = cm.verticalShift_fromorigin * 2;
                }
            }
            else
            {
                icImagingControl1.DeviceAutoCenter.Switch = true;
            }
        }
        /// <summary>
        /// Sizes the control to the image size times LiveDisplayZoomFactor. When the resize came
        /// from the mouse wheel, the control is also moved so the image point under the cursor
        /// stays in place.
        /// </summary>
        internal void setImagingControlSize()
        {

            double relxcenter;
            double relycenter;
            // The cursor position is taken as a fraction of the old size, before the resize
            // changes Width and Height.
            relxcenter = (double)icImagingControl1.mouse_X_Toplayer / icImagingControl1.Width;
            relycenter = (double)icImagingControl1.mouse_Y_Toplayer / icImagingControl1.Height;

            int oldx = icImagingControl1.Location.X;
            int oldy = icImagingControl1.Location.Y;
            int oldw = icImagingControl1.Width;
            int oldh = icImagingControl1.Height;

            // Both dimensions are truncated to int. For example, 1944 rows at zoom 0.33 give 641.
            icImagingControl1.LiveDisplayHeight = (int)(icImagingControl1.ImageHeight * icImagingControl1.LiveDisplayZoomFactor);
            icImagingControl1.LiveDisplayWidth = (int)(icImagingControl1.ImageWidth * icImagingControl1.LiveDisplayZoomFactor);
            icImagingControl1.Size = new Size(icImagingControl1.LiveDisplayWidth, icImagingControl1.LiveDisplayHeight);

            if (icImagingControl1.TopLayer.doneByWheel)
            {
                // Example: a cursor at 200 in an 800-wide control gives 0.25. Growing to 1200 adds
                // 400, so the control moves 100 to the left, and the point under the cursor stays
                // at oldx + 200.
                int newdw = icImagingControl1.Width - oldw;
                int newdh = icImagingControl1.Height - oldh;
                int shiftx = (int)Math.Round(relxcenter * newdw);
                int shifty = (int)Math.Round(relycenter * newdh);
                icImagingControl1.Location = new Point(oldx - shiftx, oldy - shifty);
                // Only the wheel path clears LivePause; other resizes leave it as it was.
                icImagingControl1.LivePause = false;
                return;
            }
        }
        /// <summary>
        /// Closes every MDI child, re-reading MdiChildren on each pass and always closing the first
        /// one. It then opens the analog camera dialog modally for a new camera.
        /// </summary>
        private void neuToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            while (MdiChildren.Length > 0)
            {
                MdiChildren[0].Close();
            }
            camerawindow = new FormAnalogKamera();
            camerawindow.ShowDialog();
        }

        public void camauswahl(object sender, EventArgs e)
        {
            // The sender's position in the camera configuration menu is the camera index passed to
            // the dialog.
            int i = tsmiKamerakonfiguration.DropDownItems.IndexOf((ToolStripMenuItem)sender);
            while (MdiChildren.Length > 0)
            {
                MdiChildren[0].Close();
            }
            camerawindow = new FormAnalogKamera(i);
            if (DialogResult.OK == camerawindow.ShowDialog())
            {
                // On OK, the menu entry at the dialog's current camera index is renamed to the
                // name entered in the dialog.
                tsmiKamerakonfiguration.DropDownItems[camerawindow.currentCam].Text = camerawindow.txtCamName.Text;
            }
        }
        /// <summary>
        /// Compares the sender's text with a display name built for each entry in IEEECams. For a
        /// match it opens the camera dialog, stores the results in that entry, then saves the
        /// configuration. The loop does not stop at the first match, so each matching entry is
        /// handled.
        /// </summary>
        public void configDigitalCam(object sender, EventArgs e)
        {
            string s = sender.ToString();
            IEEEDef newCam;
            while (MdiChildren.Length > 0)
            {
                MdiChildren[0].Close();
            }
            foreach (IEEEDef Cam in IEEECams)
            {
                string name;
                // Known device names map to display names, and any other name is used as it is. A
                // match needs the built name to equal the sender's text exactly.
                switch (Cam.Name)
                {
                    case "USB29 QXC F":
                        name = "MikroLive USB3 5MP";
                        break;
                    case "USB39 UR0521 F":
                        name = "MikroLive USB3 5MP R2";
                        break;
                    case "DFK 23UP031":
                        name = "MikroLive USB3 5MP";
                        break;
                    case "DFK 72AUC02":
                        name = "MikroLive USB2 5MP";
                        break;
                    case "A UCC2 QSX F":
                        name = "MikroLive USB2 5MP";
                        break;
                    case "DFK 23G274":
                        name = "MikroLive CCD 2 MP";
                        break;
                    case "USB39 UX178 F":
                        name = "MikroLive USB3 6MP";
                        break;
                    case "USB39 UX226 F":
                        name = "MikroLive USB3 12MP";
                        break;
                    case "USB39 X183 F":
                        name = "MikroLive MultiFormat";
                        break;
                    case "USB39 UX264 F":
                        name = "MikroLive 5MP+";
                        break;
                    case "USB39 UX265 F":
                        name = "MikroLive 3MP+";
                        break;
                    case "USB39 UX265 M":
                        name = "MikroLive Mono";
                        break;
                    default:
                        name = Cam.Name;
                        break;
                }
                name += " - " + Res2._0 + Cam.SerialNumber;
                name = name.Replace("x", "K"); //war notwendig als die Tools im Menübaum geändert wurden, da vorher der Split auch am 'x' getrennt hat.
                if (name == s)
                {

                    newCam = Cam;
                    // startDirect holds the serial number of the camera chosen for direct start,
                    // or "none". The dialog is told whether this camera is that one.
                    bool startDir = false;
                    if (startDirect == newCam.SerialNumber)
                    {
                        startDir = true;
                    }
                    firewirewindow = new cfgIEEECam(newCam, startDir);
                    // With more than one entry in the camera configuration menu, the direct-start
                    // checkbox is hidden.
                    if (tsmiKamerakonfiguration.DropDownItems.Count > 1)
                    {
                        firewirewindow.cbxDirect.Visible = false;
                    }
                    if (DialogResult.OK == firewirewindow.ShowDialog())
                    {
                        // The format and the three save flags are copied only on OK. On cancel the
                        // entry is unchanged, but the configuration is still saved below.
                        newCam.Format = firewirewindow.IEEEFormat;
                        if (firewirewindow.cbxMikroskop.Checked)
                        {
                            newCam.Savescope = true;
                        }
                        else
                        {
                            newCam.Savescope = false;
                        }

                        if (firewirewindow.cbxFaktor.Checked)
                        {
                            newCam.Savefactor = true;
                        }
                        else
                        {
                            newCam.Savefactor = false;
                        }

                        if (firewirewindow.cbxObjektiv.Checked)
                        {
                            newCam.Savelens = true;
                        }
                        else
                        {
                            newCam.Savelens = false;
                        }

                        // Checking direct start makes this camera the direct-start one and
                        // replaces any other. Unchecking clears startDirect only if it pointed at
                        // this camera.
                        if (firewirewindow.cbxDirect.Checked)
                        {
                            startDirect = newCam.SerialNumber;
                        }
                        else
                        {
                            if (newCam.SerialNumber == startDirect)
                            {
                                startDirect = "none";
                            }
                        }
                    }
                    saveConfiguration();
                }

            }
        }
        /// <summary>
        /// Loads settings from cfgpath, and from cfgBak if that read fails. Without cfgpath it
        /// offers to import the file at myOldAppdata. It returns false when nothing could be read;
        /// valuesFromConfig is reset first so callers can tell whether the core lists were loaded.
        /// </summary>
        internal bool openConfiguration()
        {
            valuesFromConfig = false;
            if (File.Exists(cfgpath))
            {
                FileStream fs = new FileStream(cfgpath, FileMode.Open);
                // A failed read has already deleted cfgpath inside tryOpenConfig by the time the
                // backup is tried.
                if (tryOpenConfig(fs, false))
                    return true;
                // Damaged: the copy saveConfiguration made before its last write.
                return File.Exists(cfgBak) && tryOpenConfig(new FileStream(cfgBak, FileMode.Open), false);
            }
            else
            {
                if (File.Exists(myOldAppdata))
                {
                    // The import from the old location runs only when the user answers Yes.
                    if (MessageBox.Show(Res1.M5, Res1.M1000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        FileStream fs = new FileStream(myOldAppdata, FileMode.Open);
                        return tryOpenConfig(fs, true);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Reads every setting from one stream in a fixed sequence. The stream must hold the values
        /// in exactly this order and type, because each Deserialize call takes the next object.
        /// Later fields sit behind cfgVersion checks, so older files stop early and the remaining
        /// settings get defaults.
        /// </summary>
        private bool tryOpenConfig(FileStream fs, bool restoreOldConfig)
        {
            try
            {
                BinaryFormatter bin = new BinaryFormatter();
                if (restoreOldConfig)
                {
                    // For an import from the old location, the OpenOldConfig binder is used to
                    // resolve the serialized type names.
                    bin.Binder = new OpenOldConfig();
                }
                Microscopes = (ArrayList)bin.Deserialize(fs);
                Cameras = (CameraList)bin.Deserialize(fs);
                IEEECams = (IEEEList)bin.Deserialize(fs);
                Calibrations = (CalList)bin.Deserialize(fs);
                // Set after the first four collections, so it stays true even if a later field
                // fails.
                valuesFromConfig = true;
                usedImageOptions = (imageOptions)bin.Deserialize(fs);
                lastUsedImageParams = (lastUsedSaveImageParams)bin.Deserialize(fs);
                usedVideoOptions = (videoOptions)bin.Deserialize(fs);
                voreinstellungen = (Preferences)bin.Deserialize(fs);
                preferredDirectory = (string)bin.Deserialize(fs);
                lastOpenedFiles = (List<string>)bin.Deserialize(fs);
                closedboxes = (minimizedGroupboxes)bin.Deserialize(fs);
                degreeOfDynamic = (float)bin.Deserialize(fs);
                dynClipping = (int)bin.Deserialize(fs);
                stackOptions = (imageStack)bin.Deserialize(fs);
                wb_Red = (int)bin.Deserialize(fs);
                wb_Green = (int)bin.Deserialize(fs);
                wb_Blue = (int)bin.Deserialize(fs);
                prfsDateTime = (objectValues)bin.Deserialize(fs);
                usePrefsForDateTime = (bool)bin.Deserialize(fs);
                lastMLIDir = (string)bin.Deserialize(fs);
                starvisFRIdx = (int)bin.Deserialize(fs);
                BlineThickness = (float)bin.Deserialize(fs);
                BlineColor = (Color)bin.Deserialize(fs);
                BlineLength = (double)bin.Deserialize(fs);
                // cfgVersion is read in the middle of the stream. Values up to usePrefsForRuntime
                // are read for every version; only the ones after that depend on it.
                cfgVersion = (int)bin.Deserialize(fs);
                showScaleValue = (bool)bin.Deserialize(fs);
                FormatForVideo = (int)bin.Deserialize(fs);
                FramerateForVideo = (int)bin.Deserialize(fs);
                showScaleLimits = (bool)bin.Deserialize(fs);
                CamDefsWithBinning = (List<CamFormat>)bin.Deserialize(fs);
                CamDefsWithoutBinning = (List<CamFormat>)bin.Deserialize(fs);
                fwColor = (Color)bin.Deserialize(fs);
                prfsRuntime = (objectValues)bin.Deserialize(fs);
                usePrefsForRuntime = (bool)bin.Deserialize(fs);
                // Below version 3 the stream ends here: it is closed and every later setting takes
                // its default. For example, a version-2 file gets an empty CVD list, both delete
                // flags false and new Helicon values. Because 2 is below every later threshold as
                // well, no further read happens.
                if (cfgVersion < 3)
                {
                    fs.Close();
                    allCVDs = new CVDList();
                    deleteAnnotsAfterFreeze = false;
                    deleteCountingsAfterFreeze = false;
                    HeliconFocus = new helicon_values();
                }
                else
                {
                    allCVDs = (CVDList)bin.Deserialize(fs);
                    saveMLIWithoutBorder = (bool)bin.Deserialize(fs);
                }
                if (cfgVersion < 4)
                {
                    deleteAnnotsAfterFreeze = false;
                    deleteCountingsAfterFreeze = false;
                    HeliconFocus = new helicon_values();
                }
                else
                {
                    deleteAnnotsAfterFreeze = (bool)bin.Deserialize(fs);
                    deleteCountingsAfterFreeze = (bool)bin.Deserialize(fs);
                }
                if (cfgVersion < 5)
                {
                    HeliconFocus = new helicon_values();
                }
                else HeliconFocus = (helicon_values)bin.Deserialize(fs);
                if (cfgVersion < 6)
                {
                    // Files before version 6 carry no language flag. English is chosen when the UI
                    // culture's parent is not German; otherwise useEnglish keeps its current
                    // value.
                    if (Thread.CurrentThread.CurrentUICulture.Parent.Name != "de")
                    {
                        useEnglish = true;
                    }
                }
                else useEnglish = (bool)bin.Deserialize(fs);
                // Files before version 8 mark no camera for direct start.
                if (cfgVersion < 8)
                {
                    startDirect = "none";
                }
                else startDirect = (string)bin.Deserialize(fs);
                if (cfgVersion < 9)
                {
                    btnSize = 60;
                }
                else btnSize = (int)bin.Deserialize(fs);
                if (cfgVersion < 10)
                {
                    topControlVisible = true;
                    leftControlVisible = true;
                    bottomControlVisible = true;
                    cameraButtonVisible = true;
                    videoButtonVisible = true;
                }
                else
                {
                    topControlVisible = (bool)bin.Deserialize(fs);
                    leftControlVisible = (bool)bin.Deserialize(fs);
                    bottomControlVisible = (bool)bin.Deserialize(fs);
                    cameraButtonVisible = (bool)bin.Deserialize(fs);
                    videoButtonVisible = (bool)bin.Deserialize(fs);
                }
                if (cfgVersion < 11)
                {
                    // A zero size and origin points replace the full-screen size and control
                    // positions that files before version 11 lack.
                    formerFSsize = new Size(0, 0);
                    topCLoc = new Point(0, 0);
                    LeftCLoc = new Point(0, 0);
                    BottomCLoc = new Point(0, 0);
                }
                else
                {
                    formerFSsize = (Size)bin.Deserialize(fs);
                    topCLoc = (Point)bin.Deserialize(fs);
                    LeftCLoc = (Point)bin.Deserialize(fs);
                    BottomCLoc = (Point)bin.Deserialize(fs);
                }
                fs.Close();
                return true;
            }
            catch (Exception)
            {
                // Any failure closes the stream and deletes a file so the same error does not
                // recur on the next start: the old-location file when importing, cfgpath
                // otherwise, even when the stream came from cfgBak. Settings assigned before the
                // failure keep their new values.
                fs.Close();
                File.Delete(restoreOldConfig ? myOldAppdata : cfgpath);//Damit der Fehler nicht immer wieder auftritt. (Wird als None-Type zurückgegeben und führt zum Absturz)
                return false;
            }
        }
        /// <summary>
        /// When comesFromEnhancer is set, ManageImageFreezing is called first. The microscope
        /// dialog then opens modally, and generateMiks and saveConfiguration run after it closes,
        /// whatever its result.
        /// </summary>
        private void neuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (comesFromEnhancer)
            {
                ManageImageFreezing(false, true, false, false, false);
            }
            scopewindow = new cfgMicroscope();
            scopewindow.ShowDialog();
            generateMiks();
            saveConfiguration();
        }

    }
}
