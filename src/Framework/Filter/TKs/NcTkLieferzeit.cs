/*
 * Transfer-control flags for a delivery-time record, one NeToMemberStatus each for Name,
 * Bezeichnung and DauerInTagen. New creates a new instance of this same type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkLieferzeit : NcTk, NiTkLieferzeit
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }
        
        public NeToMemberStatus DauerInTagen { get; set; }

        #endregion M E M B E R

        public NcTkLieferzeit()
        { }

        public override NiTk New()
        {
            return new NcTkLieferzeit();
        }
    }
}
