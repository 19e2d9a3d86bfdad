/*
 * Concrete unit transfer object with a hidden name, a label shown as Einheit, and a Tk created on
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
    public class NcToEinheit : NcTo, NiToEinheit
    {
        /// <summary>
        /// Flagged false rather than labelled.
        /// </summary>
        [NaFeldInformation(false)]
        public String Name { get; set; }

        /// <summary>
        /// The label is what appears, under the text Einheit.
        /// </summary>
        [NaFeldInformation("Einheit", 0)]
        public String Bezeichnung { get; set; }

        public NiTkEinheit Tk { get; set; }

        public NcToEinheit()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkEinheit();
        }
    }
}
