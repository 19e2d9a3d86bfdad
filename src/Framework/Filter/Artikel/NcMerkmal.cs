/*
 * Holds one item feature as plain settable data: its names, description, the groups it belongs to
 * and its values. Both lists stay null until assigned.
 */
using System.Collections.Generic;
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Artikel
{
    public class NcMerkmal : NiMerkmal
    {
        #region Eigenschaften

        public string Name { get; set; }
        public string Bezeichnung { get; set; }
        public string Beschreibung { get; set; }
        public List<NiMerkmalGruppe> Gruppen { get; set; }
        public List<NiMerkmalWert> Werte { get; set; }

        #endregion Eigenschaften

        /// <summary>
        /// Wherever the feature is turned into text, its label appears instead of the type name.
        /// </summary>
        public override string ToString()
        {
            return Bezeichnung;
        }
    }
}
