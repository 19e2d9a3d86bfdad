/*
 * Feature contract with name, label, description, and lists of groups and values from this
 * namespace.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Artikel
{
    public interface NiMerkmal
    {
        string Name { get; set; }
        string Bezeichnung { get; set; }
        string Beschreibung { get; set; }
        List<NiMerkmalGruppe> Gruppen { get; set; }
        List<NiMerkmalWert> Werte { get; set; }
    }
}
