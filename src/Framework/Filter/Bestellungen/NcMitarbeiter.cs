/*
 * Staff member type with a display name, a first name and a last name. ToString picks the display
 * text from whichever names are set.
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
    /// Substantiert ein NiMitarbeiter
    /// </summary>
    public class NcMitarbeiter : NiMitarbeiter
    {
        #region Eigenschaften

        public String Name { get; set; }

        public String Vorname { get; set; }

        public String Nachname { get; set; }
        #endregion

        #region Methoden

        /// <summary>
        /// With both names set, gives "Last, First": Vorname "A" and Nachname "B" give "B, A". With
        /// one name set, gives that name; with neither, falls back to Name.
        /// </summary>
        public override string ToString()
        {
            if (!string.IsNullOrEmpty(Vorname) &&
                !string.IsNullOrEmpty(Nachname))
            {
                return string.Format("{0}, {1}",
                    Nachname, Vorname);
            }
            else if (string.IsNullOrEmpty(Vorname) &&
                !string.IsNullOrEmpty(Nachname))
            {
                return string.Format(Nachname);
            }
            else if (!string.IsNullOrEmpty(Vorname) &&
                string.IsNullOrEmpty(Nachname))
            {
                return string.Format(Vorname);
            }
            else
            {
                return string.Format("{0}", Name);
            }
        }
        #endregion
    }
}
