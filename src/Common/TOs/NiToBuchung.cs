/*
 * Booking transfer object: date, name and company, gross amount, the difference to the order,
 * purpose, transaction ID, and the order as both an object and a number.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToBuchung : NiTo
    {
        DateTime Datum { get; set; }
        String Name { get; set; }
        String Firma { get; set; }
        Double Bruttobetrag { get; set; }
        Double BruttoAuftragsDifferenz { get; set; }
        NiToBestellung Auftrag { get; set; }
        String Verwendungszweck { get; set; }
        String TransaktionsID { get; set; }
        String AuftragsNr { get; set; }
        NiTkBuchung Tk { get; set; }
    }
}
