/*
 * Records, for a feature transfer object, whether Name, Bezeichnung, Beschreibung, Gruppen and
 * Werte were filled, tracking the two lists the same way as the text fields. The NcTk constructor
 * starts all five at NichtGefuellt, and New gives the blank copy that Clone and
 * MaximalesTKBestimmen start from.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkMerkmal : NcTk, NiTkMerkmal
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

        public NeToMemberStatus Gruppen
        {
            get;
            set;
        }

        public NeToMemberStatus Werte
        {
            get;
            set;
        }
        #endregion

        #region Konstruktoren

        public NcTkMerkmal()
            : base()
        {
        }

        public override NiTk New()
        {
            return new NcTkMerkmal();
        }
        #endregion
    }
}
