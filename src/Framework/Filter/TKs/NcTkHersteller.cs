/*
 * Transfer-control flags for a manufacturer record, one NeToMemberStatus each for Name,
 * Bezeichnung, Beschreibung, ArtikelNr and EAN. New returns a fresh instance of this type, whose
 * flags start at the enum default.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkHersteller : NcTk, NiTkHersteller
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        public NeToMemberStatus ArtikelNr { get; set; }

        public NeToMemberStatus EAN { get; set; }

        #endregion M E M B E R

        public NcTkHersteller()
        { }

        public override NiTk New()
        {
            return new NcTkHersteller();
        }
    }
}
