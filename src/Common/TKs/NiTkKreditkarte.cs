/*
 * Status flags for a credit card's fields: holder, card type, number, check digit and expiry date.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkKreditkarte : NiTk
    {
        NeToMemberStatus Inhaber { get; set; }
        NeToMemberStatus Kartenart { get; set; }
        NeToMemberStatus KartenNr { get; set; }
        NeToMemberStatus Pruefziffer { get; set; }
        NeToMemberStatus GueltigBis { get; set; }
    }
}
