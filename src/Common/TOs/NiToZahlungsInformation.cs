/*
 * Contract for a payment transfer object: texts, gross and net fees, tax rate, a payment-condition
 * object, optional paid date, transaction ID, note, and Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToZahlungsInformation : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        String Beschreibung { get; set; }
        /// <summary>
        /// Gross fee, net fee and tax rate are stored separately; no rule here derives one from the
        /// others.
        /// </summary>
        Double ZahlungsgebuehrenBrutto { get; set; }
        Double ZahlungsgebuehrenNetto { get; set; }
        Double Steuersatz { get; set; }
        NiToZahlungsKondition ZahlungsKondition { get; set; }
        /// <summary>
        /// Null means no payment date is set.
        /// </summary>
        DateTime? BezahlDatum { get; set; }
        String TransaktionsID { get; set; }
        String Hinweis { get; set; }
        NiTkZahlungsInformation Tk { get; set; }
    }
}
