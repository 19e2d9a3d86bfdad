/*
 * Category contract with name, label, description and a parent of the same interface type.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Filter.Artikel
{
    public interface NiArtikelKategorie
    {
        string Name { get; set; }
        string Bezeichnung { get; set; }
        string Beschreibung { get; set; }
        NiArtikelKategorie UebergeordneteKategorie { get; set; }
    }
}
