/*
 * Concrete bank-account transfer object: holder, bank code, bank name, account number, IBAN and
 * BIC as labelled strings indexed 0 to 5, with a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    public class NcToBankverbindung : NcTo, NiToBankverbindung
    {
        [NaFeldInformation("Inhaber", 0)]
        public String Inhaber { get; set; }

        /// <summary>
        /// Old-style code and number sit beside IBAN and BIC; each is its own string, and none is
        /// checked or derived here.
        /// </summary>
        [NaFeldInformation("BLZ", 1)]
        public String BLZ { get; set; }

        [NaFeldInformation("Bank", 2)]
        public String Bank { get; set; }

        [NaFeldInformation("Konto-Nr.", 3)]
        public String KontoNr { get; set; }

        [NaFeldInformation("IBAN", 4)]
        public String IBAN { get; set; }

        [NaFeldInformation("BIC", 5)]
        public String BIC { get; set; }

        public NiTkBankverbindung Tk { get; set; }

        public NcToBankverbindung()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkBankverbindung();
        }
    }
}
