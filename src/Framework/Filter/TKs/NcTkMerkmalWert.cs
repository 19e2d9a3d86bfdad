/*
 * Records, for a feature value transfer object, whether Name, Beschreibung and Wert were filled.
 * All three start as NichtGefuellt through the NcTk constructor, and Clone and
 * MaximalesTKBestimmen match them by property name.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkMerkmalWert : NcTk, NiTkMerkmalWert
    {
        #region NiMerkmalWert Members

        public NeToMemberStatus Name
        {
            get;
            set;
        }

        public NeToMemberStatus Beschreibung
        {
            get;
            set;
        }

        public NeToMemberStatus Wert
        {
            get;
            set;
        }
        #endregion

        #region Konstruktoren

        public NcTkMerkmalWert()
            : base()
        {
        }

        public override NiTk New()
        {
            return new NcTkMerkmalWert();
        }
        #endregion
    }
}
