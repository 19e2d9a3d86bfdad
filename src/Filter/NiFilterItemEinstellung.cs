namespace GalmeVio.Filter
{
    /// <summary>
    /// Einstellungsseite eines Vorgangs mit seinem Import- und Exportfilter.
    /// </summary>
    public interface NiFilterItemEinstellung
    {
        string Name { get; set; }
        NiFilterItem ImportFilter { get; set; }
        NiFilterItem ExportFilter { get; set; }
    }
}
