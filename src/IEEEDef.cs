using System;
using TIS.Imaging;

namespace menu
{
    /// <summary>
    /// Eine digitale Kamera (USB/FireWire), erkannt an Geraetename und Seriennummer, mit ihrem
    /// gespeicherten Format ("-----": keines) und den Formaten, die sie anbietet.
    /// </summary>
    [Serializable]
    public class IEEEDef : GenericCam
    {
        public string SerialNumber;
        public string[] Formats;

        public IEEEDef(string name, string serial)
        {
            Name = name;
            SerialNumber = serial;
            Formats = new string[0];
        }

        public IEEEDef(string name, string serial, VideoFormat[] videoFormats) : this(name, serial)
        {
            if (videoFormats != null)
            {
                Formats = new string[videoFormats.Length];
                for (int i = 0; i < videoFormats.Length; i++)
                    Formats[i] = (string)videoFormats[i];
            }
        }

        /// <summary>Gleich sind zwei Eintraege mit gleichem Namen und gleicher Seriennummer.</summary>
        public override bool Equals(object obj)
        {
            IEEEDef other = obj as IEEEDef;
            if (other == null)
                return false;
            return Name == other.Name && SerialNumber == other.SerialNumber;
        }

        public override int GetHashCode()
        {
            return (Name ?? "").GetHashCode() ^ (SerialNumber ?? "").GetHashCode();
        }
    }
}
