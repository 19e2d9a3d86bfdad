/*
 * Carries one value of a feature, made up of its Name, Beschreibung and Wert texts, together with
 * an NcTkMerkmalWert that tracks which of them were filled.
 */
using System;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.TOs;

namespace GalmeVio.Filter.Artikel
{
    public class NcToMerkmalWert : NcTo, NiToMerkmalWert
    {
        /// <summary>
        /// ToName
        /// </summary>
        [NaFeldInformation(false)]
        public String Name { get; set; }
        /// <summary>
        /// ToBeschreibung
        /// </summary>
        [NaFeldInformation("Beschreibung", 0)]
        public String Beschreibung { get; set; }
        /// <summary>
        /// ToWert
        /// </summary>
        [NaFeldInformation("Wert", 1)]
        public String Wert { get; set; }
        /// <summary>
        /// Transferklasse
        /// </summary>
        public NiTkMerkmalWert Tk { get; set; }

        public NcToMerkmalWert()
            : base()
        {
            // A fresh NcTkMerkmalWert per object starts all three statuses at NichtGefuellt. A
            // copy made by Clone shares this instance with its source.
            this.Tk = new NcTkMerkmalWert();
        }
    }
}
