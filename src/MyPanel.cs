using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// The display window's panel that holds the camera image, the transparent layer and the
    /// full-screen bars. Double buffered, and it does not jump to a control that gets the focus.
    /// </summary>
    public class MyPanel : Panel
    {
        public MyPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Keeps the current scroll position instead of scrolling the focused control into view.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }
    }
}
