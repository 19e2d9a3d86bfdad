/*
 * Status flags for the two fields of a named URL entry.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkURL : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus URL { get; set; }
    }
}
