namespace GalmeVio.Filter.Buchungen.Export
{
    /// <summary>
    /// Exportfilter, der Buchungen (Zahlungseingänge) aus dem Quellsystem holt.
    /// </summary>
    public interface NiBuchungenExportFilter : NiExportFilterItem
    {
    }
}
