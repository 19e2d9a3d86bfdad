/*
 * Holds one order as a plain data object: the order number and date as captioned fields, plus the
 * customer, the position, fee and credit lists, shipping and payment details and the delivery and
 * invoice addresses as nested objects. The constructor sets only Tk. Every list and nested object
 * therefore stays null until the code that fills the order assigns it.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    /// <summary>
    /// Container-Objekt für eine Bestellung
    /// </summary>
    public class NcToBestellung : NcTo, NiToBestellung
    {
        [NaFeldInformation("Auftrags-Nr.", 0)]
        public String AuftragsNr { get; set; }

        [NaFeldInformation("Bestelldatum", 1)]
        public DateTime BestellDatum { get; set; }

        [NaInnerToInformation("Kunde")]
        public NiToKunde Kunde { get; set; }

        /// <summary>
        /// Null after construction, so code that adds positions must assign a list first; the same
        /// holds for Gebuehren and Gutschriften.
        /// </summary>
        [NaInnerToInformation("Positionen")]
        public List<NiToBestellPosition> Positionen { get; set; }

        [NaInnerToInformation("Gebühren")]
        public List<NiToGebuehr> Gebuehren { get; set; }

        [NaInnerToInformation("Gutschriften")]
        public List<NiToGutschrift> Gutschriften { get; set; }

        [NaInnerToInformation("Versand")]
        public NiToVersandInformation VersandInformation { get; set; }

        [NaInnerToInformation("Zahlung")]
        public NiToZahlungsInformation ZahlungsInformation { get; set; }

        [NaInnerToInformation("Lieferadresse")]
        public NiToAdresse Lieferadresse { get; set; }

        [NaInnerToInformation("Rechnungsadresse")]
        public NiToAdresse Rechnungsadresse { get; set; }

        public NiTkBestellung Tk { get; set; }

        public NcToBestellung()
            : base()
        {
            Tk = new NcTkBestellung();
        }
    }
}
