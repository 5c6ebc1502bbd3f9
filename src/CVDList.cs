using System;
using System.Collections;

namespace menu
{
    /// <summary>
    /// Die gespeicherten Farbsaum-Kompensationen (cvdKombi), je Kombination hoechstens eine.
    /// </summary>
    [Serializable]
    public class CVDList : ArrayList
    {
        /// <summary>Index der Kompensation dieser Kombination (Form1.getCVDString), -1 wenn keine.</summary>
        public int getCVDIndex(string kombination)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is cvdKombi && ((cvdKombi)this[i]).Kombination == kombination)
                    return i;
            }
            return -1;
        }
    }
}
