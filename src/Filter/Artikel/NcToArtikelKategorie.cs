/*
 * Concrete category transfer object: hidden name, labelled label, description and path, a parent
 * category, and a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    public class NcToArtikelKategorie : NcTo, NiToArtikelKategorie
    {
        [NaFeldInformation(false)]
        public String Name { get; set; }

        [NaFeldInformation("Bezeichnung", 0)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }

        /// <summary>
        /// Parent of the same interface type, so categories can chain; null marks the top.
        /// </summary>
        [NaInnerToInformation("UebergeordneteKategorie")]
        public NiToArtikelKategorie UebergeordneteKategorie { get; set; }

        /// <summary>
        /// Labelled Pfad with index 2, after Beschreibung's 1, though declared after the parent;
        /// indexes, not declaration order, number the fields.
        /// </summary>
        [NaFeldInformation("Pfad", 2)]
        public String BreadCrumb { get; set; }

        public NiTkArtikelKategorie Tk { get; set; }

        public NcToArtikelKategorie()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkArtikelKategorie();
        }
    }
}
