using System;
using System.Collections;

namespace menu
{
    /// <summary>
    /// Die bekannten digitalen Kameras (IEEEDef).
    /// </summary>
    [Serializable]
    public class IEEEList : ArrayList
    {
        /// <summary>
        /// Index der Kamera mit diesem Geraetenamen und dieser Seriennummer, -1 wenn keine.
        /// Die Bibliothek haengt an den Namen eines zweiten gleichen Geraets " 1" an; gespeichert
        /// wird der Name ohne diesen Zusatz, daher zaehlen beide Schreibweisen.
        /// </summary>
        public int GetDeviceIndex(string device, string serial)
        {
            string shortName = device;
            if (shortName != null && shortName.EndsWith(" 1"))
                shortName = shortName.Remove(shortName.Length - 2);
            for (int i = 0; i < Count; i++)
            {
                IEEEDef d = this[i] as IEEEDef;
                if (d == null || d.SerialNumber != serial)
                    continue;
                if (d.Name == device || d.Name == shortName)
                    return i;
            }
            return -1;
        }
    }
}
