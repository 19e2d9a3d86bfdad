/*
 * Holds one customer: the customer's own address, one default address per address type and bank
 * details. The constructor creates an empty address and an empty dictionary, so both are ready to
 * fill. Bankverbindung stays null.
 */
using System.Collections.Generic;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Kunden
{
    /// <summary>
    /// Container-Objekt für einen Kunden: seine Adresse und seine Standardadressen je Adresstyp
    /// </summary>
    public class NcToKunde : NcTo, NiToKunde
    {
        [NaInnerToInformation("Kunde")]
        public NiToAdresse KundenAdresse { get; set; }

        /// <summary>
        /// Keyed by NeAdressTyp, so each type holds at most one default address; assigning a second
        /// address for a type replaces the first.
        /// </summary>
        [NaInnerToInformation("Standardadressen")]
        public Dictionary<NeAdressTyp, NiToAdresse> StandardAdressen { get; set; }

        [NaInnerToInformation("Bankverbindung")]
        public NiToBankverbindung Bankverbindung { get; set; }

        public NiTkKunde Tk { get; set; }

        public NcToKunde()
            : base()
        {
            KundenAdresse = new NcToAdresse();
            StandardAdressen = new Dictionary<NeAdressTyp, NiToAdresse>();
            Tk = new NcTkKunde();
        }
    }
}
