using System;
using System.Drawing;
using System.Windows.Forms;

namespace menu
{
    /// <summary>
    /// Renderer of the program's tool bars: a flat background in the tool bar colour, no border,
    /// and buttons highlighted in blue shades when hovered, pressed or checked.
    /// </summary>
    public class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        public CustomToolStripRenderer() : base(new ToolbarColors())
        {
        }

        /// <summary>
        /// Leaving out the base call suppresses the border the professional renderer would
        /// otherwise draw around each tool bar.
        /// </summary>
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Kein Rahmen um die Symbolleisten
        }

        /// <summary>
        /// Colours of the tool bars (background 188/199/216 as the work area's frame).
        /// </summary>
        private class ToolbarColors : ProfessionalColorTable
        {
            /// <summary>
            /// The background has the same value as the ControlVideo window and the BSize preview
            /// panel; change them together to keep them matching.
            /// </summary>
            private static readonly Color back = Color.FromArgb(188, 199, 216);
            private static readonly Color hover = Color.FromArgb(211, 218, 237);
            private static readonly Color pressed = Color.FromArgb(160, 176, 204);
            private static readonly Color border = Color.FromArgb(110, 130, 170);

            /// <summary>
            /// Begin, middle and end share one colour, so every gradient of this table paints as a
            /// flat fill.
            /// </summary>
            public override Color ToolStripGradientBegin { get { return back; } }
            public override Color ToolStripGradientMiddle { get { return back; } }
            public override Color ToolStripGradientEnd { get { return back; } }
            /// <summary>
            /// The border colour equals the background, so a border drawn from the table would not
            /// show against the bar.
            /// </summary>
            public override Color ToolStripBorder { get { return back; } }
            public override Color ToolStripContentPanelGradientBegin { get { return back; } }
            public override Color ToolStripContentPanelGradientEnd { get { return back; } }
            public override Color ToolStripPanelGradientBegin { get { return back; } }
            public override Color ToolStripPanelGradientEnd { get { return back; } }
            public override Color MenuStripGradientBegin { get { return back; } }
            public override Color MenuStripGradientEnd { get { return back; } }
            public override Color OverflowButtonGradientBegin { get { return back; } }
            public override Color OverflowButtonGradientMiddle { get { return back; } }
            /// <summary>
            /// Only the overflow button ends in the pressed shade, so it stays visible against the
            /// flat bar.
            /// </summary>
            public override Color OverflowButtonGradientEnd { get { return pressed; } }
            public override Color GripDark { get { return border; } }
            public override Color GripLight { get { return hover; } }
            public override Color SeparatorDark { get { return border; } }
            public override Color SeparatorLight { get { return hover; } }
            /// <summary>
            /// Hovered buttons and hovered menu items share one shade, framed by the darker border
            /// colour.
            /// </summary>
            public override Color ButtonSelectedHighlight { get { return hover; } }
            public override Color ButtonSelectedGradientBegin { get { return hover; } }
            public override Color ButtonSelectedGradientMiddle { get { return hover; } }
            public override Color ButtonSelectedGradientEnd { get { return hover; } }
            public override Color ButtonSelectedBorder { get { return border; } }
            public override Color ButtonPressedGradientBegin { get { return pressed; } }
            public override Color ButtonPressedGradientMiddle { get { return pressed; } }
            public override Color ButtonPressedGradientEnd { get { return pressed; } }
            public override Color ButtonPressedBorder { get { return border; } }
            /// <summary>
            /// Checked buttons use the pressed shade, so a checked tool looks held down.
            /// </summary>
            public override Color ButtonCheckedGradientBegin { get { return pressed; } }
            public override Color ButtonCheckedGradientMiddle { get { return pressed; } }
            public override Color ButtonCheckedGradientEnd { get { return pressed; } }
            public override Color ButtonCheckedHighlight { get { return pressed; } }
            public override Color CheckBackground { get { return pressed; } }
            public override Color CheckSelectedBackground { get { return hover; } }
            public override Color CheckPressedBackground { get { return pressed; } }
            public override Color ImageMarginGradientBegin { get { return back; } }
            public override Color ImageMarginGradientMiddle { get { return back; } }
            public override Color ImageMarginGradientEnd { get { return back; } }
            public override Color MenuItemSelected { get { return hover; } }
            public override Color MenuItemSelectedGradientBegin { get { return hover; } }
            public override Color MenuItemSelectedGradientEnd { get { return hover; } }
            public override Color MenuItemPressedGradientBegin { get { return pressed; } }
            public override Color MenuItemPressedGradientEnd { get { return pressed; } }
            public override Color MenuItemBorder { get { return border; } }
            public override Color MenuBorder { get { return border; } }
            /// <summary>
            /// Drop-down menus get a lighter background than the bars themselves.
            /// </summary>
            public override Color ToolStripDropDownBackground { get { return Color.FromArgb(240, 243, 248); } }
        }
    }
}
