/*
 * Shipping method type with three text fields, created empty or filled in one step through the
 * three-argument constructor. ToString falls back from the label to the name and then to a fixed
 * translated text.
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
    /// Substantiert ein NiVersandart
    /// </summary>
	public class NcVersandart : NiVersandart
    {
        /// <summary>
        /// Leaves all fields null until they are set through the properties.
        /// </summary>
        public NcVersandart()
        {
            
        }

		/// <summary>
		/// Fills the name, label and description in that order.
		/// </summary>
		public NcVersandart(string pName, string pBezeichnung, string pBeschreibung)
        {
            Name = pName;
            Bezeichnung = pBezeichnung;
            Beschreibung = pBeschreibung;
        }

        #region Eigenschaften

        public String Name { get; set; }

        public String Bezeichnung { get; set; }

        public String Beschreibung { get; set; }
        #endregion

        #region Methoden
        /// <summary>
        /// Returns the first non-empty of Bezeichnung and Name; when both are empty, returns
        /// Texte.ID_57, as NcZahlungsart does.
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
