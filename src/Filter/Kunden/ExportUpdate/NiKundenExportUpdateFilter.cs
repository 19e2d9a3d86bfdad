namespace GalmeVio.Filter.Kunden.ExportUpdate
{
    /// <summary>
    /// Exportfilter, der Kunden für eine Aktualisierung im Zielsystem holt.
    /// </summary>
    public interface NiKundenExportUpdateFilter : NiExportFilterItem
    {
    }
}
