/*
 * Status flags for an article price entry: price group, minimum quantity, and the net, gross and
 * special prices, each a combinable NeToMemberStatus value.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkArtikelPreis : NiTk
    {
        NeToMemberStatus PreisGruppe { get; set; }
        NeToMemberStatus AbMenge { get; set; }
        NeToMemberStatus Nettopreis { get; set; }
        NeToMemberStatus Bruttopreis { get; set; }
        NeToMemberStatus NettoSonderpreis { get; set; }
        NeToMemberStatus BruttoSonderpreis { get; set; }
    }
}
