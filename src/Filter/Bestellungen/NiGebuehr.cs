/*
 * Describes a fee type by a name, a caption and a description.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Bestellungen
{
    public interface NiGebuehr
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
    }
}
