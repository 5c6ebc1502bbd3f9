using System;

namespace menu
{
    /// <summary>
    /// Aufnahmebedingungen eines Bildes (Kamera, Format, Mikroskop, Objektiv, Faktor), mit der
    /// Vorschau in einer MLI-Datei gespeichert (mli_Preview).
    /// </summary>
    [Serializable]
    public class configData
    {
        public string kamera;
        public int format;
        public string mikroskop;
        public ObjectiveLens objektiv;
        public IntermediateFactor faktor;
    }
}
