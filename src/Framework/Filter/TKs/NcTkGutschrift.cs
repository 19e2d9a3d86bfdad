/*
 * Transfer-control flags for a credit note record, one NeToMemberStatus each for Name,
 * Bezeichnung, Beschreibung, Steuersatz and the gross and net credit amounts. New returns a fresh
 * instance.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkGutschrift : NcTk, NiTkGutschrift
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        public NeToMemberStatus Steuersatz { get; set; }

        public NeToMemberStatus GutschriftBrutto { get; set; }

        public NeToMemberStatus GutschriftNetto { get; set; }

        #endregion M E M B E R

        public NcTkGutschrift()
        { }

        public override NiTk New()
        {
            return new NcTkGutschrift();
        }
    }
}
