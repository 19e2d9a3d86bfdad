/*
 * Results of a plausibility check: an enum with several names per value, one interface for a
 * single result, and one for an object with an overall value and its list of results.
 */
using System.Collections.Generic;

namespace GalmeVio.Framework.Filter.Plausibilitaet
{
    /// <summary>
    /// Ergebnis einer Plausibilitätsprüfung; die Namen je Zeile sind gleichbedeutend.
    /// </summary>
    public enum NePlausibel
    {
        /// <summary>
        /// Aliases share one value, so OK == Plausibel, and ToString may return any of the names of
        /// that value.
        /// </summary>
        PruefungErfolgreich, Plausibel = PruefungErfolgreich, Fehlerfrei = PruefungErfolgreich, OK = PruefungErfolgreich, aktiv = PruefungErfolgreich,
        PruefungFehlgeschlagen, Falsch = PruefungFehlgeschlagen, Nichtplausibel2 = PruefungFehlgeschlagen,
        PruefungUnmoeglich, Nichtplausibel1 = PruefungUnmoeglich, inaktiv = PruefungUnmoeglich,
        Keine, Neutral = Keine
    }

    public interface NiPruefergebnis
    {
        NePlausibel Plausibel { get; }
        string Beschreibung { get; }
    }

    public interface NiPlausibilitaet
    {
        NePlausibel Plausibel { get; }
        List<NiPruefergebnis> Pruefergebnisse { get; set; }
    }
}
