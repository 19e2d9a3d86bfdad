/*
 * Contract for a delivery-time transfer object: name, label, a length in days as Double, and its
 * Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToLieferzeit : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        Double DauerInTagen { get; set; }
        NiTkLieferzeit Tk { get; set; }
    }
}
