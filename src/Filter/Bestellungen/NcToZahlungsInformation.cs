/*
 * Holds the payment details of an order: method caption and description, gross and net payment
 * fees, tax rate, payment terms as a nested object, paid date, transaction ID and a note.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    public class NcToZahlungsInformation : NcTo, NiToZahlungsInformation
    {
        [NaFeldInformation(false)]
        public String Name { get; set; }

        [NaFeldInformation("Zahlungsart", 0)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }

        [NaFeldInformation("Zahlung brutto", 2)]
        public Double ZahlungsgebuehrenBrutto { get; set; }

        [NaFeldInformation("Zahlung netto", 3)]
        public Double ZahlungsgebuehrenNetto { get; set; }

        [NaFeldInformation("Steuersatz", 4)]
        public Double Steuersatz { get; set; }

        /// <summary>
        /// Nested object, not a numbered field; it stays null after construction.
        /// </summary>
        [NaInnerToInformation("ZahlungsKondition")]
        public NiToZahlungsKondition ZahlungsKondition { get; set; }

        /// <summary>
        /// Numbering continues at 5 right after Steuersatz, because the nested payment terms take
        /// no number. The date is nullable, so a payment without a date holds null.
        /// </summary>
        [NaFeldInformation("Bezahldatum", 5)]
        public DateTime? BezahlDatum { get; set; }

        [NaFeldInformation("Transaktions-ID", 6)]
        public String TransaktionsID { get; set; }

        [NaFeldInformation("Hinweis", 7)]
        public String Hinweis { get; set; }

        public NiTkZahlungsInformation Tk { get; set; }

        public NcToZahlungsInformation()
            : base()
        {
            Tk = new NcTkZahlungsInformation();
        }
    }
}
