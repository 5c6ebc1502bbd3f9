/*
 * Handles several main-form features for the live microscope image: the counting font, entering
 * and leaving fullscreen, keyboard zoom inside fullscreen, anti-aliased display, frame rate, white
 * balance and exposure. Entering fullscreen saves which panels were open (saveElements) before
 * hiding them, and leaving it (restoreSituationBeforeFullscreen, then restoreElements) uses those
 * flags to bring back only those panels. The flags atFSstart, wasModeBestFit, formerFSsize and the
 * top layer's lbwa pass state between the enter and leave paths. The anti-alias helpers switch the
 * imaging control between its live display and image-available frame delivery. Those helpers stop
 * live video before the switch and restart it afterwards when doStart is set.
 */
using Microsoft.VisualBasic;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using TIS.Imaging;

namespace menu
{
    public partial class Form1 : Form
    {
        // ----DIGITALMIKROSKOP
        // ZÄHLFUNKTION
        internal void btnSchriftZaehlen_Click(object sender, EventArgs e)
        {
            // The imaging control is flagged as having a system dialog open for as long as the
            // modal font dialog runs; the finally block clears the flag again even when applying
            // the new font throws.
            icImagingControl1.sysDialogActive = true;

            // Apply, effects, help and colour are switched off, so only face, style and size can
            // be chosen; the dialog opens with the current counting font preselected.
            FontDialog FD1 = new FontDialog();
            Font testFont;

            FD1.ShowApply = false;
            FD1.ShowEffects = false;
            FD1.ShowHelp = false;
            FD1.ShowColor = false;
            FD1.Font = PMS.CountingFont;

            try
            {
                if (FD1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Buffern der alten Schriftart
                    testFont = PMS.CountingFont;
                    // Setzen der neuen Schriftart
                    PMS.CountingFont = FD1.Font;
                    // Graphikobjekte zurücksetzen
                    if (MeasureDisplay != null)
                    {
                        // Zunächst die etwaige markierte Zählung
                        if (MeasureDisplay.zaehlung != null)
                        {
                            // The marked counting and every unmarked counting are redrawn with
                            // true and the font that was active before the change, not the newly
                            // chosen one; paintAll then refreshes the screen only if at least one
                            // counting exists.
                            MeasureDisplay.zaehlung.drawNumberOfCountingmarks(true, testFont);
                        }

                        // Dann alle nicht markierten Zählungen
                        if (MeasureDisplay.allCountings.Count > 0)
                        {
                            foreach (CountPoints item in MeasureDisplay.allCountings)
                            {
                                item.drawNumberOfCountingmarks(true, testFont);
                            }
                        }

                        // Paintroutine sorgt für Rückstellung mit Bildschirm-Update
                        if ((MeasureDisplay.zaehlung != null) || (MeasureDisplay.allCountings.Count > 0))
                            MeasureDisplay.paintAll();
                    }
                }
            }
            catch
            {
                // Any exception while showing the dialog or redrawing ends here with a warning
                // box, and by then PMS.CountingFont may already hold the new font.
                System.Windows.Forms.MessageBox.Show(Res1.M6, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                icImagingControl1.sysDialogActive = false;
            }
            // Runs whether the dialog was confirmed or cancelled: while the counting mouse handler
            // is registered, the top layer gets its measure cursor and measure-cursor mode back.
            if (icImagingControl1.TopLayer_MouseDown_atCounting_is_registered)
            {
                icImagingControl1.TopLayer.Cursor = icImagingControl1.TopLayer.measureCursor;
                icImagingControl1.TopLayer.isInMeasureCursorMode = true;
            }
        }

        // Setzen der Benennungsoption
        private void cB_CountigName_CheckedChanged(object sender, EventArgs e)
        {
            // Only a newly checked box acts, and unchecking changes nothing here. With a display
            // open its menu item is checked; without one the PMS setting is written directly.
            // Exceptions are swallowed.
            try
            {
                if (cbxZaehlung_benennen.Checked)
                {
                    if (MeasureDisplay != null)
                    {
                        MeasureDisplay.tsmiNeueZaehlungMitNamen.Checked = true;
                    }
                    else
                    {
                        PMS.NeueZahlungBenennen = true;
                    }
                }
            }
            catch { }
        }

        //---------------------------------------------
        // HILFSPROZEDUREN
        //---------------------------------------------

        private void grbx_Enter(object sender, EventArgs e) { }


        /// <summary>
        /// Makes the save, video and stack buttons follow the histogram button's enabled state.
        /// MeasureDisplay is used without a null check and ActiveMdiChild is cast to Display, so
        /// this handler expects an open Display as active child.
        /// </summary>
        private void tspBtnHistogram_EnabledChanged(object sender, EventArgs e)
        {
            // Re-enabled: the save and stack buttons and the active child's buttons come back, the
            // child repaints, and histogram mode ends.
            if (tsbtnHistogramm.Enabled == true)
            {
                tsbtnEinzelbild_speichern.Enabled = true;
                MeasureDisplay.tsmiBildSpeichern.Enabled = true;
                tsbtn_Videosequenz_speichern.Enabled = true;
                tsbtnStack.Enabled = true;
                ((Display)this.ActiveMdiChild).activateAllButtons();
                ((Display)this.ActiveMdiChild).paintAll();
                histogramMode = false;
            }
            else
            {
                // Disabled: only while histogramMode is set are the child's buttons disabled and
                // the overlay filled with its drop-out colour, which blanks what was drawn on it;
                // the save buttons are disabled in both cases.
                if (histogramMode)
                {
                    ((Display)this.ActiveMdiChild).disableAllButtons();
                    icImagingControl1.OverlayBitmap.Fill(icImagingControl1.OverlayBitmap.DropOutColor);
                }
                tsbtnEinzelbild_speichern.Enabled = false;
                MeasureDisplay.tsmiBildSpeichern.Enabled = false;
                tsbtn_Videosequenz_speichern.Enabled = false;
                tsbtnStack.Enabled = false;
            }
            // The two histogram menu items follow the button in both branches.
            icImagingControl1.TopLayer.tsmiHistoKont.Enabled = tsbtnHistogramm.Enabled;
            MeasureDisplay.tsmiHistogramm.Enabled = tsbtnHistogramm.Enabled;
        }

        // Im Echtbildmodus ============================================ CTX-Root
        private void tSBn_Maximize_Click(object sender, EventArgs e)
        {
            // With anti-aliasing on, the blocker switches the display over for a short time before
            // the layout changes. activateFullSize sets atFSstart to true, so clearing it
            // afterwards means the next F1 key-up ends fullscreen instead of being swallowed.
            if (cbx_Antialiasing.Checked == true)
            {
                blockAntiAlias(true);
            }

            activateFullSize();

            atFSstart = false;
        }


        /// <summary>
        /// Same sequence as the maximize button, for callers that have no toolbar event.
        /// </summary>
        internal void fullSizeManager()
        {
            if (cbx_Antialiasing.Checked == true)
            {
                blockAntiAlias(true);
            }

            activateFullSize();

            atFSstart = false;
        }

        // Auswirkung auf GUI-Elemente
        internal void activateFullSize()
        {
            // startFullsreen stays true while the layout is rebuilt and is cleared further down
            // once the elements are set.
            icImagingControl1.TopLayer.startFullsreen = true;

            // saveElements has to run before anything is hidden, because it reads the current
            // visibility; called later it would record every element as closed, and leaving
            // fullscreen would restore nothing.
            saveElements();
            SpContainer.Visible = false;
            statusStrip.Visible = false;
            tsMain.Visible = false;
            MainMenuStrip.Visible = false;
            SpContainer.Panel1Collapsed = true;
            MeasureDisplay.topPanel.Visible = false;
            MeasureDisplay.leftPanel.Visible = false;

            MeasureDisplay.mainPanel.AutoScroll = false;


            // Borderless, in Normal state and 6 px larger than the primary screen, placed at
            // (-3,-3) so a 3 px margin falls off every edge; a 1920x1080 screen gives a 1926x1086
            // window.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MeasureDisplay.tsmiVollbild.Enabled = false;
            // The best-fit mode and zoom index are kept so restoreElements can return to a
            // non-best-fit zoom afterwards.
            wasModeBestFit = MeasureDisplay.modeBestFit;
            oldZoomValue = cbxzoom.SelectedIndex;
            MainMenuStrip.Visible = false;
            MeasureDisplay.FormBorderStyle = FormBorderStyle.None;
            WindowState = System.Windows.Forms.FormWindowState.Normal;
            int w = Screen.PrimaryScreen.Bounds.Width;
            int h = Screen.PrimaryScreen.Bounds.Height;
            Size = new System.Drawing.Size(w + 6, h + 6);

            // Korrektur bei Secondary
            Location = new System.Drawing.Point((int)(-3), (int)(-3));

            MeasureDisplay.modeBestFit = true;
            setBestFit();
            icImagingControl1.Size = icImagingControl1.LiveDisplaySize;

            // KeyPreview lets the form see key-up events before child controls; the endFullScreen
            // handler added here is removed again in restoreElements.
            this.KeyPreview = true;
            atFSstart = true;
            this.KeyUp += new KeyEventHandler(endFullScreen);
            MeasureDisplay.FullScreen = true;
            icImagingControl1.TopLayer.rightMouseButtonPressed = false;
            icImagingControl1.TopLayer.tsmiButtonsize.Visible = true;
            // The frame button appears only when aswIsActiveAndIsNotROI is set; it also hides the
            // top and bottom floating controls below.
            if ((MeasureDisplay.aswIsActiveAndIsNotROI == true))
            {
                MeasureDisplay.btn_Frame.Visible = true;
            }

            icImagingControl1.TopLayer.tsmiMaximierenKont.Checked = true;
            icImagingControl1.TopLayer.tsmiSnippetKont.Visible = true;

            // The stack entry is offered only when the image-options folder exists; freeze-frame
            // mode hides it again further down.
            if(Directory.Exists(usedImageOptions.Verzeichnis)) icImagingControl1.TopLayer.tsmiStackKont.Visible = true;

            icImagingControl1.TopLayer.startFullsreen = false;

            SpContainer.Visible = true;

            // The imaging control is shown only while makeICVisible is set, which blockAntiAlias
            // clears while its blocker runs, and not on the first start with full size.
            if (icImagingControl1.makeICVisible == true)
            {
                if (MeasureDisplay.firstStartWithFullsize == false)
                {
                    icImagingControl1.Visible = true;
                }
            }
            MeasureDisplay.mainPanel.BackColor = Color.Black;
            // The best-fit zoom and size are recorded; deactivateZoom returns to this zoom and
            // size, and activateZoom measures its shift against oldSize.
            icImagingControl1.myFullScreenZoom = icImagingControl1.LiveDisplayZoomFactor;

            icImagingControl1.oldSize = new System.Drawing.Size(icImagingControl1.Size.Width, icImagingControl1.Size.Height);

            // The last zoom entry is selected and the context-menu label set to best fit.
            cbxzoom.SelectedIndex = cbxzoom.Items.Count - 1;
            icImagingControl1.TopLayer.tsmiZoomCtx.Text = "Zoom: Best-Fit";
            // The three floating controls may move only within 4 px of the display edge; a display
            // 1926 wide gives an x range of 4 to 1922.
            MeasureDisplay.topControlFS.setLimits(4, MeasureDisplay.Width - 4, 4, MeasureDisplay.Height - 4);
            MeasureDisplay.btnControlFS.setLimits(4, MeasureDisplay.Width - 4, 4, MeasureDisplay.Height - 4);
            MeasureDisplay.btmControlFS.setLimits(4, MeasureDisplay.Width - 4, 4, MeasureDisplay.Height - 4);

            // Layout of the top control is suspended while all button sizes change, so it lays out
            // once afterwards.
            MeasureDisplay.topControlFS.SuspendLayout();

            MeasureDisplay.topControlFS.resizeMyButtons(btnSize);
            MeasureDisplay.btmControlFS.resizeMyButtons(btnSize);
            MeasureDisplay.btnControlFS.resizeMyButtons(btnSize);
            MeasureDisplay.setButtonSize(btnSize);
            MeasureDisplay.topControlFS.ResumeLayout();

            //Fullscreen ist bereits drin
            if (this.Size.Width == formerFSsize.Width && this.Height == formerFSsize.Height)
            {
                MeasureDisplay.topControlFS.Location = new Point(topCLoc.X, topCLoc.Y);
                MeasureDisplay.btmControlFS.Location = new Point(BottomCLoc.X, BottomCLoc.Y);
                MeasureDisplay.btnControlFS.Location = new Point(LeftCLoc.X, LeftCLoc.Y);
                MeasureDisplay.topControlFS.adjustElements(Elements_Set: false);
                MeasureDisplay.btmControlFS.adjustElements(false);
                MeasureDisplay.topControlFS.Size = new Size(20, 30);
                MeasureDisplay.btnControlFS.checkVisibility(false);
            }
            else
            {
                MeasureDisplay.topControlFS.adjustElements(true);
                MeasureDisplay.btmControlFS.adjustElements(true);

                MeasureDisplay.topControlFS.Size = new Size(20, 30);
                MeasureDisplay.btnControlFS.checkVisibility(true);
            }

            formerFSsize = new Size(this.Size.Width, this.Size.Height);

            // Each floating control appears only if its visibility flag is set and stack mode is
            // off; top and bottom also stay hidden while the frame button is shown.
            if ((topControlVisible == true) && (MeasureDisplay.btn_Frame.Visible == false) && isInStackMode == false)
                MeasureDisplay.topControlFS.Visible = true;

            if ((leftControlVisible == true) && (isInStackMode == false)) MeasureDisplay.btnControlFS.Visible = true;

            if ((bottomControlVisible == true) && (MeasureDisplay.btn_Frame.Visible == false) && isInStackMode == false)
                MeasureDisplay.btmControlFS.Visible = true;

            if (cameraButtonVisible == true) MeasureDisplay.btn_Camera.Visible = true;

            // The video button is left hidden during a freeze frame.
            if ((videoButtonVisible == true) && (icImagingControl1.FreezeFrameActive == false) && isInStackMode == false)
                MeasureDisplay.btn_Video.Visible = true;

            MeasureDisplay.setButtonSize(btnSize);


            // Stack mode or a stacked image shows the stack button, and stack mode also forces the
            // camera button on.
            if (isInStackMode == true || MeasureDisplay.imageIsStacked == true)
                MeasureDisplay.btn_Stack.Visible = true;

            if (isInStackMode == true) MeasureDisplay.btn_Camera.Visible = true;

            if (icImagingControl1.FreezeFrameActive == true)
            {
                icImagingControl1.TopLayer.tsmiStackKont.Visible = false;
            }

            //im Standardmodus gibts nun ein KontextMenu wegen der Displaykoordinateneinblendung
            if (icImagingControl1.TopLayer.ContextMenuStrip == null)
            {
                icImagingControl1.TopLayer.ContextMenuStrip = icImagingControl1.TopLayer.ctxtFormTransparent;
            }
        }

        // Auswirkung auf GUI-Elemente zurück
        internal void endFullScreen(object sender, KeyEventArgs e)
        {
            // Key-ups are ignored during recording and while an annotation is open.
            if (this.Aufnahme == false)
            {
                if (MeasureDisplay.annotation == null)
                {
                    // The key-up of the F1 press that started fullscreen arrives after atFSstart
                    // was set and is only used to clear the flag; any other key-up also clears it.
                    if (e.KeyCode == Keys.F1 && atFSstart == true)
                    {
                        //hier, wenn F1 zum Start-FS-Zeitpunkt gedrückt wird = nur aktuell ausgelöst wegen des Keyups
                        atFSstart = false;
                    }
                    else
                    {
                        atFSstart = false;
                        // A later F1 key-up leaves fullscreen unless onlyElement is set, and the
                        // floating buttons are then hidden.
                        if (e.KeyCode == Keys.F1 && !onlyElement)
                        {
                            // hide all
                            restoreSituationBeforeFullscreen();
                            MeasureDisplay.btn_Camera.Visible = false;
                            MeasureDisplay.btn_Video.Visible = false;
                            MeasureDisplay.btnControlFS.Visible = false;
                            MeasureDisplay.topControlFS.Visible = false;
                            MeasureDisplay.btmControlFS.Visible = false;
                        }
                    }
                }
            }
        }

        // Fullscreen - Zoomfunktionen
        internal void fullscreenZoom(object sender, KeyEventArgs e)
        {
            if (this.Aufnahme == false)
            {
                if (MeasureDisplay != null)
                {
                    if (MeasureDisplay.annotation == null)
                    {
                        // Return and Delete do nothing and are not marked handled. Add and Oemplus
                        // share one zoom-in logic, and Subtract and OemMinus share one zoom-out
                        // logic.
                        switch (e.KeyCode)
                        {
                            case Keys.Return:
                                break;

                            case Keys.Delete:
                                break;

                            case Keys.Add:
                                // Kalibrieren
                                if (MeasureDisplay.isAtCalibration == true)
                                {
                                    break;
                                }
                                else
                                {
                                    // Zoom
                                    if (icImagingControl1.ImageWidth > MeasureDisplay.mainPanel.Width || icImagingControl1.ImageHeight > MeasureDisplay.mainPanel.Height)
                                    {
                                        System.Drawing.Point z = icImagingControl1.PointToClient(Cursor.Position);

                                        if (icImagingControl1.ClientRectangle.Contains(z))
                                        {
                                            System.Drawing.Point pt = icImagingControl1.PointToClient(Control.MousePosition);
                                            icImagingControl1.TopLayer.manageMouseWheel_orZoom100(true, pt.X, pt.Y, true);
                                        }
                                        else
                                        {
                                            cbxzoom.SelectedIndex = 8;
                                        }
                                    }
                                    else
                                    {
                                        cbxzoom.SelectedIndex = 8;
                                    }
                                    // Zoom-in keys are marked handled; the zoom-out keys below are
                                    // not.
                                    e.Handled = true;
                                    break;
                                }


                            case Keys.OemMinus:
                                // Outside calibration, zoom-out selects the last zoom entry, the
                                // same one activateFullSize uses.
                                if (MeasureDisplay.isAtCalibration == false)
                                {
                                    cbxzoom.SelectedIndex = cbxzoom.Items.Count - 1;
                                }
                                break;

                            case Keys.Subtract:
                                if (MeasureDisplay.isAtCalibration == false)
                                {
                                    cbxzoom.SelectedIndex = cbxzoom.Items.Count - 1;
                                }
                                break;

                            case Keys.Oemplus:
                                // Kalibrieren
                                if (MeasureDisplay.isAtCalibration == true)
                                {
                                    break;
                                }
                                else
                                {
                                    // Zoom
                                    if (icImagingControl1.ImageWidth > MeasureDisplay.mainPanel.Width || icImagingControl1.ImageHeight > MeasureDisplay.mainPanel.Height)
                                    {
                                        System.Drawing.Point z = icImagingControl1.PointToClient(Cursor.Position);

                                        if (icImagingControl1.ClientRectangle.Contains(z))
                                        {
                                            System.Drawing.Point pt = icImagingControl1.PointToClient(Control.MousePosition);
                                            icImagingControl1.TopLayer.manageMouseWheel_orZoom100(true, pt.X, pt.Y, true);
                                        }
                                        else
                                        {
                                            // Same handling as the Add key above.
                                            cbxzoom.SelectedIndex = 8;
                                        }
                                    }
                                    else
                                    {
                                        cbxzoom.SelectedIndex = 8;
                                    }
                                    e.Handled = true;
                                    break;
                                }
                        }
                    }
                }
            }
        }

        // für fullscreenZoom
        internal void activateZoom()
        {
            // Nothing happens at zoom factor 1. Otherwise an active anti-aliasing is switched off
            // and remembered in lbwa so deactivateZoom can switch it back on.
            if (icImagingControl1.LiveDisplayZoomFactor != 1)
            {
                if (cbx_Antialiasing.Checked == true)
                {
                    icImagingControl1.TopLayer.lbwa = true;
                    cbx_Antialiasing.Checked = false;
                }

                icImagingControl1.myFullScreenZoom = icImagingControl1.LiveDisplayZoomFactor;

                int MausX;
                int MausY;
                int fl;
                int ft;

                fl = icImagingControl1.Location.X;
                ft = icImagingControl1.Location.Y;
                // MausX and MausY are the cursor offset from the control's location, and rel_X and
                // rel_Y are the fraction across it; a control at x=100 and 2000 wide with the
                // cursor at 1100 gives MausX 1000 and rel_X 0.5.
                MausX = System.Windows.Forms.Cursor.Position.X - fl;
                MausY = System.Windows.Forms.Cursor.Position.Y - ft;

                rel_X = MausX / (double)icImagingControl1.Width;
                rel_Y = MausY / (double)icImagingControl1.Height;

                // The display's size handlers are removed around the manual resize and reinserted
                // at the end, so this size change runs without them.
                MeasureDisplay.removeSizeHandlers();

                // The control grows by the inverse of the zoom factor and the factor becomes 1;
                // zoom 0.5 gives rz 2, so 1000x750 becomes 2000x1500.
                float rz = (float)(1f / icImagingControl1.LiveDisplayZoomFactor);
                icImagingControl1.LiveDisplayZoomFactor = 1f;
                icImagingControl1.Size = new System.Drawing.Size((int)(icImagingControl1.Size.Width * (double)rz), (int)(icImagingControl1.Size.Height * (double)rz));

                // The shift is the growth against oldSize times the cursor fraction; with oldSize
                // width 1000, new width 2000 and rel_X 0.5, delta_X is 500 and the control moves
                // 500 px left. lcpt is taken from the moved location minus the same delta once
                // more.
                delta_X = (int)System.Math.Round((icImagingControl1.Size.Width - icImagingControl1.oldSize.Width) * rel_X);
                delta_Y = (int)System.Math.Round((icImagingControl1.Size.Height - icImagingControl1.oldSize.Height) * rel_Y);

                icImagingControl1.Location = new System.Drawing.Point((icImagingControl1.Location.X) - delta_X, icImagingControl1.Location.Y - delta_Y);

                this.lcpt = new System.Drawing.Point(icImagingControl1.Location.X - delta_X, icImagingControl1.Location.Y - delta_Y);
                MeasureDisplay.Zoom = icImagingControl1.LiveDisplayZoomFactor;

                icImagingControl1.TopLayer.fsZoomMode = true;
                cbxzoom.SelectedIndex = cbxzoom.Items.Count - 1;
                MeasureDisplay.insertSizeHandlers();
            }
        }

        internal void deactivateZoom()
        {
            // Undoes activateZoom unless the zoom already matches the fullscreen zoom or a
            // fullscreen drag is in progress: zoom and size return to the stored values, and
            // anti-aliasing is re-checked if lbwa shows activateZoom turned it off.
            if (icImagingControl1.LiveDisplayZoomFactor != icImagingControl1.myFullScreenZoom && !icImagingControl1.TopLayer.fsDragMode)
            {
                icImagingControl1.LiveDisplayZoomFactor = icImagingControl1.myFullScreenZoom;
                MeasureDisplay.Zoom = icImagingControl1.LiveDisplayZoomFactor;
                icImagingControl1.Size = icImagingControl1.oldSize;

                if (icImagingControl1.TopLayer.lbwa == true)
                {
                    cbx_Antialiasing.Checked = true;
                    icImagingControl1.TopLayer.lbwa = false;
                }
                // FS-Zoomerei ist aus
                icImagingControl1.TopLayer.fsZoomMode = false;
                icImagingControl1.TopLayer.tsmiZoomCtx.Text = "Zoom: Best-Fit";
            }
        }

        /// <summary>
        /// Panels and buttons are hidden while the anti-alias blocker starts and shown again
        /// afterwards; restoreElements then rebuilds the normal window, and the fullscreen-only
        /// menu items and floating controls are hidden.
        /// </summary>
        internal void restoreSituationBeforeFullscreen()
        {
            MeasureDisplay.makeAllPanelsAndButtonsInvisible(true);

            if (cbx_Antialiasing.Checked == true)
            {
                blockAntiAlias(true);
            }
            MeasureDisplay.makeAllPanelsAndButtonsInvisible(false);
            restoreElements();
            icImagingControl1.TopLayer.tsmiMaximierenKont.Checked = false;
            icImagingControl1.TopLayer.tsmiStackKont.Visible = false;
            icImagingControl1.TopLayer.tsmiSnippetKont.Visible = false;
            icImagingControl1.TopLayer.startFullsreen = false;
            MeasureDisplay.btn_Frame.Visible = false;
            MeasureDisplay.btn_Video.Visible = false;
            MeasureDisplay.btn_Stack.Visible = false;
            MeasureDisplay.btnControlFS.Visible = false;
            MeasureDisplay.topControlFS.Visible = false;
            MeasureDisplay.btmControlFS.Visible = false;

            // Anti-aliasing that activateZoom switched off is switched back on when fullscreen
            // ends.
            if (icImagingControl1.TopLayer.lbwa == true)
            {
                cbx_Antialiasing.Checked = true;
                icImagingControl1.TopLayer.lbwa = false;
            }
        }
        // -----------------------------------------------
        // Methoden für den Anti-Artefaktänderungs-Takt
        // Vollbild ein/aus, Kreuzhaare ein/aus
        // -----------------------------------------------

        private void saveElements()
        {
            // Records each open element as a flag. The toolbar also counts as open on a first
            // start in full size, so leaving that fullscreen shows the toolbar.
            elements = openElements.none;
            if (MeasureDisplay.topPanel.Visible == true)
                elements |= openElements.ruler;
            if (statusStrip.Visible == true)
                elements |= openElements.status;
            if (SpContainer.Panel1Collapsed == false)
                elements |= openElements.workArea;
            if (tsMain.Visible == true || MeasureDisplay.firstStartWithFullsize)
                elements |= openElements.tools;
        }

        private void restoreElements()
        {
            // The imaging control stays hidden while the window goes back to Maximized and
            // Sizable, and it is shown again only at the end of this method.
            MeasureDisplay.mainPanel.BackColor = Color.FromArgb(132, 132, 132);
            icImagingControl1.Visible = false;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            SpContainer.Visible = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.TopMost = false;
            // Removing works because a new delegate for the same method on the same form compares
            // equal to the one added in activateFullSize.
            this.KeyUp -= new KeyEventHandler(endFullScreen);
            MeasureDisplay.fullscreenJustEnded = true;
            MeasureDisplay.tsmiVollbild.Enabled = true;
            MeasureDisplay.FullScreen = false;
            icImagingControl1.TopLayer.tsmiButtonsize.Visible = false;
            icImagingControl1.TopLayer.fsZoomMode = false;

            // Menü und Liste
            MainMenuStrip.Visible = true;

            // Symbolleiste
            if ((elements & openElements.tools) == openElements.tools)
                tsMain.Visible = true;

            // Statusleiste
            if ((elements & openElements.status) == openElements.status)
                statusStrip.Visible = true;

            // aktuelles Kind
            if ((elements & openElements.workArea) == openElements.workArea)
                SpContainer.Panel1Collapsed = false;

            // Zoomfaktor
            if (wasModeBestFit == false) MeasureDisplay.modeBestFit = false;

            SpContainer.Visible = true;

            // A fullscreen that was a start option is reported only once: the option is cleared
            // and zoom index 17 is selected.
            if (MeasureDisplay.fullSizeWasStartOption == true)
            {
                MeasureDisplay.fullSizeWasStartOption = false;
                cbxzoom.SelectedIndex = 17;
            }

            // Messbuttons
            if ((elements & openElements.ruler) == openElements.ruler)
            {
                //Bremse wegen Anzeigebug


                System.Windows.Forms.Timer RulerBremse = new System.Windows.Forms.Timer();
                // The tick shows both ruler panels, shows the imaging control when makeICVisible
                // allows, and then disables the timer, so it acts only once, 25 ms after
                // restoring.
                RulerBremse.Interval = 25;
                RulerBremse.Tick += delegate {
                    MeasureDisplay.leftPanel.Visible = true;
                    MeasureDisplay.topPanel.Visible = true;

                    if (icImagingControl1.makeICVisible == true)
                    {
                        icImagingControl1.Visible = true;
                    }
                    RulerBremse.Enabled = false;
                    RulerBremse = null;
                };
                RulerBremse.Enabled = true;
            }
            else
            {
                // Without rulers the imaging control is shown at once, whatever makeICVisible
                // says.
                icImagingControl1.Visible = true;
            }


            // übergeben des normalen Zoomes
            if (wasModeBestFit == false)
            {
                // Only a zoom that was not best fit is re-applied from the combobox; the display
                // then takes over the control's current zoom factor.
                manageChangedZoomIndex();
            }
            MeasureDisplay.Zoom = icImagingControl1.LiveDisplayZoomFactor;
        }

        private void SpContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }

        // Manage Anti-Aliasing
        private void cBx_Antialias_CheckedChanged(object sender, EventArgs e)
        {
            manageAntiAliasing();
        }

        /// <summary>
        /// Live video is stopped before switching unless the call comes from boost managing, and
        /// then restarted if doStart is set; the top layer is re-initialised in every case, and all
        /// exceptions are swallowed.
        /// </summary>
        internal void manageAntiAliasing()
        {
            try
            {
                if (icImagingControl1.LiveVideoRunning == true)
                {
                    if (comesFromBoostManaging == false)
                    {
                        icImagingControl1.ICLiveStop();
                    }
                }

                if (cbx_Antialiasing.Checked == true)
                {
                    // Anti-aliased display: pixel info is turned off through managePixelInfo when
                    // active and its button disabled, the live display is replaced by the LiveBild
                    // image, and frames reach myImageAvailable through the ImageAvailable event.
                    if (pixelInfoActive)
                    {
                        managePixelInfo();
                    }
                    tsbtnPixelinfo.Enabled = false;
                    icImagingControl1.toggleDisplay(true);
                    icImagingControl1.LiveBild.Visible = true;
                    icImagingControl1.LiveDisplay = false;
                    icImagingControl1.ImageAvailable += icImagingControl1.myImageAvailable;
                    if (MeasureDisplay != null)
                    {
                        MeasureDisplay.tsmiAntiAlias.Checked = true;
                        icImagingControl1.TopLayer.tsmiAntialiasKont.Checked = true;
                    }
                }
                else
                {
                    // Plain display: the event subscription is removed, the LiveBild image
                    // cleared, and pixel info can be used again.
                    icImagingControl1.toggleDisplay(false);
                    icImagingControl1.ImageAvailable -= icImagingControl1.myImageAvailable;

                    if (MeasureDisplay != null)
                    {
                        MeasureDisplay.tsmiAntiAlias.Checked = false;
                        icImagingControl1.TopLayer.tsmiAntialiasKont.Checked = false;
                    }
                    icImagingControl1.LiveBild.Image = null;
                    tsbtnPixelinfo.Enabled = true;
                }

                if (icImagingControl1.doStart && comesFromBoostManaging == false)
                {
                    icImagingControl1.ICLiveStart(true);
                }

                icImagingControl1.initTopLayer();
            }
            catch
            {
            }
        }

        internal void blockAntiAlias(bool StartStop)
        {
            // Acts only when anti-aliasing is not forced or the zoom is at most 1, and only while
            // the blocker timer is not already running, so repeated calls during one blocking
            // period do nothing.
            if (forceAntialias == false || icImagingControl1.LiveDisplayZoomFactor <= 1)
            {
                if (EndAntiAliasBlocker.Enabled == false)
                {
                    // makeICVisible is cleared for the blocking period; endAntialiasBlocking sets
                    // it again.
                    icImagingControl1.makeICVisible = false;

                    // Only with StartStop true is live video stopped before the display switch and
                    // restarted afterwards when doStart is set.
                    if (StartStop == true)
                    {
                        if (icImagingControl1.LiveVideoRunning == true)
                            icImagingControl1.ICLiveStop();
                    }

                    icImagingControl1.toggleDisplay(false);
                    icImagingControl1.ImageAvailable += icImagingControl1.myImageAvailable;

                    if (StartStop == true)
                    {
                        if (icImagingControl1.doStart == true)
                        {
                            icImagingControl1.ICLiveStart(true);
                        }
                    }

                    // Starting the blocker timer ends the blocking period later through
                    // endAntialiasBlocking, which reverses the switch made here.
                    icImagingControl1.initTopLayer();
                    //Antialias-Blocker nach xx msec beenden

                    EndAntiAliasBlocker.Enabled = true;
                }
            }
        }

        private void endAntialiasBlocking(object sender, System.EventArgs e)
        {
            // Reverses blockAntiAlias: display toggled back, the frame handler removed and the
            // control made visible again, with live video stopped and restarted around it. The
            // timer is disabled even when the control is null, so each blocking period ends once.
            if (!(icImagingControl1 is null))
            {
                if (icImagingControl1.LiveVideoRunning == true)
                    icImagingControl1.ICLiveStop();

                icImagingControl1.toggleDisplay(true);
                icImagingControl1.ImageAvailable -= icImagingControl1.myImageAvailable;

                icImagingControl1.makeICVisible = true;

                if (icImagingControl1.doStart == true)
                {
                    icImagingControl1.ICLiveStart(true);
                }

                icImagingControl1.initTopLayer();
            }
            EndAntiAliasBlocker.Enabled = false;
        }

        // Frameratencomboboxänderungsevent
        private void comboBoxFramerate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // manageFrameRate stops live video and sets the rate; the fullscreen top control's
            // combobox mirrors the index once it is initialised, and live video restarts when
            // doStart is set.
            manageFrameRate();
            if (MeasureDisplay.topControlFS.isInit == true)
            {
                MeasureDisplay.topControlFS.cbx_Bps.SelectedIndex = cbxFramerate.SelectedIndex;
            }
            if (icImagingControl1.doStart == true)
            {
                icImagingControl1.ICLiveStart(true);
                icImagingControl1.initTopLayer();
            }
        }

        internal void manageFrameRate()
        {
            // Index -1, no selection, leaves the device rate unchanged.
            if (cbxFramerate.SelectedIndex != -1)
            {
                if (icImagingControl1.LiveVideoRunning)
                {
                    icImagingControl1.ICLiveStop();
                }

                if (icImagingControl1.deviceKategorie == "starvis12" || icImagingControl1.deviceKategorie == "starvis" || icImagingControl1.deviceKategorie == "pregius" || icImagingControl1.deviceKategorie == "pregius_3" || icImagingControl1.deviceKategorie == "exmor")
                {
                    // The combobox entries map onto the last entries of DeviceFrameRates in the
                    // same order: with 8 rates and 5 entries, index 0 gives frIndx 5 and array
                    // index 3. The other branch uses the same mapping.
                    int frIndx = cbxFramerate.Items.Count - cbxFramerate.SelectedIndex;
                    icImagingControl1.DeviceFrameRate = icImagingControl1.DeviceFrameRates[icImagingControl1.DeviceFrameRates.Length - frIndx];

                    if (icImagingControl1.deviceKategorie == "exmor")
                    {
                        if (cbxFormat.SelectedItem != null)
                        {
                            // For one camera name in the binning 1920x1080 format, the first entry
                            // overrides the array rate with 60.
                            if (icImagingControl1.CamName == "MikroLive MultiFormat" && cbxFormat.SelectedItem.ToString() == "1920x1080 - 16:9 - Binning" && cbxFramerate.SelectedIndex == 0)
                                icImagingControl1.DeviceFrameRate = 60f;
                        }

                        CF.idxFrameRate = cbxFramerate.SelectedIndex;
                    }
                }
                else
                {
                    int frIndx = cbxFramerate.Items.Count - cbxFramerate.SelectedIndex;
                    icImagingControl1.DeviceFrameRate = icImagingControl1.DeviceFrameRates[icImagingControl1.DeviceFrameRates.Length - frIndx];
                }
                // The selected index is stored for every device category, not only the starvis
                // ones.
                starvisFRIdx = cbxFramerate.SelectedIndex;
            }
        }

        // Setzen der Markergröße
        private void tBr_Mark_Size_Scroll(object sender, System.EventArgs e)
        {
            MeasureDisplay.setCheckedValue(-1);
        }

        // Hier werden alle Tastereingaben ausgeschaltet.
        internal void killAllKeys(object sender, KeyEventArgs e)
        {
            // Marks every key as handled so no other handler receives it.
            e.Handled = true;
        }

        // Innengruppen auf/zuklappen
        internal void btnExpand_Click(object sender, EventArgs e)
        {
            btnExpand1.switchBox();
        }

        // Innengruppen auf/zuklappen
        internal void btnExpand2_Click(object sender, EventArgs e)
        {
            btnExpand2.switchBox();
        }

        internal void btnExpand3_Click(object sender, EventArgs e)
        {
            btnExpand3.switchBox();
        }

        internal void btnExpand4_Click(object sender, EventArgs e)
        {
            btnExpand4.switchBox();
        }

        internal void Cbx_Auto_WhiteBalance_CheckedChanged(object sender, EventArgs e)
        {
            // Automatic white balance switches the device setting on and locks the three manual
            // sliders; switching it off unlocks them.
            if (cbxAuto_white_balance.Checked == true)
            {
                icImagingControl1.DeviceWhiteBalanceAutomationSwitch.Switch = true;
                tbrWb_blau.Enabled = false;
                tbrWb_gruen.Enabled = false;
                TbrWb_rot.Enabled = false;
            }
            else
            {
                icImagingControl1.DeviceWhiteBalanceAutomationSwitch.Switch = false;
                tbrWb_blau.Enabled = true;
                tbrWb_gruen.Enabled = true;
                TbrWb_rot.Enabled = true;
            }
        }

        internal void Tbr_Belichtung_Scroll(object sender, EventArgs e)
        {
            // The slider maps to 2.036^(value/5): value 10 gives about 4.145 and value -20 about
            // 0.058. Below the numeric minimum the minimum is used, and anything above 29 becomes
            // 30.
            decimal v = (decimal)System.Math.Pow(2.036d, (tbrBelichtung.Value / 5.0d));

            if (v < nudBelichtung.Minimum)
            {
                nudBelichtung.Value = nudBelichtung.Minimum;
            }
            else if (v > 29)
            {
                nudBelichtung.Value = 30;
            }
            else
            {
                nudBelichtung.Value = v;
            }
        }

        internal void NumUD_Belichtung_ValueChanged(object sender, EventArgs e)
        {
            int x = (int)(System.Math.Log10((double)nudBelichtung.Value * 10000) * 20);

            int y;

            // Up to 0.01 the step is 0.0001, but reaching exactly 0.01 from below switches it to
            // 0.001, so the next step up moves in the coarser step of the range above. No rounding
            // is applied in this range.
            if (nudBelichtung.Value <= 0.01M)
            {
                nudBelichtung.DecimalPlaces = 4;
                if (nudBelichtung.LastValue <= nudBelichtung.Value && nudBelichtung.Value == new decimal(1, 0, 0, false, 2))
                {
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 3);
                }
                else
                {
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 4);
                }
            }
            else if (nudBelichtung.Value <= 0.1M)
            {
                nudBelichtung.DecimalPlaces = 4;
                if (nudBelichtung.LastValue <= nudBelichtung.Value && nudBelichtung.Value == new decimal(1, 0, 0, false, 1))
                {
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 2);
                }
                else
                {
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 3);
                }
                // From 0.01 to 0.1 the value is rounded to three decimals. Setting Value here
                // raises ValueChanged again, but the rounded value no longer changes on that
                // second pass.
                decimal v = System.Math.Round(nudBelichtung.Value * 1000M);
                nudBelichtung.Value = v / 1000M;
            }
            else if (nudBelichtung.Value <= 1M)
            {
                // Up to 1 the step is 0.01, or 0.1 once exactly 1 is reached from below, and the
                // value is rounded to two decimals.
                nudBelichtung.DecimalPlaces = 4;
                if (nudBelichtung.LastValue < nudBelichtung.Value && nudBelichtung.Value == decimal.One)
                {
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 1);
                }
                else
                {
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 2);
                }
                decimal v = System.Math.Round(nudBelichtung.Value * 100);
                nudBelichtung.Value = v / 100;
            }
            else
            {
                if (nudBelichtung.Value < (decimal)10)
                {
                    nudBelichtung.DecimalPlaces = 4;
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 1);
                }
                else
                {
                    nudBelichtung.DecimalPlaces = 3;
                    nudBelichtung.Increment = new decimal(1, 0, 0, false, 1);
                }
                // Above 1 the step is 0.1 and the value is rounded to one decimal: 3.47 becomes
                // 34.7, rounds to 35, giving 3.5.
                decimal v = System.Math.Round(nudBelichtung.Value * 10);
                nudBelichtung.Value = v / 10;
            }
            // LastValue is stored after rounding, so the next change compares against the rounded
            // value to pick its step.
            nudBelichtung.LastValue = nudBelichtung.Value;

            // nach dem ersten Setzen erfolgt die Übergabe im Setter

            if (cbxBelichtungsautomatik.Checked == false)
            {
                // The device exposure is written only while automatic exposure is off.
                icImagingControl1.DeviceAbsoluteExposureValue.Value = (double)nudBelichtung.Value;
            }

            // tbrBelicht für Achtel einsetzen
            y = (int)(System.Math.Log((double)nudBelichtung.Value, 2.036D) * 5.0D);
            try
            {
                tbrBelichtung.Value = y;
            }
            catch
            {
                // The trackbar throws for values outside its range, and the catch then clamps to
                // Minimum or Maximum.
                if (y < tbrBelichtung.Minimum)
                {
                    tbrBelichtung.Value = tbrBelichtung.Minimum;
                }
                else
                {
                    tbrBelichtung.Value = tbrBelichtung.Maximum;
                }
            }
        }

        internal void Tbr_Belichtungsauto_Scroll(object sender, System.EventArgs e)
        {
            // The auto-exposure slider value is copied unchanged to its numeric field.
            nudBelichtungsautomatik.Value = tbrBelichtungsauto.Value;
        }
    }
}
