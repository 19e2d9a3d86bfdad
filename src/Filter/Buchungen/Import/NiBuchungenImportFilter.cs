using System.Collections.Generic;
using System.Windows.Forms;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Buchungen.Import
{
    /// <summary>
    /// Importfilter, der Buchungen Aufträgen des Zielsystems zuordnet und sie dort verbucht.
    /// </summary>
    public interface NiBuchungenImportFilter : NiImportFilterItem
    {
        IList<NiToBuchung> BuchungenImportieren(IList<NiToBuchung> pTosBuchungen, bool pNurKomplettImportieren);
        void AuftragAutomatischZuordnen(NiToBuchung pBuchung);
        void AuftraegeManuellZuordnen(IList<NiToBuchung> pBuchung, Control pParentControl);
        bool BuchungBereitsGebucht(NiToBuchung pBuchung);
    }
}
