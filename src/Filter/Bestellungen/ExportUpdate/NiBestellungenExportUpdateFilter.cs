namespace GalmeVio.Filter.Bestellungen.ExportUpdate
{
    /// <summary>
    /// Exportfilter, der Bestellungen für eine Aktualisierung im Zielsystem holt.
    /// </summary>
    public interface NiBestellungenExportUpdateFilter : NiExportFilterItem
    {
    }
}
