/*
 * Tax rate type holding a numeric rate and text fields. ToString shows the label, or the name when
 * the label is empty.
 */
using System;
using GalmeVio.Framework.General;
using System.Drawing.Design;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    /// <summary>
    /// Substantiert ein NiSteuersatz
    /// </summary>
    public class NcSteuersatz : NiSteuersatz
    {
        #region Eigenschaften

        public String Name { get; set; }

        /// <summary>
        /// The rate is stored as a double; nothing here restricts its range.
        /// </summary>
        public double Steuersatz { get; set; }

        public String Bezeichnung { get; set; }

        public String Beschreibung { get; set; }
        #endregion

        #region Methoden
        /// <summary>
        /// An empty or null Bezeichnung falls back to Name, which may itself be null.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Bezeichnung))
                return Bezeichnung;

            return Name;
        }
        #endregion
    }
}
