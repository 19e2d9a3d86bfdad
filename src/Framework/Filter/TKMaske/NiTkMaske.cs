namespace GalmeVio.Framework.Filter.TKMaske
{
    /// <summary>
    /// Transfermaske: welche Felder eines Vorgangs übertragen werden.
    /// </summary>
    public interface NiTkMaske
    {
        GalmeVio.Framework.General.Vorgaenge.NiVorgang Vorgang { get; }
        void TKsKonfigurieren(System.Collections.Generic.List<GalmeVio.Common.TOs.NiTo> pTOs, NiTkMaske pTKMaske);
        System.Collections.Generic.List<string> AktiveElementeAbrufen();
    }
}
