/*
 * Order transfer object: order number and date, the ordering customer, lists of lines, fees and
 * credits, shipping and payment information, separate delivery and invoice addresses, and a Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToBestellung : NiTo
    {
        String AuftragsNr { get; set; }
        DateTime BestellDatum { get; set; }
        NiToKunde Kunde { get; set; }
        List<NiToBestellPosition> Positionen { get; set; }
        List<NiToGebuehr> Gebuehren { get; set; }
        List<NiToGutschrift> Gutschriften { get; set; }
        NiToVersandInformation VersandInformation { get; set; }
        NiToZahlungsInformation ZahlungsInformation { get; set; }
        NiToAdresse Lieferadresse { get; set; }
        NiToAdresse Rechnungsadresse { get; set; }
        NiTkBestellung Tk { get; set; }
    }
}
