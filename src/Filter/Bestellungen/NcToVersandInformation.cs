/*
 * Holds the shipping details of an order: method caption and description, gross and net shipping
 * cost, tax rate, tracking number and shipping date, numbered 0 to 6, with Name left unnumbered.
 */
using System;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Bestellungen
{
    public class NcToVersandInformation : NcTo, NiToVersandInformation
    {
        [NaFeldInformation(false)]
        public String Name { get; set; }

        [NaFeldInformation("Versandart", 0)]
        public String Bezeichnung { get; set; }

        [NaFeldInformation("Beschreibung", 1)]
        public String Beschreibung { get; set; }

        [NaFeldInformation("Versand brutto", 2)]
        public Double VersandgebuehrenBrutto { get; set; }

        [NaFeldInformation("Versand netto", 3)]
        public Double VersandgebuehrenNetto { get; set; }

        [NaFeldInformation("Steuersatz", 4)]
        public Double Steuersatz { get; set; }

        /// <summary>
        /// Null unless assigned, like every string here.
        /// </summary>
        [NaFeldInformation("Tracking-Nr.", 5)]
        public String TrackingNr { get; set; }

        /// <summary>
        /// Nullable, so an order without a shipping date holds null rather than DateTime.MinValue.
        /// </summary>
        [NaFeldInformation("Versanddatum", 6)]
        public DateTime? VersandDatum { get; set; }

        public NiTkVersandInformation Tk { get; set; }

        public NcToVersandInformation()
            : base()
        {
            Tk = new NcTkVersandInformation();
        }
    }
}
