/*
 * Declares three accepted frame formats and passes each input type through unchanged as the output
 * type. Transform then ignores the source frame's pixels and fills the destination with the stored
 * picture. The picture is stretched onto a 24-bit bitmap of the frame's size and copied row by row
 * into the frame buffer. For Y800 each pixel becomes one grey byte; otherwise the three colour
 * bytes are copied, plus an opaque fourth byte for RGB32.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using TIS.Imaging;

namespace menu
{
    /// <summary>
    /// Frame filter that replaces the camera frame by a loaded picture (scaled to the frame size),
    /// so that a picture from a file (such as the result of the stacking program) becomes the
    /// still image of the display: Display.loadImage snaps one frame through it.
    /// </summary>
    public class StillImageFilter : FrameFilterImpl
    {
        private readonly Bitmap picture;

        public StillImageFilter(Bitmap picture)
        {
            this.picture = picture;
        }

        public override void GetSupportedInputTypes(ArrayList frameTypes)
        {
            frameTypes.Add(new FrameType(MediaSubtypes.RGB24));
            frameTypes.Add(new FrameType(MediaSubtypes.RGB32));
            frameTypes.Add(new FrameType(MediaSubtypes.Y800));
        }

        public override bool GetTransformOutputTypes(FrameType inType, ArrayList outTypes)
        {
            // Output equals input, so dest has the frame's own size and format, which Transform
            // reads back from dest.FrameType.
            outTypes.Add(inType);
            return true;
        }

        public unsafe override bool Transform(IFrame src, IFrame dest)
        {
            FrameType t = dest.FrameType;
            int w = t.Width, h = t.Height, bpp = t.BytesPerPixel;
            using (Bitmap scaled = new Bitmap(w, h, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(scaled))
                    g.DrawImage(picture, new Rectangle(0, 0, w, h));
                BitmapData bd = scaled.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
                try
                {
                    for (int y = 0; y < h; y++)
                    {
                        // Source rows advance by Stride, which GDI+ pads to a multiple of four
                        // bytes (101 pixels wide gives 304, not 303); destination rows are taken
                        // as packed, w * bpp bytes each.
                        byte* s = (byte*)bd.Scan0 + (long)y * bd.Stride;
                        byte* d = dest.Ptr + (long)y * w * bpp;
                        for (int x = 0; x < w; x++, s += 3, d += bpp)
                        {
                            if (bpp == 1)
                            {
                                // The three weights add up to 256, so the shift divides by 256 and
                                // white (255,255,255) stays 255.
                                d[0] = (byte)((s[0] * 29 + s[1] * 150 + s[2] * 77) >> 8);
                            }
                            else
                            {
                                d[0] = s[0];
                                d[1] = s[1];
                                d[2] = s[2];
                                if (bpp == 4)
                                    d[3] = 255;
                            }
                        }
                    }
                }
                finally
                {
                    scaled.UnlockBits(bd);
                }
            }
            return true;
        }
    }
}
