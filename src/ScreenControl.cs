using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Base of the full-screen bars (TopControl, bottomControl, btnControl): a panel floating over
    /// the image that sizes itself to its buttons, holds the current button size (aktSize) and can
    /// be dragged with the mouse within the limits set by setLimits.
    /// </summary>
    public class ScreenControl : UserControl
    {
        /// <summary>
        /// Current button size in pixels (the main window's btnSize).
        /// </summary>
        internal int aktSize;

        private int limitLeft, limitRight, limitTop, limitBottom;
        private bool limitsSet;
        private bool dragging;
        private Point dragOffset;

        public ScreenControl()
        {
            this.aktSize = 60;
            this.limitsSet = false;
            this.dragging = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        /// <summary>
        /// The area (in the parent's coordinates) the bar may be dragged in.
        /// </summary>
        internal void setLimits(int left, int right, int top, int bottom)
        {
            this.limitLeft = left;
            this.limitRight = right;
            this.limitTop = top;
            this.limitBottom = bottom;
            this.limitsSet = true;
        }

        /// <summary>
        /// Lays out the bar's elements; with Elements_Set false the bar keeps its place.
        /// </summary>
        internal void adjustElements(bool Elements_Set)
        {
            this.arrangeElements(Elements_Set);
        }

        /// <summary>
        /// The bar's own layout, called by adjustElements.
        /// </summary>
        protected virtual void arrangeElements(bool resetLocation)
        {
        }

        /// <summary>
        /// Keeps a location inside the limits; without limits the parent's client area is used.
        /// </summary>
        internal Point clampLocation(Point p)
        {
            int l, r, t, b;
            if (this.limitsSet)
            {
                l = this.limitLeft; r = this.limitRight; t = this.limitTop; b = this.limitBottom;
            }
            else if (this.Parent != null)
            {
                l = 0; t = 0; r = this.Parent.ClientSize.Width; b = this.Parent.ClientSize.Height;
            }
            else
            {
                return p;
            }
            int x = Math.Max(l, Math.Min(p.X, r - this.Width));
            int y = Math.Max(t, Math.Min(p.Y, b - this.Height));
            return new Point(x, y);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                this.dragging = true;
                this.dragOffset = e.Location;
                this.Capture = true;
                this.Cursor = Cursors.SizeAll;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (this.dragging && this.Parent != null)
            {
                Point p = new Point(this.Left + e.X - this.dragOffset.X, this.Top + e.Y - this.dragOffset.Y);
                p = this.clampLocation(p);
                if (p != this.Location)
                {
                    this.Location = p;
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (this.dragging)
            {
                this.dragging = false;
                this.Capture = false;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
