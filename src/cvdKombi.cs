using System;

namespace menu
{
    /// <summary>
    /// Farbsaum-Kompensation (CVD) einer Mikroskop/Zoom/Objektiv-Kombination: Skalierung des Rot-
    /// und Blaukanals und Verschiebung; 1/1/0/0 heisst: keine Korrektur.
    /// </summary>
    [Serializable]
    public class cvdKombi
    {
        public string Kombination;
        public double Red_V;
        public double Blue_V;
        public int horizShift;
        public int vertiShift;
        public bool saveWithCVDCorr;
        public bool saveWithoutGreyFrame;

        public cvdKombi(string kombination)
        {
            Kombination = kombination;
            Red_V = 1;
            Blue_V = 1;
            horizShift = 0;
            vertiShift = 0;
            saveWithCVDCorr = true;
            saveWithoutGreyFrame = false;
        }
    }
}
