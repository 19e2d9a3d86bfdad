/*
 * Transfer-control flags for an image record, one NeToMemberStatus each for Name, Zugriffsart,
 * Pfad, the Bild content, MD5Hash and URL. New creates a fresh instance of this type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkBild : NcTk, NiTkBild
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Zugriffsart { get; set; }

        public NeToMemberStatus Pfad { get; set; }

        public NeToMemberStatus Bild { get; set; }

        public NeToMemberStatus MD5Hash { get; set; }

        public NeToMemberStatus URL { get; set; }

        #endregion M E M B E R

        public NcTkBild()
        { }

        public override NiTk New()
        {
            return new NcTkBild();
        }
    }
}
