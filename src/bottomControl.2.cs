using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    public partial class bottomControl
    {
        /// <summary>
        /// Sets the button size: the import, MLI and export buttons become size x size, the close
        /// button half of that. adjustElements places them afterwards.
        /// </summary>
        internal void resizeMyButtons(int size)
        {
            if (size < 16)
            {
                size = 16;
            }
            this.aktSize = size;
            Size s = new Size(size, size);
            foreach (Button b in new Button[] { this.btn_Import, this.btn_MLI, this.btnJPG, this.btn_BMP, this.btn_TIF })
            {
                b.BackgroundImageLayout = ImageLayout.Stretch;
                b.Size = s;
            }
            this.btnCloseButtons.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCloseButtons.Size = new Size(size / 2, size / 2);
        }

        protected override void arrangeElements(bool resetLocation)
        {
            if (this.TForm != null)
            {
                this.adjustElements(resetLocation);
            }
        }
    }
}
