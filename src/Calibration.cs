using System;

namespace menu
{
    /// <summary>
    /// Eine gespeicherte Kalibrierung: wie viele Mikrometer ein Bildpunkt misst, fuer die
    /// Kombination aus Kamera, Format, Mikroskop, Objektiv und Faktor, die Key benennt.
    /// </summary>
    [Serializable]
    public class Calibration
    {
        public string Key;
        public double MicrometerPerPixel;

        public Calibration(string key, double micrometerPerPixel)
        {
            Key = key;
            MicrometerPerPixel = micrometerPerPixel;
        }
    }
}
