/*
 * Status flags for a packaging unit: quantity, base quantity and unit.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkVerpackungsEinheit : NiTk
    {
        NeToMemberStatus Menge { get; set; }
        NeToMemberStatus Grundmenge { get; set; }
        NeToMemberStatus Einheit { get; set; }
    }
}
