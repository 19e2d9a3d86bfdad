/*
 * Holds a name, a display label and a TkMaske value together. ToString returns the label, so list
 * controls that show entries by ToString display Bezeichnung.
 */
using BO = GalmeVio.Framework.Filter.TKMaske;

namespace GalmeVio.Framework.GUI.Steuerelemente.TkMaske
{
    class NcTkMaskeItem
    {
        public string Name { get; set; }
        public string Bezeichnung { get; set; }
        public BO.NeTkMaske TkMaske { get; set; }

        public NcTkMaskeItem(string pName, string pBezeichnung, BO.NeTkMaske pTkMaske)
        {
            Name = pName;
            Bezeichnung = pBezeichnung;
            TkMaske = pTkMaske;
        }

        public override string ToString()
        {
            return Bezeichnung;
        }

    }
}
