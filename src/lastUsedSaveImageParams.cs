using System;

namespace menu
{
    /// <summary>
    /// Zuletzt beim Speichern eines Bildes benutzte Werte. Steht als eigener Eintrag in der
    /// Konfigurationsdatei (die Reihenfolge der Eintraege ist das Dateiformat), auch wenn
    /// derzeit kein Wert darin gelesen wird.
    /// </summary>
    [Serializable]
    public class lastUsedSaveImageParams
    {
    }
}
