using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    class MyTabControl : TabControl
    {
        // one font for all paints; a new one each paint would keep its GDI handle until finalization
        private static readonly System.Drawing.Font tabFont = new System.Drawing.Font("Arial", 8.25f);

        public MyTabControl()
        {
            // custom draw the control
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // dont custom draw too often - it will cause flickering!
            this.SetStyle(ControlStyles.UserPaint, false);

            this.Font = tabFont;
            // let the original draw take place first
            this.Refresh();
            // get the graphics room and make a pen with the color
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Pen myNewPen = new System.Drawing.Pen(System.Drawing.Color.White);

            // The white line starts at y 22, below the tab headers, and sits 3 pixels in from the
            // right edge.
            g.DrawLine(myNewPen, this.Width - 3, 22, this.Width - 3, this.Height);
            myNewPen.Dispose();

            // allow usage of onpaint again -  to be sure that we repaint when size is changed or other repaints occur
            this.SetStyle(ControlStyles.UserPaint, true);

        }
    }

}
