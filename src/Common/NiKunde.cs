/*
 * Read-only view of the licensed customer: registration key, license type, cloud user, and the
 * transfer quotas for orders and articles.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common
{
    /// <summary>
    /// Der Lizenzkunde mit seinen Transfergrenzen.
    /// </summary>
    public interface NiKunde
    {
        string Registrierungsschluessel { get; }
        NeLizenzTyp LizenzTyp { get; }
        int ErlaubteTransfermengeBestellungen { get; }
        int ErlaubteAnzahlArtikeltransfers { get; }
        string CloudBenutzer { get; }
    }
}
