using System;

namespace menu
{
    /// <summary>
    /// Eine analoge Kamera an einem Frame-Grabber: Name, Grabber-Geraet, Videonorm, Eingang und
    /// Format (Form1.initCam).
    /// </summary>
    [Serializable]
    public class CameraDef : GenericCam
    {
        public string Grabber;
        public string Norm;
        public string Input;

        public CameraDef()
        {
            Grabber = "";
            Norm = "";
            Input = "";
        }

        public CameraDef(string name, string grabber, string norm, string input, string format)
        {
            Name = name;
            Grabber = grabber;
            Norm = norm;
            Input = input;
            Format = format;
        }
    }
}
