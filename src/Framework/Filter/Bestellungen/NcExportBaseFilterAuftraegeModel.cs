/*
 * Base model for fetching orders through an export module. Subclasses implement AuftraegeAbrufen
 * and pass their result to AuftraegeAbgerufen, which sorts a non-empty list by order date in place
 * and then raises AuftraegeAbgerufenEvent. Subscribers receive that same list object.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Filter;
using GalmeVio.Filter.Export;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    public abstract class NcExportBaseFilterAuftraegeModel : NcExportFilterModel
    {
        #region EventHandler

        public delegate void NdAuftraegeAbgerufen(List<NiToBestellung> pAuftrageTos);

        public event NdAuftraegeAbgerufen AuftraegeAbgerufenEvent;

        #endregion

        public NcExportBaseFilterAuftraegeModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        /// <summary>
        /// Ruft die Auftraege über das Exportmodul ab.
        /// </summary>
        public abstract void AuftraegeAbrufen(IDictionary<string, string> pFilterwerte);

        /// <summary>
        /// Sortiert und löst das Event AuftraegeAbgerufenEvent aus.
        /// </summary>
        protected void AuftraegeAbgerufen(List<NiToBestellung> pAuftrageTos)
        {
            // A null or empty list skips sorting but is still passed on, so subscribers see null
            // as it is.
            if (pAuftrageTos != null && pAuftrageTos.Count > 0)
                AuftraegeSortieren(ref pAuftrageTos);

            // With no subscriber the fetched orders are dropped; the check avoids invoking a null
            // event.
            if (AuftraegeAbgerufenEvent != null)
                AuftraegeAbgerufenEvent(pAuftrageTos);
        }

        /// <summary>
        /// Zum Sortieren der Aufträge überschreiben.
        /// </summary>
        protected virtual void AuftraegeSortieren(ref List<NiToBestellung> pAuftrageTos)
        {
            //Datum aufsteigend sortieren
            pAuftrageTos.Sort(new AscendingComparer());
        }

        /// <summary>
        /// Sorts by BestellDatum, earliest first. List.Sort is not stable, so orders with the same
        /// date may come out in any order.
        /// </summary>
        public class AscendingComparer : IComparer<NiToBestellung>
        {
            public int Compare(NiToBestellung objA, NiToBestellung objB)
            {
                return objA.BestellDatum.CompareTo(objB.BestellDatum);
            }
        }
    }
}
