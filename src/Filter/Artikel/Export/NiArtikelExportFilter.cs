namespace GalmeVio.Filter.Artikel.Export
{
    /// <summary>
    /// Exportfilter, der Artikel aus dem Quellsystem holt.
    /// </summary>
    public interface NiArtikelExportFilter : NiExportFilterItem
    {
    }
}
