/*
 * One article price tier: a price group, the minimum quantity AbMenge, and the net, gross and
 * special prices as doubles.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToArtikelPreis : NiTo
    {
        NiToPreisGruppe PreisGruppe { get; set; }
        Double AbMenge { get; set; }
        Double Nettopreis { get; set; }
        Double Bruttopreis { get; set; }
        Double NettoSonderpreis { get; set; }
        Double BruttoSonderpreis { get; set; }
        NiTkArtikelPreis Tk { get; set; }
    }
}
