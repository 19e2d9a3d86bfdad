/*
 * Holds a customer group's name, label and description as plain settable text. ToString returns
 * the label, so list controls that call ToString display Bezeichnung rather than Name.
 */
using GalmeVio.Filter.Kunden;

namespace GalmeVio.Framework.Filter.Kunden
{
    public class NcKundenGruppe : NiKundenGruppe
    {
        //-------------------------------------------------------
        /// <summary>
        /// KundenGruppenName
        /// </summary>
        public string Name { get; set; }

        //-------------------------------------------------------
        /// <summary>
        /// KundenGruppenBezeichnung
        /// </summary>
        public string Bezeichnung { get; set; }

        //-------------------------------------------------------
        /// <summary>
        /// KundenGruppenBeschreibung
        /// </summary>
        public string Beschreibung { get; set; }

        //-------------------------------------------------------
        /// <summary>
        /// Texthilfe in der ListBox
        /// </summary>
        /// <returns>Bezeichnung</returns>
        public override string ToString()
        {
            // A null Bezeichnung is returned as null; no fallback to Name is made.
            return Bezeichnung;
        }

    }
}
