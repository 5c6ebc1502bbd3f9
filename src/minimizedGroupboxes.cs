using System;

namespace menu
{
    /// <summary>
    /// Welche Gruppen des Arbeitsbereichs zugeklappt sind (Bitflags, mit der Konfiguration
    /// gespeichert).
    /// </summary>
    [Flags]
    [Serializable]
    public enum minimizedGroupboxes
    {
        allexpanded = 0,
        groupBox1 = 1,
        groupBox2 = 2,
        groupBox3 = 4,
        groupBox4 = 8
    }
}
