/*
 * Transfer-control flags for a booking record, with one NeToMemberStatus for each of its nine
 * fields: Datum, Name, Firma, AuftragsNr, Bruttobetrag, BruttoAuftragsDifferenz, Verwendungszweck,
 * Auftrag and TransaktionsID.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Framework.Filter.TKs
{
    public class NcTkBuchung : NcTk, NiTkBuchung
    {
        #region M E M B E R

        public NeToMemberStatus Datum { get; set; }

        public NeToMemberStatus Name { get; set; }

        public NeToMemberStatus Firma { get; set; }

        public NeToMemberStatus AuftragsNr { get; set; }

        public NeToMemberStatus Bruttobetrag { get; set; }

        public NeToMemberStatus BruttoAuftragsDifferenz { get; set; }

        public NeToMemberStatus Verwendungszweck { get; set; }

        public NeToMemberStatus Auftrag { get; set; }

        public NeToMemberStatus TransaktionsID { get; set; }

        #endregion M E M B E R

        public NcTkBuchung()
        { }

        /// <summary>
        /// Lets callers that hold only the NiTk interface create a new booking flag set, with every
        /// flag at the enum default.
        /// </summary>
        public override NiTk New()
        {
            return new NcTkBuchung();
        }
    }
}
