/*
 * Transfer-control flags for a product category, one NeToMemberStatus each for Name, Bezeichnung,
 * Beschreibung, the parent-category link and BreadCrumb. New returns a fresh instance of this same
 * type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkArtikelKategorie : NcTk, NiTkArtikelKategorie
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        public NeToMemberStatus UebergeordneteKategorie { get; set; }

        public NeToMemberStatus BreadCrumb { get; set; }

        #endregion M E M B E R

        public NcTkArtikelKategorie()
        { }

        public override NiTk New()
        {
            return new NcTkArtikelKategorie();
        }
    }
}
