/*
 * Status flags for an article attribute's name, label and parent-attribute reference, one
 * NeToMemberStatus each.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkArtikelAttribut : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus UebergeordnetesAttribut { get; set; }
    }
}
