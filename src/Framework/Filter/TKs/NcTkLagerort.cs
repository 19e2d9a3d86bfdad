/*
 * Transfer-control flags for a storage location, one NeToMemberStatus each for Name and
 * Bezeichnung. New returns a fresh instance.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkLagerort : NcTk, NiTkLagerort
    {
        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NcTkLagerort()
        { }

        public override NiTk New()
        {
            return new NcTkLagerort();
        }
    }
}
