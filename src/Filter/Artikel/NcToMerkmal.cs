/*
 * Carries a feature with its texts, its groups and values, and an NcTkMerkmal whose statuses say
 * which of these fields were filled.
 */
using System;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Common.TOs;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.TOs;

namespace GalmeVio.Filter.Artikel
{
    /// <summary>
    /// Name carries NaFeldInformation(false), while Bezeichnung and Beschreibung carry a name and
    /// the positions 0 and 1.
    /// </summary>
    public class NcToMerkmal : NcTo, NiToMerkmal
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
        /// ToGruppen
        /// </summary>
        public List<NiToMerkmalGruppe> Gruppen { get; set; }
        /// <summary>
        /// ToWerte
        /// </summary>
        public List<NiToMerkmalWert> Werte { get; set; }
        /// <summary>
        /// Transferklasse
        /// </summary>
        public NiTkMerkmal Tk { get; set; }

        /// <summary>
        /// The constructor does not create Gruppen and Werte, so they stay null until assigned.
        /// </summary>
        public NcToMerkmal()
            : base()
        {
            // Every new object gets its own NcTkMerkmal with all statuses at NichtGefuellt, so
            // nothing counts as filled until a status is set.
            this.Tk = new NcTkMerkmal();
        }
    }
}
