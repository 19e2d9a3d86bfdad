/*
 * Concrete order-line transfer object: article number, label, quantity, unit, tax rate, net and
 * gross price and EAN, with a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    public class NcToBestellPosition : NcTo, NiToBestellPosition
    {
        [NaFeldInformation("Artikel-Nr.", 0)]
        public String ArtikelNr { get; set; }

        [NaFeldInformation("Bezeichnung", 1)]
        public String Bezeichnung { get; set; }

        /// <summary>
        /// A Double, so fractional quantities are representable.
        /// </summary>
        [NaFeldInformation("Menge", 2)]
        public Double Menge { get; set; }

        /// <summary>
        /// The unit is a nested transfer object with no index, so numbering jumps from Menge's 2 to
        /// Steuersatz's 3.
        /// </summary>
        [NaInnerToInformation("Einheit")]
        public NiToEinheit Einheit { get; set; }

        [NaFeldInformation("Steuersatz", 3)]
        public Double Steuersatz { get; set; }

        /// <summary>
        /// Net and gross price are independent Doubles; neither is computed from the tax rate here.
        /// </summary>
        [NaFeldInformation("Netto-Preis", 4)]
        public Double Nettopreis { get; set; }

        [NaFeldInformation("Brutto-Preis", 5)]
        public Double Bruttopreis { get; set; }

        [NaFeldInformation("EAN", 6)]
        public String EAN { get; set; }

        public NiTkBestellPosition Tk { get; set; }

        public NcToBestellPosition()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkBestellPosition();
        }
    }
}
