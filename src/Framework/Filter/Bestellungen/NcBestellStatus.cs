/*
 * Order status type with three text fields; Bezeichnung is what ToString shows.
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
    /// Substantiert ein NiBestellStatus
    /// </summary>
    public class NcBestellStatus : NiBestellStatus
    {
        #region Eigenschaften

        public String Name { get; set; }

        public String Bezeichnung { get; set; }

        public String Beschreibung { get; set; }

        #endregion

        #region Methoden
        /// <summary>
        /// Returns Bezeichnung only, with no fallback to Name.
        /// </summary>
        public override string ToString()
        {
            return Bezeichnung;
        }
        #endregion

    }
}
