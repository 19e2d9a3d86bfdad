using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Kunden.Import
{
    /// <summary>
    /// Importfilter, der Kunden in das Zielsystem schreibt.
    /// </summary>
    public interface NiKundenImportFilter : NiImportFilterItem
    {
        void KundenImportieren(List<NiToKunde> pKunden);
    }
}
