namespace menu
{
    /// <summary>
    /// Seitenverhaeltnis eines Aufloesungsformats: eins 1:1, zwei 4:3, drei 3:2, vier 16:10,
    /// funf 16:9 (siehe CamFormat.ToString).
    /// </summary>
    public enum formats
    {
        eins,
        zwei,
        drei,
        vier,
        funf
    }
}
