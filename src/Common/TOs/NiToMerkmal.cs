/*
 * Contract for a feature transfer object: name, label, description, lists of groups and values,
 * and its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToMerkmal : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        /// <summary>
        /// Group and value lists use the Common transfer interfaces, so items carry their own Tk.
        /// </summary>
        List<NiToMerkmalGruppe> Gruppen { get; set; }
        List<NiToMerkmalWert> Werte { get; set; }
        NiTkMerkmal Tk { get; set; }
    }
}
