/*
 * Status flags for a newsletter entry: name, email and subscription state.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkNewsletter : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Email { get; set; }
        NeToMemberStatus NewsletterAbonniert { get; set; }
    }
}
