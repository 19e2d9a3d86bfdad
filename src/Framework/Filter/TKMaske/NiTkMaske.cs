namespace GalmeVio.Framework.Filter.TKMaske
{
    /// <summary>
    /// Transfermaske: welche Felder eines Vorgangs übertragen werden.
    /// </summary>
    public interface NiTkMaske
    {
        GalmeVio.Framework.General.Vorgaenge.NiVorgang Vorgang { get; }
    }
}
