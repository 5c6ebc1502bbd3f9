using System;
using System.Drawing;

namespace menu
{
    /// <summary>
    /// Voreinstellungen des Programms (Linien, Schriften, Einheiten, Ansicht). Wird mit der
    /// Konfiguration gespeichert; Form1 haelt die gespeicherten Werte (voreinstellungen) und die
    /// gerade benutzte Kopie (PMS).
    /// </summary>
    [Serializable]
    public class Preferences
    {
        // Messen und Beschriften
        public Color LineColor;
        public int LineWidth;
        public Font UsedFont;
        public Color FontColor;
        public Color FontBgColor;
        public bool UseFontBgColor;
        public Form1.unit_of_length Units;
        public bool ShowOnlyActiveAnnotation;
        public bool UseAntialiasing;
        public bool forceAlwaysAntialiasing;

        // Zaehlen
        public Font CountingFont;
        public int MarkDiameter;
        public bool ShowOnlyActiveCounting;
        public bool NeueZahlungBenennen;

        // Ansicht
        public bool ShowRuler;
        public bool ShowWorkBench;
        public bool SetBestFit;
        public bool Vollbild;
        public bool ShowDate;
        public bool ShowTime;
        public bool useSpecialCursor;
        public bool isFlipped;

        // Sonstiges
        public bool ConfirmMicConfig;
        public bool deactivateStandby;

        public Preferences()
        {
            LineColor = Color.Red;
            LineWidth = 2;
            UsedFont = new Font("Arial", 12f);
            FontColor = Color.Black;
            FontBgColor = Color.White;
            UseFontBgColor = true;
            Units = Form1.unit_of_length.µm;
            ShowOnlyActiveAnnotation = false;
            UseAntialiasing = false;
            forceAlwaysAntialiasing = false;
            CountingFont = new Font("Arial", 12f);
            MarkDiameter = 10;
            ShowOnlyActiveCounting = false;
            NeueZahlungBenennen = false;
            ShowRuler = true;
            ShowWorkBench = true;
            SetBestFit = false;
            Vollbild = false;
            ShowDate = false;
            ShowTime = false;
            useSpecialCursor = true;
            isFlipped = false;
            ConfirmMicConfig = true;
            deactivateStandby = false;
        }

        /// <summary>
        /// Eine unabhaengige Kopie: Aenderungen an der Kopie wirken nicht auf das Original.
        /// Fonts werden neu erzeugt, weil sie beim Schriftwechsel verworfen werden koennen.
        /// </summary>
        public Preferences copyPreferences()
        {
            Preferences p = (Preferences)MemberwiseClone();
            if (UsedFont != null)
                p.UsedFont = (Font)UsedFont.Clone();
            if (CountingFont != null)
                p.CountingFont = (Font)CountingFont.Clone();
            return p;
        }
    }
}
