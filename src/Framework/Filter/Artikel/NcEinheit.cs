/*
 * Holds the name, label and description of an article unit, and uses the label (Bezeichnung) as
 * its text, so lists and displays show the label.
 */
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcEinheit : NiEinheit
    {
        #region Primitive Eigenschaften

        public string Name { get; set; }
        public string Bezeichnung { get; set; }
        public string Beschreibung { get; set; }

        public override string ToString()
        {
            return Bezeichnung;
        }
        #endregion
    }

}
