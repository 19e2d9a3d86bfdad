/*
 * Article category transfer object; UebergeordneteKategorie links to the parent category, and
 * BreadCrumb holds a path string next to that link.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToArtikelKategorie : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        NiToArtikelKategorie UebergeordneteKategorie { get; set; }
        String BreadCrumb { get; set; }
        NiTkArtikelKategorie Tk { get; set; }
    }
}
