/*
 * Holds a manufacturer's name, Bezeichnung and description as plain settable properties. ToString
 * returns the Bezeichnung, so anything that displays the object through ToString shows that text,
 * or null when it is unset.
 */
using GalmeVio.Filter.Artikel;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcHersteller : NiHersteller 
    {
        #region NiHersteller Members

        public string Name
        {
            get;
            set;
        }

        public string Bezeichnung
        {
            get;
            set;
        }

        public string Beschreibung
        {
            get;
            set;
        }

		/// <summary>
		/// Gibt eine Zeichenfolge zurück, die die aktuelle Bezeichnung darstellt.
		/// </summary>
		/// <returns>
		/// Eine Zeichenfolge, die die aktuelle Bezeichnung darstellt
		/// </returns>
		public override string ToString()
		{
			return Bezeichnung;
		}
		#endregion
    }
}
