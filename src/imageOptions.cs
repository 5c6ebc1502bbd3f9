/*
 * Save options kept as public fields; the constructor sets only the prefix, JPEG, quality 90 and
 * normal size, so every other flag starts false.
 */
using System;

namespace menu
{
    /// <summary>
    /// Optionen fuer das Speichern von Einzelbildern (Dialog saveImageOptions). Wird mit der
    /// Konfiguration gespeichert.
    /// </summary>
    [Serializable]
    public class imageOptions
    {
        public string Verzeichnis;
        public string Praefix;
        public bool Mikroskop;
        public bool Objektiv;
        public bool Faktor;
        public bool Timestamp;
        public bool nurDatum;
        public bool Uhrzeit;
        public bool Datum;
        public bool Direktaufnahme;
        public bool useSubdir;
        public bool asIso;
        public bool Shutter;
        public bool IsJpg;
        public bool IsBmp;
        public bool IsMli;
        public bool IsTiff;
        // 10 .. 100, wie der Qualitaetsregler
        public int Quality;
        public imageSize Sz;

        public imageOptions()
        {
            // The directory stays null until one is assigned.
            Verzeichnis = null;
            Praefix = "Image";
            // JPEG is the only format flag set; BMP, MLI and TIFF start off.
            IsJpg = true;
            Quality = 90;
            Sz = imageSize.isNormal;
        }
    }
}
