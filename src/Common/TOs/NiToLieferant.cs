/*
 * Supplier transfer object: name, label, the supplier's article number, the gross and net purchase
 * prices as doubles, and a Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToLieferant : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String ArtikelNr { get; set; }
        Double EKBruttoPreis { get; set; }
        Double EKNettoPreis { get; set; }
        NiTkLieferant Tk { get; set; }
    }
}
