/*
 * Shows a read-only table of the measurements and countings of a Display window. The constructor
 * switches captions to English when Distance.isEnglish is set, keeps the display and fills the
 * table. fillTable rebuilds all rows from six lists of the display using its calibration and the
 * main window's unit; Refresh calls it again and Copy turns the rows into tab-separated text. On
 * closing, the form removes itself from the main window's data field.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using mli_files;

namespace menu
{
    /// <summary>
    /// Data view: a table of every measurement and counting of the display window with its kind
    /// and value in the current calibration and unit. "Aktualisieren" reads them again, "Kopieren"
    /// puts the table on the clipboard as tab-separated text.
    /// </summary>
    public partial class FormDatenansicht : Form
    {
        /// <summary>
        /// May be null; the table then stays empty and the calibration label is not set.
        /// </summary>
        private Display MDSP;

        public FormDatenansicht(Display dsp)
        {
            this.InitializeComponent();
            if (Distance.isEnglish)
            {
                this.Text = "Data view";
                this.colNr.HeaderText = "No.";
                this.colArt.HeaderText = "Kind";
                this.colWert.HeaderText = "Value";
                this.btnAktualisieren.Text = "Refresh";
                this.btnKopieren.Text = "Copy";
                this.btnClose.Text = "Close";
            }
            this.MDSP = dsp;
            this.fillTable();
        }

        /// <summary>
        /// Fills the table from the display window's lists.
        /// </summary>
        internal void fillTable()
        {
            this.dgvDaten.Rows.Clear();
            if (this.MDSP == null)
            {
                return;
            }
            // 0 means uncalibrated; the label below then says values are in pixels.
            double umPerPixel = this.MDSP.usedCalibration != null ? this.MDSP.usedCalibration.MicrometerPerPixel : 0;
            // Falls back to µm when the main window or its PMS is missing.
            Form1.unit_of_length unit = (this.MDSP.MainWnd != null && this.MDSP.MainWnd.PMS != null) ? this.MDSP.MainWnd.PMS.Units : Form1.unit_of_length.µm;
            // Numbering runs across all six lists, so two measures followed by one circle get 1, 2
            // and 3.
            int nr = 1;
            foreach (IEnumerable list in new IEnumerable[] { this.MDSP.allMeasures, this.MDSP.allTwoPointMeasures, this.MDSP.allAngleMeasures, this.MDSP.allAreaMeasures, this.MDSP.allCircles, this.MDSP.allCountings })
            {
                // A missing list is skipped instead of failing the whole table.
                if (list == null)
                {
                    continue;
                }
                foreach (object o in list)
                {
                    // Items that are not Distance objects are skipped and use up no number.
                    Distance d = o as Distance;
                    if (d == null)
                    {
                        continue;
                    }
                    string wert;
                    try
                    {
                        // If formatting throws, the row is still added with an empty value cell.
                        wert = d.valueText(umPerPixel, unit);
                    }
                    catch (Exception)
                    {
                        wert = "";
                    }
                    this.dgvDaten.Rows.Add(nr.ToString(), d.Kind, wert);
                    nr++;
                }
            }
            if (Distance.isEnglish)
            {
                // "0.#####" gives at most five decimals, for example 0.123456 becomes "0.12346".
                this.lblKalibrierung.Text = umPerPixel > 0 ? "Calibration: " + umPerPixel.ToString("0.#####") + " µm/pixel" : "Not calibrated: values in pixels";
            }
            else
            {
                this.lblKalibrierung.Text = umPerPixel > 0 ? "Kalibrierung: " + umPerPixel.ToString("0.#####") + " µm/Pixel" : "Nicht kalibriert: Werte in Pixeln";
            }
        }

        private void btnAktualisieren_Click(object sender, EventArgs e)
        {
            this.fillTable();
        }

        private void btnKopieren_Click(object sender, EventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // The header uses the current captions, so the copied text has the same language as
            // the table.
            sb.Append(this.colNr.HeaderText).Append('\t').Append(this.colArt.HeaderText).Append('\t').Append(this.colWert.HeaderText).Append("\r\n");
            foreach (DataGridViewRow r in this.dgvDaten.Rows)
            {
                if (r.IsNewRow)
                {
                    continue;
                }
                sb.Append(r.Cells[0].Value).Append('\t').Append(r.Cells[1].Value).Append('\t').Append(r.Cells[2].Value).Append("\r\n");
            }
            try
            {
                // A clipboard error is ignored; the copy then does nothing visible.
                Clipboard.SetText(sb.ToString());
            }
            catch (Exception)
            {
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormDatenansicht_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cleared only when the main window still refers to this form, so another data view
            // registered there is kept.
            if (this.MDSP != null && this.MDSP.MainWnd != null && this.MDSP.MainWnd.data == this)
            {
                this.MDSP.MainWnd.data = null;
            }
        }
    }
}
