/*
 * A font dialog that opens preset to the font and color passed to its constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    internal class MyFontDialog : FontDialog
    {

        public MyFontDialog(Font fontToset, Color colorToset)
        {
            this.Color = colorToset;
            this.Font = fontToset;
        }

        private void InitializeComponent()
        {
        }
    }
}
