/*
 * Status flags for a feature's name, label and description, plus its Gruppen and Werte
 * collections.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkMerkmal : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus Gruppen { get; set; }
        NeToMemberStatus Werte { get; set; }
    }
}
