/*
 * Transfer-control flags for a single product price entry: the PreisGruppe it belongs to, the
 * AbMenge quantity threshold, and net, gross and special prices, each with its own
 * NeToMemberStatus. New creates a fresh instance.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkArtikelPreis : NcTk, NiTkArtikelPreis
    {
        #region M E M B E R

        public NeToMemberStatus PreisGruppe { get; set; }

        public NeToMemberStatus AbMenge { get; set; }

        public NeToMemberStatus Nettopreis { get; set; }

        public NeToMemberStatus Bruttopreis { get; set; }

        public NeToMemberStatus NettoSonderpreis { get; set; }

        public NeToMemberStatus BruttoSonderpreis { get; set; }

        #endregion M E M B E R

        public NcTkArtikelPreis()
        {}

        public override NiTk New()
        {
            return new NcTkArtikelPreis();
        }
    }
}
