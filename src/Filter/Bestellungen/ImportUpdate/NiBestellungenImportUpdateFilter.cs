using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Bestellungen.ImportUpdate
{
    /// <summary>
    /// Importfilter, der Bestellungen im Zielsystem aktualisiert und die aktualisierten zurückgibt.
    /// </summary>
    public interface NiBestellungenImportUpdateFilter : NiImportFilterItem
    {
        List<NiToBestellung> BestellungenAktuallisieren(List<NiToBestellung> pBestellungen);
    }
}
