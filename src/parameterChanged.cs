namespace menu
{
    /// <summary>
    /// Welcher Darstellungswert im Display zuletzt geaendert wurde (Linienfarbe, Schrift,
    /// Hintergrundfarbe der Schrift).
    /// </summary>
    public enum parameterChanged
    {
        none,
        lineColor,
        font,
        fontBgColor
    }
}
