/*
 * Transfer-control flags for a fee record, one NeToMemberStatus each for Name, Bezeichnung,
 * Beschreibung, Steuersatz and the gross and net fee amounts. New returns a fresh instance of this
 * type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkGebuehr : NcTk, NiTkGebuehr
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        public NeToMemberStatus Steuersatz { get; set; }

        public NeToMemberStatus GebuehrBrutto { get; set; }

        public NeToMemberStatus GebuehrNetto { get; set; }

        #endregion M E M B E R

        public NcTkGebuehr()
        { }

        public override NiTk New()
        {
            return new NcTkGebuehr();
        }
    }
}
