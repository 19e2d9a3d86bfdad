using System.Collections.Generic;
using GalmeVio.Filter;

namespace GalmeVio.Framework.Filter.ItemGroup
{
    /// <summary>
    /// Die Schnittstellengruppe, zu der ein Exportfilter gehört, mit ihren Einstellungsseiten.
    /// </summary>
    public class NcFilterItemGroup : NiFilterItemGroup
    {
        public NcFilterItemGroup()
        {
            Einstellungen = new List<NiFilterItemEinstellung>();
        }

        public List<NiFilterItemEinstellung> Einstellungen { get; private set; }
    }
}
