/*
 * Transfer-control flags for a packaging unit, one NeToMemberStatus each for Menge, Grundmenge and
 * Einheit. New returns a new instance of this concrete type through the NiTk interface.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkVerpackungsEinheit : NcTk, NiTkVerpackungsEinheit
    {
        #region M E M B E R

        public NeToMemberStatus Menge { get; set; }

        public NeToMemberStatus Grundmenge { get; set; }

        public NeToMemberStatus Einheit { get; set; }

        #endregion M E M B E R

        public NcTkVerpackungsEinheit()
        { }

        public override NiTk New()
        {
            return new NcTkVerpackungsEinheit();
        }
    }
}
