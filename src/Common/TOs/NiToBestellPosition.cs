/*
 * One order line: article number, label and EAN, the quantity with its NiToEinheit unit, the tax
 * rate, the net and gross prices, and its Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToBestellPosition : NiTo
    {
        String ArtikelNr { get; set; }
        String Bezeichnung { get; set; }
        Double Menge { get; set; }
        NiToEinheit Einheit { get; set; }
        Double Steuersatz { get; set; }
        Double Nettopreis { get; set; }
        Double Bruttopreis { get; set; }
        String EAN { get; set; }
        NiTkBestellPosition Tk { get; set; }
    }
}
