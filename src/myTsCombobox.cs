using System;
using System.Windows.Forms;
using System.Drawing;

namespace menu
{
    internal class myTsCombobox : ToolStripComboBox
    {
        // used to calculate the length of an ToolStripCombobox
        public int getMyLength(Graphics grfx)
        {
            // the farger the aspect ratio, the lower the bottom line
            float BottomLine, dpi;

            // this is real stupid to notice that 
            // you have to compare the actual needed length with the ToolStripComboBox
            // so you have to calculate the relative lenght based on the minimum length of 25
            dpi = grfx.DpiX / 96f;    // gives you the screenscaling

            // do not forget that e.g. a 30" screen has screenresolution 2560x1440
            // and a resolution of 25 sounds like the minimum Toolstripcombobox
            // it will not only grow in width but also somehow in height
            // because at 100% scaling, that font getting longer and higher
            // in general (tested multiple times)
            // but that also means that binning items also have the same aspect ratio
            // so add some bottom line for that
            if (dpi < 1.25f)
            {
                // 100% and 110% (aka smal screens)
                BottomLine = 1.07f;
            }
            else if (dpi < 1.5f)
            {
                // 125%
                BottomLine = 1.05f;
            }
            else
            {
                // 150%
                BottomLine = 1.03f;
            }

            // The floor is 25 pixels at 100% scaling, e.g. 150% gives 25*1.5 = 37.5, rounded to
            // 38.
            int retInt = (int)Math.Round(25 * dpi);
            foreach (object itm in Items)
            {
                string theStr = itm.ToString();
                // Measured with the combo's own font, so the width follows both the font and the
                // screen DPI.
                SizeF theSize = grfx.MeasureString(theStr, this.Font);

                // so calculate the required length
                float fLength = theSize.Width * BottomLine;
                // Keeps the widest margin-padded entry; e.g. 200 px text at 100% becomes 214; with
                // no items the floor is returned.
                if ((int)Math.Round(fLength) > retInt)
                    retInt = (int)Math.Round(fLength);
            }
            return retInt;
        }
    }
}
