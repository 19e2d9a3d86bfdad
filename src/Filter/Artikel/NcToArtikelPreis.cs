/*
 * Concrete price transfer object: a price group, a starting quantity, and net, gross and special
 * prices, with a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    public class NcToArtikelPreis : NcTo, NiToArtikelPreis
    {
        /// <summary>
        /// Nested price group carries no index; only the plain fields are numbered 0 to 4.
        /// </summary>
        [NaInnerToInformation("PreisGruppe")]
        public NiToPreisGruppe PreisGruppe { get; set; }

        /// <summary>
        /// A Double, so fractional starting quantities are representable.
        /// </summary>
        [NaFeldInformation("Ab Menge", 0)]
        public Double AbMenge { get; set; }

        /// <summary>
        /// The four prices are independent Doubles; none is computed from another here.
        /// </summary>
        [NaFeldInformation("Netto-Preis", 1)]
        public Double Nettopreis { get; set; }

        [NaFeldInformation("Brutto-Preis", 2)]
        public Double Bruttopreis { get; set; }

        [NaFeldInformation("Netto-Sonderpreis", 3)]
        public Double NettoSonderpreis { get; set; }

        [NaFeldInformation("Brutto-Sonderpreis", 4)]
        public Double BruttoSonderpreis { get; set; }

        public NiTkArtikelPreis Tk { get; set; }

        public NcToArtikelPreis()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkArtikelPreis();
        }
    }
}
