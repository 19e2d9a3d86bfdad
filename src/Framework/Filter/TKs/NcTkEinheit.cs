/*
 * Transfer-control flags for a unit record, one NeToMemberStatus each for Name, Bezeichnung and
 * Beschreibung. New creates a new instance of this same type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkEinheit : NcTk, NiTkEinheit
    {
        #region M E M B E R

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus Beschreibung { get; set; }

        #endregion M E M B E R

        public NcTkEinheit()
        { }

        public override NiTk New()
        {
            return new NcTkEinheit();
        }
    }
}
