/*
 * Concrete image transfer object with labelled name, path and URL, and a Tk created on
 * construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    public class NcToBild : NcTo, NiToBild
    {
        /// <summary>
        /// The name is shown under the label Bild, index 0.
        /// </summary>
        [NaFeldInformation("Bild", 0)]
        public String Name { get; set; }

        /// <summary>
        /// Path and URL are separate strings; either may be set without the other.
        /// </summary>
        [NaFeldInformation("Pfad", 1)]
        public String Pfad { get; set; }

        [NaFeldInformation("URL", 2)]
        public String URL { get; set; }

        public NiTkBild Tk { get; set; }

        public NcToBild()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkBild();
        }
    }
}
