using System;

namespace menu
{
    /// <summary>
    /// Videoeinstellungen einer Kamera (Eintrag in videoOptions.allCams). Die Indizes sind die der
    /// Format- und Bildraten-Liste des Hauptfensters, -1 heisst: keine Vorgabe.
    /// </summary>
    [Serializable]
    public class videoCamOptions
    {
        public string CamName;
        public int FormatForVideo;
        public int FramerateForVideo;
        public string FormatString;
        public string codecProperties;

        public videoCamOptions(string camName)
        {
            CamName = camName;
            FormatForVideo = -1;
            FramerateForVideo = -1;
            FormatString = "none";
            codecProperties = "";
        }
    }
}
