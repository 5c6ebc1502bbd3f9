using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// The scrollable panel of the work area that holds the group boxes.
    /// </summary>
    public class UserPanel : Panel
    {
        public UserPanel()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Brings the panel's height or scroll range up to date with the group boxes' current sizes
        /// (after one is collapsed or expanded) and repaints the panel.
        /// </summary>
        internal void udate()
        {
            int bottom = 0;
            foreach (Control c in this.Controls)
            {
                // Before the window is shown no child counts as visible, so all are taken then.
                if ((c.Visible || !this.Visible) && c.Dock == DockStyle.None)
                {
                    bottom = Math.Max(bottom, c.Bottom - this.AutoScrollPosition.Y);
                }
            }
            if (this.AutoScroll)
            {
                this.AutoScrollMinSize = new Size(0, bottom);
            }
            else if (this.Dock == DockStyle.None && bottom > 0)
            {
                // Without own scroll bars the panel takes the height of its content, so the
                // container around it scrolls just as far as needed.
                this.Height = bottom + 2;
            }
            this.PerformLayout();
            this.Invalidate(true);
        }

        /// <summary>
        /// Keeps the scroll position when a control inside gets the focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.DisplayRectangle.Location;
        }
    }
}
