using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Bestellungen.Import
{
    /// <summary>
    /// Importfilter, der Bestellungen in das Zielsystem schreibt und die geschriebenen zurückgibt.
    /// </summary>
    public interface NiBestellungenImportFilter : NiImportFilterItem
    {
        List<NiToBestellung> BestellungenImportieren(List<NiToBestellung> pBestellungen, bool pThrowException);
    }
}
