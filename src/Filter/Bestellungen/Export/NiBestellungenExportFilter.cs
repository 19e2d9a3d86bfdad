namespace GalmeVio.Filter.Bestellungen.Export
{
    /// <summary>
    /// Exportfilter, der Bestellungen aus dem Quellsystem holt.
    /// </summary>
    public interface NiBestellungenExportFilter : NiExportFilterItem
    {
    }
}
