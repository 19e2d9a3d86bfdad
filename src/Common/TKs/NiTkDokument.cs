/*
 * Status flags for a document's fields; Zugriffsart flags the NeDokumentenZugriffsArt choice
 * between file and URL.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkDokument : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Zugriffsart { get; set; }
        NeToMemberStatus Pfad { get; set; }
        NeToMemberStatus Dokument { get; set; }
    }
}
