/*
 * Status flags for each field of an article category, including its parent-category link and
 * BreadCrumb path; each property is a combinable NeToMemberStatus.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkArtikelKategorie : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus UebergeordneteKategorie { get; set; }
        NeToMemberStatus BreadCrumb { get; set; }
    }
}
