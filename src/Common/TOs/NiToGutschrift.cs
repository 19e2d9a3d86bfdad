/*
 * Credit note transfer object: name, label, description, tax rate, and the credit as gross and net
 * doubles.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToGutschrift : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        Double Steuersatz { get; set; }
        Double GutschriftBrutto { get; set; }
        Double GutschriftNetto { get; set; }
        NiTkGutschrift Tk { get; set; }
    }
}
