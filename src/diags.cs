namespace menu
{
    /// <summary>
    /// Diagonale eines eigenen Aufloesungsformats (res_Form: Auswahl eins bis funf, none = frei).
    /// </summary>
    public enum diags
    {
        none,
        eins,
        zwei,
        drei,
        vier,
        funf
    }
}
