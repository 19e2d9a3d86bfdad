/*
 * Status flags for a single feature value: its name, its description and the value itself.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkMerkmalWert : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus Wert { get; set; }
    }
}
