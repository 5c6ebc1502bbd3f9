using System.Drawing;

namespace menu
{
    /// <summary>
    /// Gemeinsame Farben der Oberflaeche.
    /// </summary>
    public static class Formate
    {
        /// <summary>Hintergrundfarbe des Arbeitsbereichs und seiner Gruppen.</summary>
        public static Color Arbeitsbereich = Color.FromArgb(214, 222, 234);
    }
}
