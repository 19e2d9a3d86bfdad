/*
 * Bank account transfer object: holder, bank, BLZ, account number, IBAN and BIC as strings, plus
 * its Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToBankverbindung : NiTo
    {
        String Inhaber { get; set; }
        String BLZ { get; set; }
        String Bank { get; set; }
        String KontoNr { get; set; }
        String IBAN { get; set; }
        String BIC { get; set; }
        NiTkBankverbindung Tk { get; set; }
    }
}
