/*
 * Holds one credit of an order, built like the fee object: caption, description, tax rate and
 * gross and net amounts, with Name kept out of the numbered captions.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    public class NcToGutschrift : NcTo, NiToGutschrift
    {
        [NaFeldInformation(false)]
        public String Name { get; set; }

        [NaFeldInformation("Gutschrift", 0)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }

        [NaFeldInformation("Steuersatz", 2)]
        public Double Steuersatz { get; set; }

        /// <summary>
        /// Gross and net are separate values, and nothing here derives one from the other and the
        /// tax rate.
        /// </summary>
        [NaFeldInformation("Brutto", 3)]
        public Double GutschriftBrutto { get; set; }

        [NaFeldInformation("Netto", 4)]
        public Double GutschriftNetto { get; set; }

        public NiTkGutschrift Tk { get; set; }

        public NcToGutschrift()
            : base()
        {
            Tk = new NcTkGutschrift();
        }
    }
}
