using System;
using System.Collections;
using TIS.Imaging;

namespace menu
{
    /// <summary>
    /// Standbild: der Filter in der Filterkette der Kamera behält das erste Bild, das ihn nach dem
    /// Einfrieren erreicht, und gibt es statt jedes weiteren Bildes aus. So zeigen die Anzeige, der
    /// Bildspeicher (Speichern, Histogramm, Pixelinfo) und jede Neuzeichnung dasselbe Bild, bis
    /// removeFreezeFilter den Filter wieder herausnimmt.
    /// </summary>
    public class FreezeFilter : FrameFilterImpl
    {
        private byte[] still;          // das gehaltene Bild
        private FrameType stillType;   // Format des gehaltenen Bildes

        public override void GetSupportedInputTypes(ArrayList frameTypes)
        {
            foreach (MediaSubtypes st in Enum.GetValues(typeof(MediaSubtypes)))
                frameTypes.Add(new FrameType(st));
        }

        public override bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes)
        {
            outTypes.Add(inType);
            return true;
        }

        public unsafe override bool Transform(IFrame src, IFrame dest)
        {
            FrameType t = src.FrameType;
            int n = t.BufferSize;
            // ein anderes Format (Formatwechsel im Standbild): dessen erstes Bild wird gehalten
            if (still == null || stillType.Subtype != t.Subtype || stillType.Width != t.Width || stillType.Height != t.Height)
            {
                still = new byte[n];
                stillType = t;
                fixed (byte* s = still)
                    Buffer.MemoryCopy(src.Ptr, s, n, n);
            }
            fixed (byte* s = still)
                Buffer.MemoryCopy(s, dest.Ptr, n, n);
            return true;
        }
    }
}
