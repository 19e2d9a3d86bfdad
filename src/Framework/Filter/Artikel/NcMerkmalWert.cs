/*
 * Holds one feature value as plain data. ToString returns Wert rather than Name, so the value
 * itself appears when shown as text.
 */
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcMerkmalWert : NiMerkmalWert
    {
        #region Eigenschaften

        public string Name { get; set; }
        public string Beschreibung { get; set; }
        public string Wert { get; set; }

        #endregion Eigenschaften

        public override string ToString()
        {
            return Wert;
        }
    }
}
