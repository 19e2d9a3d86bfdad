/*
 * Transfer-control flags for a supplier record: Name, Bezeichnung, the supplier's ArtikelNr, and
 * gross and net purchase prices. New returns a fresh instance of this same type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkLieferant : NcTk, NiTkLieferant
    {
        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Bezeichnung { get; set; }

        public NeToMemberStatus ArtikelNr { get; set; }

        public NeToMemberStatus EKBruttoPreis { get; set; }

        public NeToMemberStatus EKNettoPreis { get; set; }

        public NcTkLieferant()
        { }

        public override NiTk New()
        {
            return new NcTkLieferant();
        }
    }
}
