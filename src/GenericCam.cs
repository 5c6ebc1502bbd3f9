using System;

namespace menu
{
    /// <summary>
    /// Gemeinsamer Teil einer analogen (CameraDef) und einer digitalen Kamera (IEEEDef): welches
    /// Mikroskop, welcher Faktor und welches Objektiv mit der Kamera gespeichert und beim
    /// naechsten Oeffnen wieder gewaehlt werden (Form1.saveConfiguration, Form1.setCamPrefs).
    /// </summary>
    [Serializable]
    public class GenericCam
    {
        public string Name;
        public string Format;

        public bool Savescope;
        public bool Savefactor;
        public bool Savelens;

        public string MyScope;
        public double MyFactor;
        public double MyLens;
        public string MyLensDescr;

        public GenericCam()
        {
            Name = "";
            // "-----": kein Format gespeichert
            Format = "-----";
            Savescope = true;
            Savefactor = true;
            Savelens = true;
            MyScope = "";
            MyFactor = 1.0;
            MyLens = 0.0;
            MyLensDescr = "";
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
