/*
 * Status flags for a unit's name, label and description fields.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkEinheit : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
    }
}
