/*
 * Transfer-control flags for a newsletter record, one NeToMemberStatus each for Name, Email and
 * NewsletterAbonniert. New returns a fresh instance whose flags hold the enum default.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkNewsletter : NcTk, NiTkNewsletter
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Email { get; set; }

        public NeToMemberStatus NewsletterAbonniert { get; set; }

        #endregion M E M B E R

        public NcTkNewsletter()
        { }

        public override NiTk New()
        {
            return new NcTkNewsletter();
        }
    }
}
