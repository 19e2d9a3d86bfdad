/*
 * Adds the article contract to the export filter model. Subclasses implement fetching and the
 * plausibility check. When all articles are loaded, a subclass calls ArtikelAbgerufen, which runs
 * the check, logs any failure and then raises ArtikelAbgerufenEvent with the same list. The event
 * fires even when the check failed.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel
{
    public abstract class NcExportBaseFilterArtikelModel : NcExportFilterModel
    {
        #region Delegate
        /// <summary>
        /// Receives the same list that was just checked. It is not a copy.
        /// </summary>
        public delegate void NdArtikelAbgerufen(List<NiToArtikel> pArtikelTos);
        #endregion

        #region Ereignisse
        /// <summary>
        /// The controller subscribes only in automated mode and uses it to start the transfer.
        /// </summary>
        public event NdArtikelAbgerufen ArtikelAbgerufenEvent;
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Konstruktor der Filterklasse.
        /// </summary>
        /// <param name="pVorgang">Der Vorgang.</param>
        /// <param name="pExportFilter">Der ExportFilter.</param>
        /// <param name="pImportFilter">Der ImportFilter.</param>
        /// <param name="pAutomatisiert"></param>
        public NcExportBaseFilterArtikelModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert) : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert) { }
        #endregion

        /// <summary>
        /// Ruft die Artikel aus dem Fremdsystem anhand der Filterwerte ab.
        /// </summary>
        /// <param name="pFilterwerte">Die Filterwerte.</param>
        public abstract void ArtikelAbrufen(IDictionary<string, string> pFilterwerte);

        /// <summary>
        /// Führt die Plausibilitätsprüfung der Artikel durch.
        /// </summary>
        /// <param name="pArtikelTos">Die zu prüfenden Artikel.</param>
        public abstract void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos);

        /// <summary>
        /// Ruft die abgerufenen Artikel nach dem vollständigen Laden ab.
        /// Die Artikel können nämlich über den FilterAdapter parallel geladen werden,
        /// wenn sich die Artikel auf unterschiedlichen Filter beziehen.(z.B bestellungen und artikel)
        /// </summary>
        /// <param name="pArtikelTos">Die geladenen Artikel.</param>
        protected void ArtikelAbgerufen(List<NiToArtikel> pArtikelTos)
        {
            
            // The status text and title go through StatusGeaendert to the subscribed view before
            // the check begins.
            try
            {
                StatusGeaendert("Plausibilitätsprüfung wird durchgeführt...", "Plausibilitätsprüfung");
                Plausibilitaetspruefung(pArtikelTos);
            }
            catch (Exception tmpEx)
            {
                // A failed check is logged but not rethrown, so the articles are still passed on
                // below.
                NcEnvironment.Log.Error(Vorgang,tmpEx,Automatisiert, tmpEx.Message);
            }


            // Without subscribers, which is the usual manual case, nothing happens after the
            // check.
            if (ArtikelAbgerufenEvent != null)
            {

                ArtikelAbgerufenEvent(pArtikelTos);
            }
        }
    }
}
