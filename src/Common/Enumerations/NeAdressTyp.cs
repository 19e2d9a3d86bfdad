/*
 * Enumerations for address role, salutation and document access; NiToKunde.StandardAdressen is
 * keyed by NeAdressTyp, so it holds one default address per type.
 */
namespace GalmeVio.Common.Enumerations
{
    public enum NeAdressTyp
    {
        Kundenadresse,
        Rechnungsadresse,
        Lieferadresse
    }

    public enum NeAnrede
    {
        Unbekannt,
        Mann,
        Frau
    }

    /// <summary>
    /// Wie ein Dokument erreicht wird.
    /// </summary>
    public enum NeDokumentenZugriffsArt
    {
        Datei,
        URL
    }
}
