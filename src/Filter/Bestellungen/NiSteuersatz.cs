/*
 * Describes a tax rate by a name, its numeric rate, a caption and a description.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Bestellungen
{
    public interface NiSteuersatz
    {
        String Name { get; set; }
        double Steuersatz { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
    }
}
