/*
 * Storage location transfer object with name and label strings and a Tk for their status flags.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToLagerort : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        NiTkLagerort Tk { get; set; }
    }
}
