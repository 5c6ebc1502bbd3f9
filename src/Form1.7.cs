using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace menu
{
public partial class Form1 : Form
    {
        #region "Konfiguration, Ansicht, Hilfe"

        /// <summary>Der deutsche oder englische Text, nach der Sprache der Oberflaeche.</summary>
        internal static string textDeEn(string de, string en)
        {
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de" ? de : en;
        }

        /// <summary>
        /// Unter Mono setzt ein modaler Dialog Enabled des Hauptfensters (Windows sperrt nur das
        /// Fenster); die EnabledChanged-Handler der Kinder sollen das wie unter Windows nicht sehen.
        /// Der Code des Programms selbst setzt Enabled des Hauptfensters nie. Was waehrend des
        /// Dialogs grau gezeichnet wurde, wird danach neu gezeichnet.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            if (Enabled)
                invalidateAll(this);
        }

        private static void invalidateAll(Control c)
        {
            c.Invalidate();
            foreach (Control child in c.Controls)
                invalidateAll(child);
        }

        #region Standby
        /// <summary>
        /// Haelt System und Bildschirm wach (waehrend einer Bildfolge oder wenn die Voreinstellung
        /// es verlangt): ES_CONTINUOUS mit ES_SYSTEM_REQUIRED und ES_DISPLAY_REQUIRED bleibt in
        /// Kraft, bis EnableStandby es mit ES_CONTINUOUS allein wieder aufhebt.
        /// </summary>
        internal void SuppressStandby()
        {
            if (standbySupressed)
                return;
            SetThreadExecutionState(ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED);
            standbySupressed = true;
        }

        /// <summary>
        /// Erlaubt den Standby wieder: ES_CONTINUOUS allein ersetzt den von SuppressStandby
        /// gesetzten Zustand. Nur einmal je SuppressStandby.
        /// </summary>
        internal void EnableStandby()
        {
            if (!standbySupressed)
                return;
            SetThreadExecutionState(ES_CONTINUOUS);
            standbySupressed = false;
        }
        #endregion Standby

        /// <summary>
        /// Zeigt den freien Arbeitsspeicher in der Statuszeile (Takt: PerformanceChecker, von
        /// manageOpenCamForm gestartet).
        /// </summary>
        private void checkPerformance(object sender, EventArgs e)
        {
            availableRAM = computerInfo.AvailablePhysicalMemory;
            tspLabelRam.Text = (availableRAM / (1024UL * 1024UL)).ToString() + " MB";
        }

        #region Konfiguration
        /// <summary>
        /// Setzt die Einstellungen auf die Standardwerte (createStandards) zurueck und speichert
        /// sie. Mikroskope, Kameras, Kalibrierungen und die Sprache bleiben erhalten.
        /// </summary>
        internal void resetConfig()
        {
            if (MessageBox.Show(textDeEn("Alle Einstellungen werden auf die Standardwerte zurückgesetzt. Mikroskope, Kameras und Kalibrierungen bleiben erhalten. Fortfahren?",
                                  "All settings will be reset to their standard values. Microscopes, cameras and calibrations are kept. Continue?"),
                                Res1.M1000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            bool english = useEnglish;
            createStandards();
            useEnglish = english;
            closedboxes = minimizedGroupboxes.allexpanded;

            applyVoreinstellungen(false);
            saveConfiguration();
        }

        /// <summary>
        /// Uebernimmt die Werte von voreinstellungen in Fenster und Steuerelemente.
        /// </summary>
        private void applyVoreinstellungen(bool isNotFromRestoreStandardSettings)
        {
            forceAntialias = voreinstellungen.forceAlwaysAntialiasing;
            confirmSetup = voreinstellungen.ConfirmMicConfig;
            linealToolStripMenuItem.Checked = voreinstellungen.ShowRuler;
            if (voreinstellungen.deactivateStandby)
                SuppressStandby();
            else if (!Aufnahme)
                EnableStandby();
            transferPreferencedValues(false, isNotFromRestoreStandardSettings, false);
            if (MeasureDisplay != null)
                MeasureDisplay.Invalidate(true);
        }

        /// <summary>
        /// Laedt die Ausgangskonfiguration (cfgBasis): sie ersetzt die aktuelle, die als cfgBak
        /// gesichert wird. Wie beim Import endet das Programm danach und liest sie beim naechsten
        /// Start.
        /// </summary>
        private void tsmi_Ausgangskonfiguration_Click(object sender, EventArgs e)
        {
            if (!File.Exists(cfgBasis))
            {
                tsmi_Ausgangskonfiguration.Visible = false;
                return;
            }
            if (MessageBox.Show(textDeEn("Die aktuelle Konfiguration wird durch die Ausgangskonfiguration ersetzt. Das Programm wird danach beendet. Fortfahren?",
                                  "The current configuration will be replaced by the standard configuration. The program will close afterwards. Continue?"),
                                Res1.M1000, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;
            if (File.Exists(cfgpath))
            {
                if (File.Exists(cfgBak))
                    File.Delete(cfgBak);
                File.Copy(cfgpath, cfgBak);
            }
            File.Copy(cfgBasis, cfgpath, true);
            MessageBox.Show(textDeEn("Die Ausgangskonfiguration wurde geladen. Bitte starten Sie das Programm neu.",
                              "The standard configuration has been loaded. Please start the program again."),
                            Res1.M1000, MessageBoxButtons.OK);
            // Beim Schliessen nicht ueberschreiben: die kopierte Datei gilt.
            saveCFGFile = false;
            Close();
        }

        /// <summary>
        /// Dialog der Voreinstellungen; OK uebernimmt und speichert sie.
        /// </summary>
        private void tsmi_Einstellungen_Click(object sender, EventArgs e)
        {
            using (Einstellungen dlg = new Einstellungen(voreinstellungen))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    voreinstellungen = dlg.Werte;
                    applyVoreinstellungen(true);
                    saveConfiguration();
                }
            }
        }
        #endregion Konfiguration

        #region Ansicht
        private void statuszeileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statuszeileToolStripMenuItem.Checked = !statuszeileToolStripMenuItem.Checked;
            statusStrip.Visible = statuszeileToolStripMenuItem.Checked;
        }

        private void symbolleisteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            symbolleisteToolStripMenuItem.Checked = !symbolleisteToolStripMenuItem.Checked;
            // Die Symbolleiste gehoert zu einer geoeffneten Kamera (manageCamSel).
            if (MeasureDisplay != null || !symbolleisteToolStripMenuItem.Checked)
            {
                MainMenuStrip.Visible = false;
                tsMain.Visible = symbolleisteToolStripMenuItem.Checked;
                MainMenuStrip.Visible = true;
            }
        }

        /// <summary>
        /// Der Menueeintrag folgt der Symbolleiste, solange das Fenster sichtbar ist (im
        /// Vollbild wird sie nur voruebergehend ausgeblendet).
        /// </summary>
        private void tsMain_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible && WindowState != FormWindowState.Minimized && (MeasureDisplay == null || !MeasureDisplay.FullScreen))
                symbolleisteToolStripMenuItem.Checked = tsMain.Visible;
        }
        #endregion Ansicht

        #region Menue
        private void msHauptmenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Die Eintraege fuehren ihre eigenen Click-Handler aus.
        }

        private void tsmiBearbeiten_EnabledChanged(object sender, EventArgs e)
        {
            if (MeasureDisplay != null)
                MeasureDisplay.tsmiBearbeiten.Enabled = tsmiBearbeiten.Enabled;
        }

        private void tsmiAufnahmeoptionen_MouseEnter(object sender, EventArgs e)
        {
            // Waehrend einer Aufnahme bleiben die Videooptionen gesperrt.
            tsmiVideos.Enabled = !Aufnahme;
        }

        private void toolStripStatusLabel1_Click(object sender, EventArgs e)
        {
        }
        #endregion Menue

        #region Hilfe
        /// <summary>
        /// Oeffnet die Anleitung (Anleitung.pdf neben dem Programm) mit dem Betrachter des Desktops.
        /// </summary>
        private void anleitungZuMikroLivepdfToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string manual = Path.Combine(Application.StartupPath, "Anleitung.pdf");
            if (!File.Exists(manual))
            {
                MessageBox.Show(textDeEn("Die Anleitung wurde nicht gefunden: ", "The manual was not found: ") + manual, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // unter Unix startet Mono fuer ein Dokument keinen Betrachter: das macht xdg-open
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                    Process.Start(new ProcessStartInfo("xdg-open", "\"" + manual + "\"") { UseShellExecute = false });
                else
                    Process.Start(new ProcessStartInfo(manual) { UseShellExecute = true });
            }
            catch (Win32Exception ex)
            {
                // kein Programm fuer PDF-Dateien auf diesem Rechner
                MessageBox.Show(textDeEn("Die Anleitung kann nicht geöffnet werden: ", "The manual cannot be opened: ") + ex.Message, Res1.M1000, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void überToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("MikroLive\n" + textDeEn("Version ", "Version ") + Application.ProductVersion, textDeEn("Über MikroLive", "About MikroLive"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion Hilfe

        #endregion
    }

}
