/*
 * Transfer-control flags for a document record: Name, Bezeichnung, Zugriffsart, Pfad and the
 * Dokument content itself, one NeToMemberStatus each. New creates a fresh instance of this type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkDokument : NcTk, NiTkDokument
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Zugriffsart { get; set; }

        public NeToMemberStatus Pfad { get; set; }

        public NeToMemberStatus Dokument { get; set; }

        #endregion M E M B E R

        public NcTkDokument()
        { }

        public override NiTk New()
        {
            return new NcTkDokument();
        }
    }
}
