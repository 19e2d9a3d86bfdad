/*
 * Carries a feature group with its Name, Bezeichnung and Beschreibung texts and an
 * NcTkMerkmalGruppe that records which of them were filled.
 */
using System;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TOs;

namespace GalmeVio.Filter.Artikel
{
    /// <summary>
    /// Name is marked NaFeldInformation(false), unlike Bezeichnung and Beschreibung, which get a
    /// name and the positions 0 and 1.
    /// </summary>
    public class NcToMerkmalGruppe : NcTo, NiToMerkmalGruppe
    {
        /// <summary>
        /// ToName
        /// </summary>
        [NaFeldInformation(false)]
        public String Name { get; set; }
        /// <summary>
        /// ToBezeichnung
        /// </summary>
        [NaFeldInformation("Bezeichnung", 0)]
        public String Bezeichnung { get; set; }
        /// <summary>
        /// ToBeschreibung
        /// </summary>
        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }
        /// <summary>
        /// Transferklasse
        /// </summary>
        public NiTkMerkmalGruppe Tk { get; set; }

        public NcToMerkmalGruppe()
            : base()
        {
            // Each object gets its own NcTkMerkmalGruppe with all statuses NichtGefuellt; a Clone
            // copy shares it with its source.
            this.Tk = new NcTkMerkmalGruppe();
        }
    }
}
