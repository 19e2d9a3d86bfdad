/*
 * Transfer-control flags for a credit card record, one NeToMemberStatus each for Inhaber,
 * Kartenart, KartenNr, Pruefziffer and GueltigBis. New returns a fresh instance of this concrete
 * type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkKreditkarte : NcTk, NiTkKreditkarte
    {
        #region M E M B E R

        public NeToMemberStatus Inhaber { get; set; }

        public NeToMemberStatus Kartenart { get; set; }

        public NeToMemberStatus KartenNr { get; set; }

        public NeToMemberStatus Pruefziffer { get; set; }

        public NeToMemberStatus GueltigBis { get; set; }

        #endregion M E M B E R

        public NcTkKreditkarte()
        { }

        public override NiTk New()
        {
            return new NcTkKreditkarte();
        }
    }
}
