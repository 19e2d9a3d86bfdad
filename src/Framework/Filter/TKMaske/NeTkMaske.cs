namespace GalmeVio.Framework.Filter.TKMaske
{
    /// <summary>
    /// Ob ein Filter ein Feld der Transfermaske nicht unterstützt, anbietet oder verlangt.
    /// </summary>
    public enum NeTkMaske
    {
        NichtUnterstuetzt,
        Optional,
        Pflicht,
    }
}
