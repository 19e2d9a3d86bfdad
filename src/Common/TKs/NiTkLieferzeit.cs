/*
 * Status flags for a delivery time, whose duration is given in days.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkLieferzeit : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus DauerInTagen { get; set; }
    }
}
