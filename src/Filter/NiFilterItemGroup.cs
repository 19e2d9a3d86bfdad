using System.Collections.Generic;

namespace GalmeVio.Filter
{
    /// <summary>
    /// Eine Schnittstellengruppe mit den Einstellungsseiten, die ihr Assistent zeigt.
    /// </summary>
    public interface NiFilterItemGroup
    {
        List<NiFilterItemEinstellung> Einstellungen { get; }
    }
}
