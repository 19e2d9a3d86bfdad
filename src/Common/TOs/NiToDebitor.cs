/*
 * Debtor transfer object holding a 64-bit debtor number and its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToDebitor : NiTo
    {
        Int64 DebitorenNr { get; set; }
        NiTkDebitor Tk { get; set; }
    }
}
