/*
 * Holds one booked payment together with the order it belongs to. Its fields are date, payer name
 * and company, gross amount, purpose text, order number, difference to the order and transaction
 * ID, numbered 0 to 7. The constructor leaves Auftrag null, so the linked order exists only once
 * something assigns it.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    /// <summary>
    /// Container-Objekt für eine Buchung (einen Zahlungseingang) und den Auftrag, dem sie zugeordnet ist
    /// </summary>
    public class NcToBuchung : NcTo, NiToBuchung
    {
        [NaFeldInformation("Datum", 0)]
        public DateTime Datum { get; set; }

        [NaFeldInformation("Name", 1)]
        public String Name { get; set; }

        [NaFeldInformation("Firma", 2)]
        public String Firma { get; set; }

        /// <summary>
        /// Captioned just "Betrag", although the property holds the gross amount.
        /// </summary>
        [NaFeldInformation("Betrag", 3)]
        public Double Bruttobetrag { get; set; }

        [NaFeldInformation("Verwendungszweck", 4)]
        public String Verwendungszweck { get; set; }

        [NaFeldInformation("Auftrags-Nr.", 5)]
        public String AuftragsNr { get; set; }

        [NaFeldInformation("Differenz zum Auftrag", 6)]
        public Double BruttoAuftragsDifferenz { get; set; }

        [NaFeldInformation("Transaktions-ID", 7)]
        public String TransaktionsID { get; set; }

        [NaInnerToInformation("Auftrag")]
        public NiToBestellung Auftrag { get; set; }

        public NiTkBuchung Tk { get; set; }

        public NcToBuchung()
            : base()
        {
            Tk = new NcTkBuchung();
        }
    }
}
