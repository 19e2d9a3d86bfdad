namespace GalmeVio.Filter.Kunden.Export
{
    /// <summary>
    /// Exportfilter, der Kunden aus dem Quellsystem holt.
    /// </summary>
    public interface NiKundenExportFilter : NiExportFilterItem
    {
    }
}
