namespace GalmeVio.Filter.Artikel.ExportUpdate
{
    /// <summary>
    /// Exportfilter, der Artikel für eine Aktualisierung im Zielsystem holt.
    /// </summary>
    public interface NiArtikelExportUpdateFilter : NiExportFilterItem
    {
    }
}
