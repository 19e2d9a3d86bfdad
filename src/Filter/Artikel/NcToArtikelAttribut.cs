/*
 * Concrete attribute transfer object with a hidden name, a labelled label, a parent attribute and
 * a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    public class NcToArtikelAttribut : NcTo, NiToArtikelAttribut
    {
        /// <summary>
        /// Flagged false instead of given a label and index.
        /// </summary>
        [NaFeldInformation(false)]
        public String Name { get; set; }

        [NaFeldInformation("Bezeichnung", 0)]
        public String Bezeichnung { get; set; }

        /// <summary>
        /// Same interface type, so attributes can form a chain of parents; null ends it.
        /// </summary>
        [NaInnerToInformation("UebergeordnetesAttribut")]
        public NiToArtikelAttribut UebergeordnetesAttribut { get; set; }

        public NiTkArtikelAttribut Tk { get; set; }

        public NcToArtikelAttribut()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkArtikelAttribut();
        }
    }
}
