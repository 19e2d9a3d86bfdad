/*
 * Combines the separate check results in Pruefergebnisse into one verdict, which Plausibel works
 * out again on every read instead of storing it. A failed check outranks an impossible one, and
 * both outrank success.
 */
using System.Collections.Generic;
using System.Windows;
using GalmeVio.Framework.General;
using System.Linq;

namespace GalmeVio.Framework.Filter.Plausibilitaet
{
    /// <summary>
    /// Repräsentiert das Ergebnis einer Plausibilitätsprüfung.
    /// </summary>
    public class NcPlausibilitaet : NiPlausibilitaet
    {
        #region Eigenschaften

        /// <summary>
        /// Gibt an, ob ein Element plausibel/gültig ist/sind.
        /// </summary>
        public NePlausibel Plausibel
        {
            get
            {
                // No results count as a passed check, whether the list was replaced with null or
                // left empty. A freshly constructed instance therefore reports
                // PruefungErfolgreich.
                if (Pruefergebnisse == null || Pruefergebnisse.Count <= 0)
                    return NePlausibel.PruefungErfolgreich;

                // Example: results [Erfolgreich, Unmoeglich, Fehlgeschlagen] give
                // PruefungFehlgeschlagen, because this test runs before the Unmoeglich one.
                if (Pruefergebnisse.FirstOrDefault(p => p.Plausibel == NePlausibel.PruefungFehlgeschlagen) != null)
                    return NePlausibel.PruefungFehlgeschlagen;
                else if (Pruefergebnisse.FirstOrDefault(p => p.Plausibel == NePlausibel.PruefungUnmoeglich) != null)
                    return NePlausibel.PruefungUnmoeglich;

                return NePlausibel.PruefungErfolgreich;
            }
        }

        /// <summary>
        /// Einzelne Prüfungsergebnisse.
        /// </summary>
        public List<NiPruefergebnis> Pruefergebnisse
        {
            get;
            set;
        }

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public NcPlausibilitaet()
        {
            Pruefergebnisse = new List<NiPruefergebnis>();
        }

        #endregion
    }
}
