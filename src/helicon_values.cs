/*
 * Holds serializable settings whose defaults are set in the constructor; copyThis returns a
 * MemberwiseClone, which gives an independent copy because every field is a string, bool or int.
 */
using System;

namespace menu
{
    [Serializable]
    public class helicon_values
    {
        internal string dir;
        internal bool SaveTemp, HeliconHidden;
        internal int Method, Radius, Glättung;
        internal bool isActive, isTiff;

        public helicon_values()
        {
            dir = "";
            SaveTemp = false;
            HeliconHidden = true;
            Method = 1;
            Radius = 8;
            Glättung = 4;
            isActive = false;
            isTiff = false;
        }

        public helicon_values copyThis() { return (helicon_values)MemberwiseClone(); }
    }

}
