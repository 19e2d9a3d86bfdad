/*
 * Contract for a feature-value transfer object: name, description, the value as a string, and its
 * Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToMerkmalWert : NiTo
    {
        String Name { get; set; }
        String Beschreibung { get; set; }
        String Wert { get; set; }
        NiTkMerkmalWert Tk { get; set; }
    }
}
