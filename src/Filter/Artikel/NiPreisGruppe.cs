/*
 * Price-group contract exposing only name, label and description strings.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Artikel
{
    public interface NiPreisGruppe
    {
        string Name { get; set; }
        string Bezeichnung { get; set; }
        string Beschreibung { get; set; }
    }
}
