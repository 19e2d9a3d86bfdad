/*
 * Contract for a payment-condition transfer object: name, label, description and its Tk,
 * referenced by payment information.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToZahlungsKondition : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        NiTkZahlungsKondition Tk { get; set; }
    }
}
