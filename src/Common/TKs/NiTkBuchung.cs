/*
 * Status flags for a booking's fields; the booking refers to an order both by AuftragsNr and by
 * the Auftrag object, and BruttoAuftragsDifferenz has its own flag.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkBuchung : NiTk
    {
        NeToMemberStatus Datum { get; set; }
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Firma { get; set; }
        NeToMemberStatus AuftragsNr { get; set; }
        NeToMemberStatus Bruttobetrag { get; set; }
        NeToMemberStatus BruttoAuftragsDifferenz { get; set; }
        NeToMemberStatus Verwendungszweck { get; set; }
        NeToMemberStatus Auftrag { get; set; }
        NeToMemberStatus TransaktionsID { get; set; }
    }
}
