using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Kunden.ImportUpdate
{
    /// <summary>
    /// Importfilter, der Kunden im Zielsystem aktualisiert.
    /// </summary>
    public interface NiKundenImportUpdateFilter : NiImportFilterItem
    {
        void KundenAktuallisieren(List<NiToKunde> pKunden);
    }
}
