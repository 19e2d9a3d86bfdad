/*
 * Contract for a shipping transfer object with name, label, description, gross and net fees, tax
 * rate, tracking number, optional date and Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToVersandInformation : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        /// <summary>
        /// Gross fee, net fee and tax rate are three independent Doubles; nothing here keeps them
        /// consistent.
        /// </summary>
        Double VersandgebuehrenBrutto { get; set; }
        Double VersandgebuehrenNetto { get; set; }
        Double Steuersatz { get; set; }
        String TrackingNr { get; set; }
        /// <summary>
        /// Nullable, so a shipment without a date carries null, not a default DateTime.
        /// </summary>
        DateTime? VersandDatum { get; set; }
        NiTkVersandInformation Tk { get; set; }
    }
}
