/*
 * Describes a customer group by a name, a caption and a description.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Kunden
{
    public interface NiKundenGruppe
    {
        string Name { get; set; }
        string Bezeichnung { get; set; }
        string Beschreibung { get; set; }
    }
}
