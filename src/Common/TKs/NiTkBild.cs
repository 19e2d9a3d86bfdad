/*
 * Status flags for an image's fields; Pfad, Bild and URL each get a flag, and MD5Hash has one
 * alongside them.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkBild : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Zugriffsart { get; set; }
        NeToMemberStatus Pfad { get; set; }
        NeToMemberStatus Bild { get; set; }
        NeToMemberStatus MD5Hash { get; set; }
        NeToMemberStatus URL { get; set; }
    }
}
