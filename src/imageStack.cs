using System;
using System.IO;

namespace menu
{
    /// <summary>
    /// Optionen fuer Bildfolgen (Dialog saveBildfolgeOptions, ImageTimer). Wird mit der
    /// Konfiguration gespeichert.
    /// </summary>
    [Serializable]
    public class imageStack
    {
        public string Verzeichnis;
        public string Praefix;
        public bool Timestamp;
        public bool Uhrzeit;
        public bool Datum;
        public bool IsJpg;
        public bool IsBmp;
        public bool IsMli;
        public int Quality;
        public imageSize Sz;

        // Intervall zwischen zwei Bildern
        public int minutes;
        public int seconds;

        // Ende der Folge
        public bool stopAfterNumber;
        public bool stopAfterTime;
        public int numberOfFrames;
        public int numberOfMinutes;
        public int numberOfSeconds;

        // Laufzeitanzeige im Bild
        public bool showHours;
        public bool showMinutes;
        public bool showSeconds;

        // laufende Nummer des naechsten Bildes und ob sie in den Namen kommt
        public int idx;
        public bool indexed;

        public imageStack()
        {
            Praefix = "Image";
            IsJpg = true;
            Quality = 90;
            Sz = imageSize.isNormal;
            minutes = 0;
            seconds = 10;
            numberOfFrames = 10;
            numberOfMinutes = 1;
            numberOfSeconds = 0;
            idx = 1;
            indexed = true;
        }

        /// <summary>
        /// Vollstaendiger Name des naechsten Bildes: Verzeichnis, Praefix, Zeitstempel und
        /// laufende Nummer, durch "_" getrennt. Jeder Aufruf zaehlt idx weiter.
        /// Ohne Zeitstempel und Nummer endet der Name auf "_" vor der Endung, was ImageTimer
        /// (modifyFileName) entfernt.
        /// </summary>
        public string GetFileName()
        {
            string name = (Praefix ?? "") + "_";
            if (Timestamp)
            {
                DateTime now = DateTime.Now;
                if (Datum)
                    name += now.ToString("yyyy-MM-dd_HH-mm-ss");
                else if (Uhrzeit)
                    name += now.ToString("HH-mm-ss");
                else
                    name += now.ToString("yyyy-MM-dd");
                if (indexed)
                    name += "_";
            }
            if (indexed)
                name += idx.ToString("0000");
            idx++;

            string ext;
            if (IsBmp)
                ext = ".bmp";
            else if (IsMli)
                ext = ".mli";
            else
                ext = ".jpg";

            string dir = Verzeichnis ?? "";
            return Path.Combine(dir, name + ext);
        }
    }
}
