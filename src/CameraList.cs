using System;
using System.Collections;

namespace menu
{
    /// <summary>
    /// Die konfigurierten analogen Kameras (CameraDef).
    /// </summary>
    [Serializable]
    public class CameraList : ArrayList
    {
        /// <summary>Index der Kamera mit diesem Namen, -1 wenn keine.</summary>
        public int GetCamIndex(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i] is CameraDef && ((CameraDef)this[i]).Name == name)
                    return i;
            }
            return -1;
        }

        /// <summary>Ob eine Kamera dieses Namens konfiguriert ist.</summary>
        public bool Contains(string name)
        {
            return GetCamIndex(name) != -1;
        }
    }
}
