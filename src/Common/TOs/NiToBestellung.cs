using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToBestellung : NiTo
    {
        NiToKunde Kunde { get; set; }
        NiToAdresse Lieferadresse { get; set; }
        NiToAdresse Rechnungsadresse { get; set; }
        NiTkBestellung Tk { get; set; }
    }
}
