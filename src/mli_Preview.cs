/*
 * Builds a one-third-size preview of a captured bitmap and records the form's current camera,
 * format, microscope, objective and factor selections into a config object.
 */
using System;
using System.Drawing;

namespace menu
{
    [Serializable]
    class mli_Preview
    {
        internal Bitmap preview;
        internal configData config = new configData();

        public mli_Preview(Bitmap bm, menu.Form1 anwendungsfenster)
        {
            // Integer division, so an image width of 1920 gives 640 and any remainder is dropped.
            int widthDivider = anwendungsfenster.icImagingControl1.ImageWidth / 3;
            int heightDivider = anwendungsfenster.icImagingControl1.ImageHeight / 3;

            preview = new Bitmap((System.Drawing.Image)bm, new System.Drawing.Size(widthDivider, heightDivider));
            string s = anwendungsfenster.cbxKamera.SelectedItem.ToString();

            // A name such as "Cam 1" is stored as "Cam".
            if (s.EndsWith(" 1"))
                s = s.Substring(0, s.Length - 2);


            config.kamera = s;

            config.format = anwendungsfenster.cbxFormat.SelectedIndex;

            // With no microscope selected, the constructor returns early, so objective and factor
            // are never assigned.
            if (anwendungsfenster.cbxMikroskop.SelectedItem is null)
            {
                config.mikroskop = null;
                return;
            }

            config.mikroskop = anwendungsfenster.cbxMikroskop.SelectedItem.ToString();

            if (anwendungsfenster.cbxObjektiv.SelectedIndex != -1)
            {
                // The combo box index is used directly as the index into the scope's lens list, so
                // both lists must be in the same order.
                config.objektiv = (ObjectiveLens)anwendungsfenster.TheScope.lenses[anwendungsfenster.cbxObjektiv.SelectedIndex];
            }
            if (anwendungsfenster.cbxZusatzfaktor.SelectedIndex != -1)
            {
                config.faktor = (IntermediateFactor)anwendungsfenster.TheScope.intermediateFactors[anwendungsfenster.cbxZusatzfaktor.SelectedIndex];
            }
        }
    }
}
