/*
 * Concrete price-group transfer object with a hidden name, label shown as Preisgruppe,
 * description, and a Tk created on construction.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
{
    public class NcToPreisGruppe : NcTo, NiToPreisGruppe
    {
        /// <summary>
        /// Flagged false instead of given a label and index.
        /// </summary>
        [NaFeldInformation(false)]
        public String Name { get; set; }

        /// <summary>
        /// Shown under the text Preisgruppe at index 0.
        /// </summary>
        [NaFeldInformation("Preisgruppe", 0)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }

        public NiTkPreisGruppe Tk { get; set; }

        public NcToPreisGruppe()
            : base()
        {
            // Tk is never null right after construction.
            Tk = new NcTkPreisGruppe();
        }
    }
}
