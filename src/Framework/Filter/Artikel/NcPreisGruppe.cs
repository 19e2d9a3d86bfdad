/*
 * Holds the name, label and description of a price group, and uses the label (Bezeichnung) as its
 * text, so lists and displays show the label.
 */
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcPreisGruppe : NiPreisGruppe
    {
        #region Primitive Eigenschaften

        public string Name { get; set; }
        public string Bezeichnung { get; set; }

        public string Beschreibung { get; set; }
        #endregion

        public override string ToString()
        {
            return Bezeichnung;
        }

    }

}
