/*
 * Payment term type with three text fields; Bezeichnung is what ToString shows.
 */
using System;
using System.Drawing.Design;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Framework.General;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    /// <summary>
    /// Substantiert ein NiZahlungsKondition
    /// </summary>
    public class NcZahlungsKondition : NiZahlungsKondition
    {
        #region Eigenschaften

        public String Name { get; set; }

        public String Bezeichnung { get; set; }

        public String Beschreibung { get; set; }

        #endregion

        #region Methoden
        /// <summary>
        /// Returns Bezeichnung as is, with no fallback, so an unset Bezeichnung gives null.
        /// </summary>
        public override string ToString()
        {
            return Bezeichnung;
        }
        #endregion
    }
}
