/*
 * Transfer-control flags for a URL record, one NeToMemberStatus each for Name and URL. New creates
 * a fresh instance of this type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkURL : NcTk, NiTkURL
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus URL { get; set; }

        #endregion M E M B E R

        public NcTkURL()
        { }

        public override NiTk New()
        {
            return new NcTkURL();
        }
    }
}
