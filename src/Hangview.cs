/*
 * Describes one camera feed format: its size, aspect enum, binning and shift. For a shifted format
 * it also works out where the window sits on the sensor. CamFormat is serializable, and Equals
 * identifies formats by their ToString text. Compare and compareFormats give two sort orders: the
 * first by width then height, the second by width alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

using System.Media;


namespace menu
{
    [Serializable]
    public class CamFormat
    {
        // this contains all needed info to keep track of a camera feed
        public diags myDiags;
        public formats myFormats;
        public int myWidth, myHeight;
        public bool isBinning, isShifted;
        public int horizontalShift, verticalShift;
        public int myDiagonale;
        public int horizontalShift_fromorigin, verticalShift_fromorigin;
        public int idxFrameRate;

        public CamFormat(diags dgs, formats fms, int wdt, int hgt, bool bng, bool sft, int hs, int vs)
        {
            this.myDiags = dgs;
            this.myFormats = fms;
            this.myWidth = wdt;
            this.myHeight = hgt;
            this.isBinning = bng;
            this.isShifted = sft;
            this.horizontalShift = hs;
            this.verticalShift = vs;
            idxFrameRate = 0;

            // Shifts measured from the origin are computed only when isShifted is set; otherwise
            // both stay 0.
            if (isShifted)
            {
                int SensWdth, SensHght;
                // Binning uses the smaller sensor extents, 2736 by 1824, instead of 5472 by 3648.
                if (isBinning)
                    SensWdth = 2736;
                else
                    SensWdth = 5472;
                horizontalShift_fromorigin = calculateShift(hs, SensWdth, this.myWidth);
                if (isBinning)
                    SensHght = 1824;
                else
                    SensHght = 3648;
                verticalShift_fromorigin = calculateShift(vs, SensHght, this.myHeight);
            }
        }
        /// <summary>
        /// Also stores the diagonal; the other constructor leaves myDiagonale at 0.
        /// </summary>
        public CamFormat(diags dgs, formats fms, int wdt, int hgt, bool bng, bool sft, int hs, int vs, int dg) :
            this(dgs, fms, wdt, hgt, bng, sft, hs, vs)
        { this.myDiagonale = dg; }

        /// <summary>
        /// Centers the format on the sensor, then adds the requested shift; e.g. sensor 5472,
        /// format 1920 and shift 100 give (5472-1920)/2 + 100 = 1876, and integer division drops a
        /// half pixel when the difference is odd.
        /// </summary>
        private int calculateShift(int sft, int lgtSensor, int lgtFormat)
        {
            int ret = (lgtSensor - lgtFormat) / 2;
            ret += sft;
            return ret;
        }
        /// <summary>
        /// Matching ToString text is all that counts, so shifts, diagonal and frame-rate index are
        /// ignored.
        /// </summary>
        public bool Equals(CamFormat cf)
        {
            if (this.ToString() == cf.ToString())
            {
                return true; ;
            }
            return false;
        }
        public override string ToString()
        {
            // Yields e.g. "1920x1080 - 16:9 - Binning"; a formats value outside the five cases
            // leaves only the trailing " - ".
            string ret = this.myWidth.ToString() + "x" + this.myHeight.ToString() + " - ";
            switch (this.myFormats)
            {
                case formats.eins:
                ret += "1:1";
                break;
                case formats.zwei:
                ret += "4:3";
                break;
                case formats.drei:
                ret += "3:2";
                break;
                case formats.vier:
                ret += "16:10";
                break;
                case formats.funf:
                ret += "16:9";
                break;
            }
            if (this.isBinning)
                ret += " - Binning";
            return ret;
        }
        public static int Compare(CamFormat c1, CamFormat c2)
        {
            if (c1.myWidth != c2.myWidth)
                return c1.myWidth.CompareTo(c2.myWidth);
            else
                return c1.myHeight.CompareTo(c2.myHeight);
        }
        public string myVideoFirmat()
        {
            string ret = "RGB32" + " (" + this.myWidth.ToString() + "x" + this.myHeight.ToString() + ")";
            if (this.isBinning)
                ret += " [Binning 2x]";
            return ret;
        }
    }
    public class compareFormats : IComparer<CamFormat>
    {
        /// <summary>
        /// Compares width only, so formats of equal width sort as equal.
        /// </summary>
        public int Compare(CamFormat c1, CamFormat c2)
        {
            return c1.myWidth.CompareTo(c2.myWidth);
        }
    }
}
