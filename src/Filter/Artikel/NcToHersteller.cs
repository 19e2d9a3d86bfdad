/*
 * Concrete manufacturer transfer object: hidden name, labelled label, description, the
 * manufacturer's article number and EAN, and a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    public class NcToHersteller : NcTo, NiToHersteller
    {
        /// <summary>
        /// Flagged false instead of given a label and index.
        /// </summary>
        [NaFeldInformation(false)]
        public String Name { get; set; }

        /// <summary>
        /// Shown under the text Hersteller, index 0.
        /// </summary>
        [NaFeldInformation("Hersteller", 0)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }

        /// <summary>
        /// The manufacturer's own number, apart from the article's ArtikelNr in NcToArtikel.
        /// </summary>
        [NaFeldInformation("Hersteller-Artikel-Nr.", 2)]
        public String ArtikelNr { get; set; }

        [NaFeldInformation("EAN", 3)]
        public String EAN { get; set; }

        public NiTkHersteller Tk { get; set; }

        public NcToHersteller()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkHersteller();
        }
    }
}
