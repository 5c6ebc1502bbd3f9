using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// The full-screen bar on the left of the image: one button for each button of the display
    /// window's measuring, counting and annotation tool bars, stacked vertically. A click does what
    /// the tool bar button does; visibility, enabled and checked state follow the tool bar button.
    /// </summary>
    public class btnControl : ScreenControl
    {
        /// <summary>
        /// Display window whose tool bars the bar mirrors.
        /// </summary>
        internal Display MDSP;

        /// <summary>
        /// X position of the bar as placed by the designer; checkVisibility(true) returns there.
        /// </summary>
        internal int XStarter;

        private Button btnCloseButtons;
        private ToolTip toolTip1;
        private readonly List<Button> myButtons;
        private readonly Dictionary<Button, ToolStripButton> twins;
        private static readonly Color checkedColor = Color.FromArgb(160, 176, 204);
        private static readonly Color checkedFrame = Color.FromArgb(40, 60, 130);

        public btnControl()
        {
            this.myButtons = new List<Button>();
            this.twins = new Dictionary<Button, ToolStripButton>();
            this.InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.toolTip1 = new ToolTip();
            this.btnCloseButtons = new Button();
            this.SuspendLayout();
            // 
            // btnCloseButtons
            // 
            this.btnCloseButtons.BackgroundImage = global::menu.Properties.Resources.closewkg;
            this.btnCloseButtons.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnCloseButtons.FlatStyle = FlatStyle.Flat;
            this.btnCloseButtons.FlatAppearance.BorderSize = 0;
            this.btnCloseButtons.FlatAppearance.MouseDownBackColor = Color.Chocolate;
            this.btnCloseButtons.FlatAppearance.MouseOverBackColor = Color.Olive;
            this.btnCloseButtons.Location = new Point(1, 1);
            this.btnCloseButtons.Name = "btnCloseButtons";
            this.btnCloseButtons.Size = new Size(30, 30);
            this.btnCloseButtons.TabStop = false;
            this.btnCloseButtons.UseVisualStyleBackColor = true;
            this.btnCloseButtons.Click += new EventHandler(this.btnCloseButtons_Click);
            // 
            // btnControl
            // 
            this.BackColor = Color.FromArgb(188, 199, 216);
            this.Controls.Add(this.btnCloseButtons);
            this.DoubleBuffered = true;
            this.Name = "btnControl";
            this.Size = new Size(70, 70);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hides the bar until it is switched on again in the context menu.
        /// </summary>
        private void btnCloseButtons_Click(object sender, EventArgs e)
        {
            this.Visible = false;
            if (this.MDSP != null && this.MDSP.MainWnd != null)
            {
                this.MDSP.MainWnd.leftControlVisible = false;
            }
        }

        /// <summary>
        /// Sets the button size and lays the buttons out again.
        /// </summary>
        internal void resizeMyButtons(int size)
        {
            if (size < 16)
            {
                size = 16;
            }
            this.aktSize = size;
            this.createButtons();
            foreach (Button b in this.myButtons)
            {
                b.Size = new Size(size, size);
            }
            this.btnCloseButtons.Size = new Size(size / 2, size / 2);
            this.arrange();
        }

        /// <summary>
        /// Brings each button's visibility and state up to date with its tool bar twin and lays the
        /// bar out; with reset the bar goes back to its start column, vertically centred.
        /// </summary>
        internal void checkVisibility(bool reset)
        {
            this.createButtons();
            foreach (Button b in this.myButtons)
            {
                this.copyState(b);
            }
            this.arrange();
            if (reset && this.Parent != null)
            {
                this.Location = this.clampLocation(new Point(this.XStarter, (this.Parent.ClientSize.Height - this.Height) / 2));
            }
            else if (this.Parent != null)
            {
                this.Location = this.clampLocation(this.Location);
            }
        }

        /// <summary>
        /// Creates the buttons once, when the display window is known.
        /// </summary>
        private void createButtons()
        {
            if (this.myButtons.Count > 0 || this.MDSP == null)
            {
                return;
            }
            this.SuspendLayout();
            foreach (ToolStrip ts in new ToolStrip[] { this.MDSP.toolStripMeasure, this.MDSP.toolStripCount, this.MDSP.toolStripAnnot })
            {
                if (ts == null)
                {
                    continue;
                }
                foreach (ToolStripItem it in ts.Items)
                {
                    ToolStripButton tsb = it as ToolStripButton;
                    if (tsb == null)
                    {
                        continue;
                    }
                    Button b = new Button();
                    b.FlatStyle = FlatStyle.Flat;
                    b.FlatAppearance.BorderSize = 0;
                    b.FlatAppearance.BorderColor = checkedFrame;
                    b.BackColor = Color.White;
                    b.BackgroundImage = tsb.Image;
                    b.BackgroundImageLayout = ImageLayout.Zoom;
                    b.TabStop = false;
                    b.Size = new Size(this.aktSize, this.aktSize);
                    b.Click += new EventHandler(this.mirrorButton_Click);
                    string tip = string.IsNullOrEmpty(tsb.ToolTipText) ? tsb.Text : tsb.ToolTipText;
                    if (!string.IsNullOrEmpty(tip))
                    {
                        this.toolTip1.SetToolTip(b, tip);
                    }
                    this.twins[b] = tsb;
                    this.myButtons.Add(b);
                    this.Controls.Add(b);
                    Button mine = b;
                    EventHandler follow = delegate (object s, EventArgs a) { this.twinChanged(mine); };
                    tsb.EnabledChanged += follow;
                    tsb.VisibleChanged += follow;
                    tsb.CheckedChanged += follow;
                    tsb.AvailableChanged += follow;
                    this.copyState(b);
                }
            }
            this.ResumeLayout(false);
        }

        private void twinChanged(Button b)
        {
            bool wasShown = this.isShown(b);
            this.copyState(b);
            if (wasShown != this.isShown(b))
            {
                this.arrange();
            }
        }

        /// <summary>
        /// Whether the button belongs on the bar: its tool bar twin is available. (Button.Visible
        /// reads false as long as the bar itself is hidden.)
        /// </summary>
        private bool isShown(Button b)
        {
            ToolStripButton tsb;
            return this.twins.TryGetValue(b, out tsb) && tsb.Available;
        }

        private void copyState(Button b)
        {
            ToolStripButton tsb;
            if (!this.twins.TryGetValue(b, out tsb))
            {
                return;
            }
            b.Visible = tsb.Available;
            b.Enabled = tsb.Enabled;
            // A checked tool (e.g. the active measurement) gets a frame around its image.
            b.BackColor = tsb.Checked ? checkedColor : Color.White;
            b.FlatAppearance.BorderSize = tsb.Checked ? Math.Max(2, this.aktSize / 16) : 0;
            if (b.BackgroundImage != tsb.Image)
            {
                b.BackgroundImage = tsb.Image;
            }
        }

        private void mirrorButton_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb;
            Button b = sender as Button;
            if (b != null && this.twins.TryGetValue(b, out tsb))
            {
                tsb.PerformClick();
                this.copyState(b);
            }
        }

        /// <summary>
        /// Stacks the shown buttons below the close button, a sixth of the button size apart; where
        /// the parent is not high enough for one column, the buttons go on in further columns.
        /// </summary>
        private void arrange()
        {
            int margin = Math.Max(2, this.aktSize / 6);
            int top = this.btnCloseButtons.Height + 2;
            int maxHeight = this.Parent != null ? this.Parent.ClientSize.Height - 8 : int.MaxValue;
            int x = margin;
            int y = top;
            int bottom = top;
            this.SuspendLayout();
            foreach (Button b in this.myButtons)
            {
                if (!this.isShown(b))
                {
                    continue;
                }
                if (y > top && y + b.Height + margin > maxHeight)
                {
                    x += this.aktSize + margin;
                    y = top;
                }
                b.Location = new Point(x, y);
                y += b.Height + margin;
                bottom = Math.Max(bottom, y);
            }
            int width = x + this.aktSize + margin;
            this.btnCloseButtons.Location = new Point(width - this.btnCloseButtons.Width - 1, 1);
            // the size at once (AutoSize follows only at the next layout of a shown bar), so that
            // checkVisibility centres the bar by its real height
            this.Size = new Size(width, bottom);
            this.ResumeLayout(true);
        }
    }
}
