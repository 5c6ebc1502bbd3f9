using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// The small arrow button in the corner of a work-area group box. switchBox collapses the group
    /// box to collapsedHeight or expands it again by delta, moves the group boxes below it by the
    /// same amount and records the state in AppWnd.closedboxes, so it is kept after a restart.
    /// </summary>
    public class SizeChangeButton : Button
    {
        /// <summary>
        /// Main window; its closedboxes flags record which group boxes are collapsed.
        /// </summary>
        internal Form1 AppWnd;

        /// <summary>
        /// Height the group box is expanded by, from collapsedHeight.
        /// </summary>
        internal int delta;

        private bool collapsed;
        private int fixedCollapsedHeight;

        public SizeChangeButton()
        {
            this.collapsed = false;
            this.fixedCollapsedHeight = -1;
            this.FlatStyle = FlatStyle.Flat;
            this.TabStop = false;
        }

        /// <summary>
        /// Height of the collapsed group box: the caption row with this button in it.
        /// </summary>
        internal int collapsedHeight
        {
            get
            {
                if (this.fixedCollapsedHeight >= 0)
                {
                    return this.fixedCollapsedHeight;
                }
                return Math.Max(this.Top + this.Height + 3, 16);
            }
            set { this.fixedCollapsedHeight = value; }
        }

        /// <summary>
        /// True while the parent group box is collapsed.
        /// </summary>
        internal bool isCollapsed
        {
            get { return this.collapsed; }
        }

        /// <summary>
        /// Collapses the parent group box when it is open and opens it when it is collapsed.
        /// </summary>
        internal void switchBox()
        {
            Control box = this.Parent;
            if (box == null)
            {
                return;
            }
            int oldBottom = box.Bottom;
            int oldHeight = box.Height;
            int newHeight;

            if (!this.collapsed)
            {
                // The open height is taken at the moment of collapsing, so a box scaled after
                // delta was set opens again to the size it had.
                if (oldHeight > this.collapsedHeight)
                {
                    this.delta = oldHeight - this.collapsedHeight;
                }
                newHeight = this.collapsedHeight;
                this.collapsed = true;
            }
            else
            {
                newHeight = this.collapsedHeight + Math.Max(this.delta, 0);
                this.collapsed = false;
            }

            int shift = newHeight - oldHeight;
            box.Height = newHeight;

            // The group boxes below this one follow it up or down.
            Control area = box.Parent;
            if (area != null && shift != 0)
            {
                area.SuspendLayout();
                foreach (Control c in area.Controls)
                {
                    if (c != box && c.Dock == DockStyle.None && c.Top >= oldBottom - 1)
                    {
                        c.Top += shift;
                    }
                }
                area.ResumeLayout(true);
            }

            this.flipArrow();
            this.recordState(box.Name);

            UserPanel up = area as UserPanel;
            if (up != null)
            {
                up.udate();
            }
        }

        /// <summary>
        /// The arrow points up while the box is open and down while it is collapsed.
        /// </summary>
        private void flipArrow()
        {
            if (this.BackgroundImage != null)
            {
                Image img = (Image)this.BackgroundImage.Clone();
                img.RotateFlip(RotateFlipType.RotateNoneFlipY);
                this.BackgroundImage = img;
            }
            if (this.Image != null)
            {
                Image img = (Image)this.Image.Clone();
                img.RotateFlip(RotateFlipType.RotateNoneFlipY);
                this.Image = img;
            }
        }

        private void recordState(string boxName)
        {
            if (this.AppWnd == null || string.IsNullOrEmpty(boxName))
            {
                return;
            }
            minimizedGroupboxes flag;
            try
            {
                flag = (minimizedGroupboxes)Enum.Parse(typeof(minimizedGroupboxes), boxName);
            }
            catch (ArgumentException)
            {
                return;
            }
            if (this.collapsed)
            {
                this.AppWnd.closedboxes |= flag;
            }
            else
            {
                this.AppWnd.closedboxes &= ~flag;
            }
        }
    }
}
