/*
 * Manufacturer transfer object with a name, label and description, its own article number and EAN,
 * and a Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToHersteller : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        String ArtikelNr { get; set; }
        String EAN { get; set; }
        NiTkHersteller Tk { get; set; }
    }
}
