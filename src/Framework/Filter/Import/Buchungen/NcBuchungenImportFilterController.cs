/*
 * Provides the booking import operations of NiBuchungenImportFilter by forwarding each call
 * unchanged to the model, which does the work. Every forwarding method casts Model to
 * NcBuchungenImportFilterModel. With a model of any other type the cast yields null, and the call
 * throws NullReferenceException.
 */
using GalmeVio.Filter.Buchungen.Export;
using GalmeVio.Filter.Buchungen.Import;
using System.Collections.Generic;
using System.Windows.Forms;

using GalmeVio.Common.TOs;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Filter.Export;

namespace GalmeVio.Framework.Filter.Import.Buchungen
{
    public class NcBuchungenImportFilterController : NcImportFilterController, NiBuchungenImportFilter
    {
        public NcBuchungenImportFilterView View {get; set;}

        public NcBuchungenImportFilterController(NiVorgang pVorgang, NiBuchungenExportFilter pExportFilter, string pFilterSystem) 
            : base(pVorgang, pExportFilter, pFilterSystem)
        {
        }

        protected override void Initialisierung()
        {
            base.Initialisierung();
        }

        //----------------------------------------
        /// <summary>
        /// Ruft den Import in der Daten-Access Schicht auf.
        /// </summary>
        /// <param name="pTosBuchungen">Liste mit Import-Buchungen aus dem Online-Banking-Datenimport</param>
        /// <param name="pNurKomplettImportieren">bool zeigt an, ob nur vollständig zuordenbare Datensätze importiert werden sollen.</param>
        /// <returns>Liste mit Import-Datensätze, die den Datenimport nicht erfolgreich durchlaufen haben.</returns>
        public IList<NiToBuchung> BuchungenImportieren(IList<NiToBuchung> pTosBuchungen, bool pNurKomplettImportieren)
        {
            // The model's result is passed through untouched, so the caller gets exactly the list
            // of failed bookings that the concrete model builds.
            return (Model as NcBuchungenImportFilterModel).BuchungenImportieren(pTosBuchungen, pNurKomplettImportieren);
        }

        //----------------------------------------
        public void AuftragAutomatischZuordnen(NiToBuchung pBuchung)
        {
            (Model as NcBuchungenImportFilterModel).AuftragAutomatischZuordnen(pBuchung);
        }

        //----------------------------------------
        public void AuftraegeManuellZuordnen(IList<NiToBuchung> pBuchung, Control pParentControl)
        {
            (Model as NcBuchungenImportFilterModel).AuftraegeManuellZuordnen(pBuchung, pParentControl);
        }

        public bool BuchungBereitsGebucht(NiToBuchung pBuchung)
        {
            // The answer comes straight from the model's abstract check; this class adds no
            // caching or checks of its own.
            return (Model as NcBuchungenImportFilterModel).BuchungBereitsGebucht(pBuchung);
        }
    }
}
