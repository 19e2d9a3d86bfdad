namespace GalmeVio.Filter
{
    /// <summary>
    /// Ein Import- oder Exportfilter eines Vorgangs.
    /// </summary>
    public interface NiFilterItem
    {
        GalmeVio.Framework.Filter.TKMaske.NiTkMaske TkMaskeErstellen();
    }
}
