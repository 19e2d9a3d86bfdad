/*
 * Transfer-control flags for a product attribute, one NeToMemberStatus each for Name, Bezeichnung
 * and the link to its parent attribute. New returns a fresh instance of this type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkArtikelAttribut : NcTk, NiTkArtikelAttribut
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus UebergeordnetesAttribut { get; set; }

        #endregion M E M B E R

        public NcTkArtikelAttribut()
        { }

        public override NiTk New()
        {
            return new NcTkArtikelAttribut();
        }
    }
}
