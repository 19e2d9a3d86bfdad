/*
 * Status flags for a bank account's fields, covering both the BLZ and KontoNr pair and the IBAN
 * and BIC pair.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkBankverbindung : NiTk
    {
        NeToMemberStatus Inhaber { get; set; }
        NeToMemberStatus BLZ { get; set; }
        NeToMemberStatus Bank { get; set; }
        NeToMemberStatus KontoNr { get; set; }
        NeToMemberStatus IBAN { get; set; }
        NeToMemberStatus BIC { get; set; }
    }
}
