using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// TrackBar of the work area. It takes the colour of the group box it sits in and does not react
    /// to the mouse wheel, so scrolling the work area does not change the value by accident.
    /// </summary>
    public class CustomTrackBar : TrackBar
    {
        public CustomTrackBar()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            if (he != null)
            {
                he.Handled = true;
            }
        }
    }
}
