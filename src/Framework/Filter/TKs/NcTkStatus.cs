/*
 * Transfer-control flags for a status record: one NeToMemberStatus each for Name and Bezeichnung,
 * and New returns a fresh instance of this type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkStatus : NcTk, NiTkStatus
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        #endregion M E M B E R

        public NcTkStatus()
        { }

        public override NiTk New()
        {
            return new NcTkStatus();
        }
    }
}
