/*
 * Status flags for an order's payment information: name and description, the gross and net payment
 * fees, the tax rate, the payment terms, the payment date, the transaction ID and a note.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkZahlungsInformation : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus ZahlungsgebuehrenBrutto { get; set; }
        NeToMemberStatus ZahlungsgebuehrenNetto { get; set; }
        NeToMemberStatus Steuersatz { get; set; }
        NeToMemberStatus ZahlungsKondition { get; set; }
        NeToMemberStatus BezahlDatum { get; set; }
        NeToMemberStatus TransaktionsID { get; set; }
        NeToMemberStatus Hinweis { get; set; }
    }
}
