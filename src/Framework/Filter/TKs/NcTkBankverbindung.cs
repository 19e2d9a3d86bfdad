/*
 * Transfer-control flags for a bank account record, one NeToMemberStatus each for Inhaber, BLZ,
 * Bank and KontoNr, plus IBAN and BIC. New returns a fresh instance of this type.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkBankverbindung : NcTk, NiTkBankverbindung
    {
        #region M E M B E R

        public NeToMemberStatus Inhaber { get; set; }

        public NeToMemberStatus BLZ { get; set; }

        public NeToMemberStatus Bank { get; set; }

        public NeToMemberStatus KontoNr { get; set; }

        public NeToMemberStatus IBAN { get; set; }

        public NeToMemberStatus BIC { get; set; }

        #endregion M E M B E R

        public NcTkBankverbindung()
        { }

        public override NiTk New()
        {
            return new NcTkBankverbindung();
        }
    }
}
