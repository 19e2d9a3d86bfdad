/*
 * Status flags for a supplier's fields, including its article number and its gross and net
 * purchase prices.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkLieferant : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus ArtikelNr { get; set; }
        NeToMemberStatus EKBruttoPreis { get; set; }
        NeToMemberStatus EKNettoPreis { get; set; }
    }
}
