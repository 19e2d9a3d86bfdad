/*
 * Contract for a feature-group transfer object with name, label and description text plus its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToMerkmalGruppe : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        NiTkMerkmalGruppe Tk { get; set; }
    }
}
