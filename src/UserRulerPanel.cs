using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Panel for the display window's rulers. The scale is painted by the window's Paint handler;
    /// this panel is double buffered and repaints completely when its size changes, so the scale
    /// does not flicker while the mouse mark moves.
    /// </summary>
    public class UserRulerPanel : Panel
    {
        public UserRulerPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }
    }
}
