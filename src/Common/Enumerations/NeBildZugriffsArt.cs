namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Wie ein Exportfilter die Bilder seiner Artikel liefert: gar nicht oder mit dem Export.
    /// </summary>
    public enum NeBildZugriffsArt
    {
        kBildKeine,
        Export,
    }
}
