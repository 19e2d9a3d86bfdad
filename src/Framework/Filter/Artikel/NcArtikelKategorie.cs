/*
 * Describes an article category that can point to a parent category. It builds its text as a
 * breadcrumb path by walking up that parent chain, and categories can be sorted by that path text.
 */
using System.Collections.Generic;
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcArtikelKategorie : NiArtikelKategorie
    {

        #region Primitive Eigenschaften

        public string Name { get; set; }
        public string Bezeichnung { get; set; }

        public string Beschreibung { get; set; }

        public NiArtikelKategorie UebergeordneteKategorie { get; set; }
        #endregion

        public override string ToString()
        {
            return BreadCrumbErstellen();
        }

        public string BreadCrumbErstellen()
        {
            return BreadCrumbErstellen("->");
        }

        public string BreadCrumbErstellen(string pTrennzeichen)
        {
            string lBreadCrumb = Bezeichnung != null ? Bezeichnung : string.Empty;
            // Walks from the nearest parent up to the root and puts each label in front. For
            // example, root A, parent B, own label C and "->" give "A->B->C". A null own label
            // becomes empty, and a null parent label is formatted as empty text.
            for (NiArtikelKategorie lKategorie = UebergeordneteKategorie; lKategorie != null; lKategorie = lKategorie.UebergeordneteKategorie)
            {
                lBreadCrumb = string.Format("{0}{1}{2}", lKategorie.Bezeichnung, pTrennzeichen, lBreadCrumb);
            }
            return lBreadCrumb;
        }
    }

    public class ArtikelkategorieAscendingComparer : IComparer<NiArtikelKategorie>
    {
        public int Compare(NiArtikelKategorie objA, NiArtikelKategorie objB)
        {
            // Compares by ToString, which for NcArtikelKategorie is the breadcrumb, so a category
            // sorts under its parents' path. string.Compare uses culture-sensitive ordering.
            return string.Compare(objA.ToString(), objB.ToString());
        }
    }
}
