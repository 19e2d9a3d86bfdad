/*
 * Holds one feature group as plain settable data. ToString returns Bezeichnung, so the group shows
 * as its label when turned into text.
 */
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcMerkmalGruppe : NiMerkmalGruppe
    {
        #region Eigenschaften

        public string Name { get; set; }
        public string Bezeichnung { get; set; }
        public string Beschreibung { get; set; }

        #endregion Eigenschaften

        public override string ToString()
        {
            return Bezeichnung;
        }
    }
}
