/*
 * Transfer-control flags for a payment condition, one NeToMemberStatus each for Name, Bezeichnung
 * and Beschreibung. New returns a fresh instance of this concrete type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkZahlungsKondition : NcTk, NiTkZahlungsKondition
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        #endregion M E M B E R

        public NcTkZahlungsKondition()
        { }

        public override NiTk New()
        {
            return new NcTkZahlungsKondition();
        }
    }
}
