using System;
using System.Collections;

namespace menu
{
    /// <summary>
    /// Die gespeicherten Kalibrierungen (Calibration), je Schluessel hoechstens eine.
    /// </summary>
    [Serializable]
    public class CalList : ArrayList
    {
        /// <summary>Index der Kalibrierung mit diesem Schluessel, -1 wenn keine.</summary>
        public int GetCalIndex(string key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is Calibration && ((Calibration)this[i]).Key == key)
                    return i;
            }
            return -1;
        }

        /// <summary>Die Kalibrierung mit diesem Schluessel oder null.</summary>
        public Calibration Find(string key)
        {
            int i = GetCalIndex(key);
            return i == -1 ? null : (Calibration)this[i];
        }

        /// <summary>Setzt die Kalibrierung des Schluessels (ersetzt eine vorhandene).</summary>
        public Calibration Set(string key, double micrometerPerPixel)
        {
            Calibration c = Find(key);
            if (c == null)
            {
                c = new Calibration(key, micrometerPerPixel);
                Add(c);
            }
            else
            {
                c.MicrometerPerPixel = micrometerPerPixel;
            }
            return c;
        }
    }
}
