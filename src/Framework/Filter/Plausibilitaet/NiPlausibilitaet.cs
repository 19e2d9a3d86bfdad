using System.Collections.Generic;

namespace GalmeVio.Framework.Filter.Plausibilitaet
{
    public enum NePlausibel
    {
        PruefungErfolgreich,
        PruefungFehlgeschlagen,
        PruefungUnmoeglich
    }

    public interface NiPruefergebnis
    {
        NePlausibel Plausibel { get; }
    }

    public interface NiPlausibilitaet
    {
        NePlausibel Plausibel { get; }
        List<NiPruefergebnis> Pruefergebnisse { get; set; }
    }
}
