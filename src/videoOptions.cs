using System;
using System.Collections.Generic;

namespace menu
{
    /// <summary>
    /// Optionen fuer Videoaufnahmen (Dialog saveVideoOptions), mit Format, Bildrate und
    /// Codec-Einstellungen je Kamera in allCams. Wird mit der Konfiguration gespeichert.
    /// </summary>
    [Serializable]
    public class videoOptions
    {
        public string Verzeichnis;
        public string Praefix;
        public bool Mikroskop;
        public bool Objektiv;
        public bool Faktor;
        public bool Datum;
        public bool Direktaufnahme;
        public bool useSubdir;
        public bool asIso;
        public string SelectedCompressor;
        public List<videoCamOptions> allCams;

        public videoOptions()
        {
            Verzeichnis = null;
            Praefix = "Video";
            SelectedCompressor = "MediaFoundation h.264";
            allCams = new List<videoCamOptions>();
        }

        /// <summary>
        /// Index des Eintrags der Kamera in allCams; eine unbekannte Kamera wird angehaengt.
        /// </summary>
        public int locateCamInList(string camName)
        {
            if (allCams == null)
                allCams = new List<videoCamOptions>();
            for (int i = 0; i < allCams.Count; i++)
            {
                if (allCams[i].CamName == camName)
                    return i;
            }
            allCams.Add(new videoCamOptions(camName));
            return allCams.Count - 1;
        }
    }
}
