/*
 * Contract for a price-group transfer object: name, label, description and its Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToPreisGruppe : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        NiTkPreisGruppe Tk { get; set; }
    }
}
