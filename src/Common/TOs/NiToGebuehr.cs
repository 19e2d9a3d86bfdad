/*
 * Fee transfer object: name, label, description, tax rate, and the fee as gross and net doubles.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToGebuehr : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        Double Steuersatz { get; set; }
        Double GebuehrBrutto { get; set; }
        Double GebuehrNetto { get; set; }
        NiTkGebuehr Tk { get; set; }
    }
}
