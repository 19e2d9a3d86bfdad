/*
 * Payment method type with three text fields. ToString falls back from the label to the name and
 * then to a fixed translated text.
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
    /// Substantiert ein NiZahlungsart
    /// </summary>
    public class NcZahlungsart : NiZahlungsart
    {
        #region Eigenschaften

        public String Name { get; set; }

        public String Bezeichnung { get; set; }

        public String Beschreibung { get; set; }
        #endregion

        #region Methoden
        /// <summary>
        /// Returns the first non-empty of Bezeichnung and Name; when both are empty, returns the
        /// translated text Texte.ID_57.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Bezeichnung))
                return Bezeichnung;
            else if (!string.IsNullOrEmpty(Name))
                return Name;
            else
                return Texte.ID_57;
        }
        #endregion
    }
}
