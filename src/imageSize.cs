namespace menu
{
    /// <summary>
    /// Groesse eines gespeicherten Bildes: Kamerabild, halbe Groesse, wie angezeigt, volle Groesse.
    /// </summary>
    public enum imageSize
    {
        isNormal,
        isHalf,
        isDisplay,
        isFull
    }
}
