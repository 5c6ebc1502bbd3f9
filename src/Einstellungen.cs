using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Dialog der Voreinstellungen (Bearbeiten - Einstellungen). Bearbeitet eine Kopie; nach OK
    /// steht sie in Werte.
    /// </summary>
    public class Einstellungen : Form
    {
        /// <summary>Die bearbeiteten Voreinstellungen.</summary>
        public Preferences Werte;

        private TabControl tabs;
        private TabPage tpAnsicht;
        private TabPage tpMessen;
        private TabPage tpZaehlen;
        private TabPage tpAllgemein;

        private CheckBox cbxShowRuler;
        private CheckBox cbxShowWorkBench;
        private CheckBox cbxVollbild;
        private CheckBox cbxSetBestFit;
        private CheckBox cbxShowDate;
        private CheckBox cbxShowTime;
        private CheckBox cbxIsFlipped;

        private RadioButton rbtnMikrometer;
        private RadioButton rbtnMillimeter;
        private NumericUpDown nudLineWidth;
        private Button btnLineColor;
        private Button btnFont;
        private Button btnFontColor;
        private CheckBox cbxUseFontBgColor;
        private Button btnFontBgColor;
        private CheckBox cbxShowOnlyActiveAnnotation;
        private CheckBox cbxUseAntialiasing;
        private CheckBox cbxForceAntialiasing;
        private CheckBox cbxSpecialCursor;

        private NumericUpDown nudMarkDiameter;
        private Button btnCountingFont;
        private CheckBox cbxShowOnlyActiveCounting;
        private CheckBox cbxNeueZaehlungBenennen;

        private CheckBox cbxDeactivateStandby;
        private CheckBox cbxConfirmMicConfig;

        private Button btnOK;
        private Button btnAbbrechen;

        public Einstellungen(Preferences prefs)
        {
            // The dialog works on a copy, and a null prefs starts from new Preferences().
            Werte = (prefs ?? new Preferences()).copyPreferences();
            InitializeComponent();
            showValues();
        }

        private void showValues()
        {
            cbxShowRuler.Checked = Werte.ShowRuler;
            cbxShowWorkBench.Checked = Werte.ShowWorkBench;
            cbxVollbild.Checked = Werte.Vollbild;
            cbxSetBestFit.Checked = Werte.SetBestFit;
            cbxShowDate.Checked = Werte.ShowDate;
            cbxShowTime.Checked = Werte.ShowTime;
            cbxIsFlipped.Checked = Werte.isFlipped;

            // If Units is neither µm nor mm, both buttons stay unchecked, and OK then stores µm.
            rbtnMikrometer.Checked = Werte.Units == Form1.unit_of_length.µm;
            rbtnMillimeter.Checked = Werte.Units == Form1.unit_of_length.mm;
            // NumericUpDown.Value throws outside Minimum..Maximum, so the stored width is clamped
            // to 1..7.
            nudLineWidth.Value = Math.Max(nudLineWidth.Minimum, Math.Min(nudLineWidth.Maximum, Werte.LineWidth));
            btnLineColor.BackColor = Werte.LineColor;
            btnFont.Text = fontText(Werte.UsedFont);
            btnFontColor.BackColor = Werte.FontColor;
            cbxUseFontBgColor.Checked = Werte.UseFontBgColor;
            btnFontBgColor.BackColor = Werte.FontBgColor;
            // The background colour can only be chosen while its checkbox is set.
            // cbxUseFontBgColor_CheckedChanged keeps this in step.
            btnFontBgColor.Enabled = Werte.UseFontBgColor;
            cbxShowOnlyActiveAnnotation.Checked = Werte.ShowOnlyActiveAnnotation;
            cbxUseAntialiasing.Checked = Werte.UseAntialiasing;
            cbxForceAntialiasing.Checked = Werte.forceAlwaysAntialiasing;
            cbxSpecialCursor.Checked = Werte.useSpecialCursor;

            // The diameter is clamped to 3..75 for the same reason.
            nudMarkDiameter.Value = Math.Max(nudMarkDiameter.Minimum, Math.Min(nudMarkDiameter.Maximum, Werte.MarkDiameter));
            btnCountingFont.Text = fontText(Werte.CountingFont);
            cbxShowOnlyActiveCounting.Checked = Werte.ShowOnlyActiveCounting;
            cbxNeueZaehlungBenennen.Checked = Werte.NeueZahlungBenennen;

            cbxDeactivateStandby.Checked = Werte.deactivateStandby;
            cbxConfirmMicConfig.Checked = Werte.ConfirmMicConfig;
        }

        private static string fontText(Font f)
        {
            // A null font shows "...". The size has at most one decimal, so 12 shows as "12 pt"
            // and 10.5 as "10.5 pt".
            return f == null ? "..." : f.Name + ", " + f.SizeInPoints.ToString("0.#") + " pt";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Werte.ShowRuler = cbxShowRuler.Checked;
            Werte.ShowWorkBench = cbxShowWorkBench.Checked;
            Werte.Vollbild = cbxVollbild.Checked;
            Werte.SetBestFit = cbxSetBestFit.Checked;
            Werte.ShowDate = cbxShowDate.Checked;
            Werte.ShowTime = cbxShowTime.Checked;
            Werte.isFlipped = cbxIsFlipped.Checked;

            // Every state except a checked mm button is stored as µm.
            Werte.Units = rbtnMillimeter.Checked ? Form1.unit_of_length.mm : Form1.unit_of_length.µm;
            Werte.LineWidth = (int)nudLineWidth.Value;
            Werte.LineColor = btnLineColor.BackColor;
            Werte.FontColor = btnFontColor.BackColor;
            Werte.UseFontBgColor = cbxUseFontBgColor.Checked;
            Werte.FontBgColor = btnFontBgColor.BackColor;
            Werte.ShowOnlyActiveAnnotation = cbxShowOnlyActiveAnnotation.Checked;
            Werte.UseAntialiasing = cbxUseAntialiasing.Checked;
            Werte.forceAlwaysAntialiasing = cbxForceAntialiasing.Checked;
            Werte.useSpecialCursor = cbxSpecialCursor.Checked;

            Werte.MarkDiameter = (int)nudMarkDiameter.Value;
            Werte.ShowOnlyActiveCounting = cbxShowOnlyActiveCounting.Checked;
            Werte.NeueZahlungBenennen = cbxNeueZaehlungBenennen.Checked;

            Werte.deactivateStandby = cbxDeactivateStandby.Checked;
            Werte.ConfirmMicConfig = cbxConfirmMicConfig.Checked;
            // btnOK has no DialogResult of its own. Setting it here closes the modal dialog only
            // after Werte is filled. Abbrechen closes with Cancel and writes nothing.
            DialogResult = DialogResult.OK;
        }

        private void colorButton_Click(object sender, EventArgs e)
        {
            // The chosen colour stays in the button's BackColor until btnOK_Click copies it into
            // Werte.
            Button b = (Button)sender;
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = b.BackColor;
                cd.FullOpen = true;
                if (cd.ShowDialog(this) == DialogResult.OK)
                    b.BackColor = cd.Color;
            }
        }

        private void btnFont_Click(object sender, EventArgs e)
        {
            // Both font buttons share this handler, and the sender decides which font is edited.
            bool counting = sender == btnCountingFont;
            using (FontDialog fd = new FontDialog())
            {
                fd.ShowEffects = false;
                // A font is written into Werte as soon as the font dialog returns OK, not only on
                // OK of this dialog.
                fd.Font = counting ? Werte.CountingFont : Werte.UsedFont;
                if (fd.ShowDialog(this) == DialogResult.OK)
                {
                    if (counting)
                        Werte.CountingFont = fd.Font;
                    else
                        Werte.UsedFont = fd.Font;
                    ((Button)sender).Text = fontText(fd.Font);
                }
            }
        }

        private void cbxUseFontBgColor_CheckedChanged(object sender, EventArgs e)
        {
            btnFontBgColor.Enabled = cbxUseFontBgColor.Checked;
        }

        // ---- Aufbau ----------------------------------------------------------------------

        private int row;

        private CheckBox check(TabPage page, string name, string text)
        {
            CheckBox c = new CheckBox();
            c.AutoSize = true;
            c.Name = name;
            c.Text = text;
            // Each line of a page is 26 px below the previous one, so row 2 gives y = 64. check
            // counts row up itself.
            c.Location = new Point(12, 12 + 26 * row++);
            page.Controls.Add(c);
            return c;
        }

        private void label(TabPage page, string text, Control right)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Text = text;
            // The label sits 3 px below the control on its right, so row 1 gives y = 41 for the
            // label and y = 38 for the control.
            l.Location = new Point(12, 15 + 26 * row);
            right.Location = new Point(200, 12 + 26 * row);
            row++;
            page.Controls.Add(l);
            page.Controls.Add(right);
        }

        private Button colorButton(string name)
        {
            Button b = new Button();
            b.Name = name;
            b.Size = new Size(60, 22);
            b.FlatStyle = FlatStyle.Flat;
            b.Click += new EventHandler(colorButton_Click);
            return b;
        }

        private Button fontButton(string name)
        {
            Button b = new Button();
            b.Name = name;
            b.Size = new Size(180, 22);
            b.Click += new EventHandler(btnFont_Click);
            return b;
        }

        private NumericUpDown number(string name, int min, int max)
        {
            NumericUpDown n = new NumericUpDown();
            n.Name = name;
            n.Minimum = min;
            n.Maximum = max;
            n.Size = new Size(60, 20);
            return n;
        }

        /// <summary>
        /// row must be set to 0 before each tab page. The unit pair and the background colour line
        /// place their controls by hand and must keep row in step with check and label.
        /// </summary>
        private void InitializeComponent()
        {
            tabs = new TabControl();
            tpAnsicht = new TabPage(Form1.textDeEn("Ansicht", "View"));
            tpMessen = new TabPage(Form1.textDeEn("Messen", "Measuring"));
            tpZaehlen = new TabPage(Form1.textDeEn("Zählen", "Counting"));
            tpAllgemein = new TabPage(Form1.textDeEn("Allgemein", "General"));
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();

            tabs.Location = new Point(8, 8);
            tabs.Size = new Size(424, 336);
            tabs.Name = "tabs";
            tabs.TabPages.AddRange(new TabPage[] { tpAnsicht, tpMessen, tpZaehlen, tpAllgemein });

            row = 0;
            cbxShowRuler = check(tpAnsicht, "cbxShowRuler", Form1.textDeEn("Lineal anzeigen", "Show ruler"));
            cbxShowWorkBench = check(tpAnsicht, "cbxShowWorkBench", Form1.textDeEn("Arbeitsbereich anzeigen", "Show work area"));
            cbxVollbild = check(tpAnsicht, "cbxVollbild", Form1.textDeEn("Mit Vollbild starten", "Start in full screen"));
            cbxSetBestFit = check(tpAnsicht, "cbxSetBestFit", Form1.textDeEn("Bild in Fenstergröße einpassen", "Fit the image to the window"));
            cbxShowDate = check(tpAnsicht, "cbxShowDate", Form1.textDeEn("Datum im Bild anzeigen", "Show the date in the image"));
            cbxShowTime = check(tpAnsicht, "cbxShowTime", Form1.textDeEn("Uhrzeit im Bild anzeigen", "Show the time in the image"));
            cbxIsFlipped = check(tpAnsicht, "cbxIsFlipped", Form1.textDeEn("Bild gespiegelt (ohne gespeichertes Mikroskop)", "Image flipped (without a stored microscope)"));

            row = 0;
            // feste Breite: mit AutoSize verdeckte unter Mono die erste RadioButton die zweite
            rbtnMikrometer = new RadioButton();
            rbtnMikrometer.Size = new Size(56, 20);
            rbtnMikrometer.Name = "rbtnMikrometer";
            rbtnMikrometer.Text = "µm";
            rbtnMillimeter = new RadioButton();
            rbtnMillimeter.Size = new Size(56, 20);
            rbtnMillimeter.Name = "rbtnMillimeter";
            rbtnMillimeter.Text = "mm";
            label(tpMessen, Form1.textDeEn("Einheit:", "Unit:"), rbtnMikrometer);
            rbtnMillimeter.Location = new Point(260, rbtnMikrometer.Location.Y);
            tpMessen.Controls.Add(rbtnMillimeter);
            nudLineWidth = number("nudLineWidth", 1, 7);
            label(tpMessen, Form1.textDeEn("Linienstärke:", "Line width:"), nudLineWidth);
            btnLineColor = colorButton("btnLineColor");
            label(tpMessen, Form1.textDeEn("Linienfarbe:", "Line colour:"), btnLineColor);
            btnFont = fontButton("btnFont");
            label(tpMessen, Form1.textDeEn("Schrift:", "Font:"), btnFont);
            btnFontColor = colorButton("btnFontColor");
            label(tpMessen, Form1.textDeEn("Schriftfarbe:", "Font colour:"), btnFontColor);
            cbxUseFontBgColor = new CheckBox();
            cbxUseFontBgColor.AutoSize = true;
            cbxUseFontBgColor.Name = "cbxUseFontBgColor";
            cbxUseFontBgColor.Text = Form1.textDeEn("Hintergrundfarbe:", "Background colour:");
            cbxUseFontBgColor.Location = new Point(12, 12 + 26 * row);
            cbxUseFontBgColor.CheckedChanged += new EventHandler(cbxUseFontBgColor_CheckedChanged);
            tpMessen.Controls.Add(cbxUseFontBgColor);
            btnFontBgColor = colorButton("btnFontBgColor");
            btnFontBgColor.Location = new Point(200, 12 + 26 * row++);
            tpMessen.Controls.Add(btnFontBgColor);
            cbxShowOnlyActiveAnnotation = check(tpMessen, "cbxShowOnlyActiveAnnotation", Form1.textDeEn("Nur aktive Messung einblenden", "Show the active measurement only"));
            cbxUseAntialiasing = check(tpMessen, "cbxUseAntialiasing", Form1.textDeEn("Kantenglättung", "Antialiasing"));
            cbxForceAntialiasing = check(tpMessen, "cbxForceAntialiasing", Form1.textDeEn("Kantenglättung beim Vergrößern immer einschalten", "Always use antialiasing when zooming in"));
            cbxSpecialCursor = check(tpMessen, "cbxSpecialCursor", Form1.textDeEn("Fadenkreuz als Mauszeiger beim Messen", "Cross-hair cursor when measuring"));

            row = 0;
            nudMarkDiameter = number("nudMarkDiameter", 3, 75);
            label(tpZaehlen, Form1.textDeEn("Durchmesser der Markierungen:", "Diameter of the marks:"), nudMarkDiameter);
            btnCountingFont = fontButton("btnCountingFont");
            label(tpZaehlen, Form1.textDeEn("Schrift:", "Font:"), btnCountingFont);
            cbxShowOnlyActiveCounting = check(tpZaehlen, "cbxShowOnlyActiveCounting", Form1.textDeEn("Nur aktive Zählung einblenden", "Show the active counting only"));
            cbxNeueZaehlungBenennen = check(tpZaehlen, "cbxNeueZaehlungBenennen", Form1.textDeEn("Neue Zählung benennen", "Name a new counting"));

            row = 0;
            cbxDeactivateStandby = check(tpAllgemein, "cbxDeactivateStandby", Form1.textDeEn("Standby verhindern, solange das Programm läuft", "Prevent standby while the program runs"));
            cbxConfirmMicConfig = check(tpAllgemein, "cbxConfirmMicConfig", Form1.textDeEn("Mikroskopkonfiguration bestätigen lassen", "Ask to confirm the microscope configuration"));

            btnOK.Location = new Point(276, 352);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 25);
            btnOK.Text = "OK";
            btnOK.Click += new EventHandler(btnOK_Click);

            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new Point(357, 352);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new Size(75, 25);
            btnAbbrechen.Text = Form1.textDeEn("Abbrechen", "Cancel");

            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(440, 389);
            Controls.Add(tabs);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "Einstellungen";
            Text = Form1.textDeEn("Einstellungen", "Settings");
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
