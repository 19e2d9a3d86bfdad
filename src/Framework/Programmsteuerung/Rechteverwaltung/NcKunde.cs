/*
 * Plain data holder for the customer and license values behind NiKunde. Every property is freely
 * settable, and nothing is checked or derived here.
 */
using System;
using GalmeVio.Common;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.Programmsteuerung.Rechteverwaltung
{
    /// <summary>
    /// Kundendaten vom Lizenzserver.
    /// </summary>
    public class NcKunde : NiKunde
    {
        public int KundenID { get; set; }
        public string KundenFirma { get; set; }
        public string KundenName { get; set; }
        public string KundenVorname { get; set; }
        public string KundenStrasse { get; set; }
        public string KundenPLZ { get; set; }
        public string KundenOrt { get; set; }
        public string KundenTelefon { get; set; }
        public string KundenFax { get; set; }
        public string KundenEmail { get; set; }
        public NeLizenzTyp LizenzTyp { get; set; }
        /// <summary>
        /// Testzeitraum is a DateTime, a point in time rather than a length.
        /// </summary>
        public DateTime Testzeitraum { get; set; }
        public string Registrierungsschluessel { get; set; }
        public DateTime RegistrierungsDatum { get; set; }
        /// <summary>
        /// The limits are int, while AnzahlTransferierteBestellungen is long, so comparing them
        /// widens the int.
        /// </summary>
        public int ErlaubteTransfermengeBestellungen { get; set; }
        public int ErlaubteAnzahlArtikeltransfers { get; set; }
        public DateTime LetztesProgrammUpdate { get; set; }
        public long AnzahlTransferierteBestellungen { get; set; }
        public string CloudBenutzer { get; set; }
    }
}
