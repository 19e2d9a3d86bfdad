/*
 * Customer transfer object: a main address, default addresses keyed by NeAdressTyp with one for
 * each type, a bank account and a Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToKunde : NiTo
    {
        NiToAdresse KundenAdresse { get; set; }
        Dictionary<NeAdressTyp, NiToAdresse> StandardAdressen { get; set; }
        NiToBankverbindung Bankverbindung { get; set; }
        NiTkKunde Tk { get; set; }
    }
}
