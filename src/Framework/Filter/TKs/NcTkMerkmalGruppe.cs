/*
 * Records, for a feature group transfer object, whether Name, Bezeichnung and Beschreibung were
 * filled. The NcTk constructor starts all three at NichtGefuellt, and New supplies the blank
 * instance that cloning and merging need.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkMerkmalGruppe : NcTk, NiTkMerkmalGruppe
    {
        #region NiMerkmal Members

        public NeToMemberStatus Name
        {
            get;
            set;
        }

        public NeToMemberStatus Bezeichnung
        {
            get;
            set;
        }

        public NeToMemberStatus Beschreibung
        {
            get;
            set;
        }
        #endregion

        #region Konstruktoren

        public NcTkMerkmalGruppe()
            : base()
        {
        }

        public override NiTk New()
        {
            return new NcTkMerkmalGruppe();
        }
        #endregion
    }
}
