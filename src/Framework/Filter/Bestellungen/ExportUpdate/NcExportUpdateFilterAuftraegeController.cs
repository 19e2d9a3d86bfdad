/*
 * Runs an order export-and-update job in two steps. First it fetches orders through the model,
 * then it hands them to the import filter to be updated. Each step is queued as a task on the
 * manual or the automatic task group. In manual mode the view raises the fetch and transfer
 * requests. In automatic mode the model's fetched event starts the transfer, and
 * AutomatisieungStarten starts a fetch with no filter values. Initialisierung has to run first so
 * these handlers are wired, and the two tasks share mUebertragungGestartet to decide which of them
 * ends the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Filter.Bestellungen.ExportUpdate;
using GalmeVio.Filter.Export;

namespace GalmeVio.Framework.Filter.Bestellungen.ExportUpdate
{
    public abstract class NcExportUpdateFilterAuftraegeController : NcExportFilterController, NiBestellungenExportUpdateFilter
    {
        /// <summary>
        /// True once a transfer has been requested. The fetch task's finally block checks it so
        /// that it leaves ending the run to the transfer task. It is reset at the start of each
        /// fetch and when each transfer finishes.
        /// </summary>
        private bool mUebertragungGestartet = false;

        /// <summary>
        /// Die Versandarten der Aufträge.
        /// </summary>
        public virtual List<GalmeVio.Filter.Bestellungen.NiVersandart> Versandarten
        {
            // This and the following base getters return a new empty list on every call;
            // subclasses override them to supply real values.
            get { return new List<GalmeVio.Filter.Bestellungen.NiVersandart>(); }
        }

        /// <summary>
        /// Die Zahlungsarten der Aufträge.
        /// </summary>
        public virtual List<GalmeVio.Filter.Bestellungen.NiZahlungsart> Zahlungsarten
        {
            get { return new List<GalmeVio.Filter.Bestellungen.NiZahlungsart>(); }
        }
        
        /// <summary>
        /// Die Steuersätze der Aufträge.
        /// </summary>
        public virtual List<GalmeVio.Filter.Bestellungen.NiSteuersatz> Steuersaetze
        {
            get { return new List<GalmeVio.Filter.Bestellungen.NiSteuersatz>(); }
        }
                
        /// <summary>
        /// Die Gebühren der Aufträge.
        /// </summary>
        public virtual List<GalmeVio.Filter.Bestellungen.NiGebuehr> Gebuehren
        {
            get { return new List<GalmeVio.Filter.Bestellungen.NiGebuehr>(); }
        }

        /// <summary>
        /// Die Gutschriften der Aufträge
        /// </summary>
        public virtual List<GalmeVio.Filter.Bestellungen.NiGutschrift> Gutschriften
        {
            get { return new List<GalmeVio.Filter.Bestellungen.NiGutschrift>(); }
        }

        /// <summary>
        /// Die Zahlungskonditionen der Aufträge.
        /// </summary>
        public virtual List<GalmeVio.Filter.Bestellungen.NiZahlungsKondition> ZahlungsKonditionen
        {
            get { return new List<GalmeVio.Filter.Bestellungen.NiZahlungsKondition>(); }
        }

        public NcExportUpdateFilterAuftraegeController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        /// <summary>
        /// In automatic mode, the orders the model has fetched go straight to a queued transfer,
        /// with no user step in between.
        /// </summary>
        private void ModelAuftraegeAbgerufenEventHandler(List<NiToBestellung> pAuftraegeTos)
        {
            AuftraegeUebertragen(pAuftraegeTos);
        }

        public override void Initialisierung()
        {
            EventsRegistrieren();
        }


        private void EventsRegistrieren()
        {
            // Manual runs are driven by the view's fetch and transfer events. Automatic runs only
            // wire the model's fetched event, which leads directly to the transfer.
            if (!Automatisiert)
            {
                (View as NcExportUpdateFilterAuftraegeView).AuftraegeAbrufenEvent += new NcExportBaseFilterAuftraegeView.NdAuftraegeAbrufen(AuftraegeAbrufen);
                (View as NcExportUpdateFilterAuftraegeView).AuftraegeUebertragenEvent += new NcExportBaseFilterAuftraegeView.NdAuftraegeUebertragen(AuftraegeUebertragen);
            }
            else
            {
                (Model as NcExportUpdateFilterAuftraegeModel).AuftraegeAbgerufenEvent += new NcExportBaseFilterAuftraegeModel.NdAuftraegeAbgerufen(ModelAuftraegeAbgerufenEventHandler);
            }
        }

        /// <summary>
        /// Ruft die Auftrage beim Exportmodul ab.
        /// </summary>
        protected virtual void AuftraegeAbrufen(IDictionary<string, string> pFilterwerte)
        {
            NiTaskGroup lTaskGruppe = null;
            // Reset so that the finally block below ends the run, unless a transfer is requested
            // before that block runs.
            mUebertragungGestartet = false;
            if (Automatisiert)
            {
                lTaskGruppe = AutomatischeFilterTaskGroup;
            }
            else
            {
                lTaskGruppe = ManuelleFilterTaskGroup;
            }
            // Task always holds the most recently queued task, so the transfer queued later
            // replaces the fetch task here. The name joins the process type with the interface,
            // group and item names of the export side and then the import side.
            Task = lTaskGruppe.QueTask(
                String.Format("{0}Abrufen:{1}*{2}*{3}->{4}*{5}*{6}",
                    VorgangsArt,
                    ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                    ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                    ExportInterfaceItem.Name,
                    ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                    ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                    ImportInterfaceItem.Name
                ),
                delegate(object pParameter)
                {
                    // Subscribed before the import action starts so that StatusGeaendert gets its
                    // progress. The removal in finally uses a new delegate with the same target
                    // and method, which .NET matches by equality.
                    ImportFilterItem.FortschrittsMeldung += new GalmeVio.Filter.Import.NdFortschrittsMeldung(StatusGeaendert);
                    LoggingGruppeAnlegen(NeVorgangStatus.Abrufen);

                    // AktionStarten and AktionBeenden bracket the model's fetch. If the fetch
                    // throws, AktionBeenden is skipped, but the finally block still runs.
                    try
                    {
                        (ImportFilterItem as GalmeVio.Filter.Bestellungen.ImportUpdate.NiBestellungenImportUpdateFilter).AktionStarten();

                        (Model as NcExportUpdateFilterAuftraegeModel).AuftraegeAbrufen(pFilterwerte);

                        (ImportFilterItem as GalmeVio.Filter.Bestellungen.ImportUpdate.NiBestellungenImportUpdateFilter).AktionBeenden();
                    }
                    catch (Exception ex)
                    {
                        // Only non-abort exceptions are rethrown. A ThreadAbortException is raised
                        // again by the runtime at the end of the catch block in any case.
                        if ((ex is ThreadAbortException) == false)
                            throw ex;
                    }
                    finally
                    {
                        // If a transfer was requested during the fetch, the transfer task calls
                        // VorgangBeendet itself, so it is not called here.
                        if (mUebertragungGestartet == false)
                        {
                            VorgangBeendet();
                        }

                        // The fetch log group is closed in every case, including after an
                        // exception or an abort.
                        LoggingGruppeAbschliessen(NeVorgangStatus.AbrufenBeendet);
                    
                        ImportFilterItem.FortschrittsMeldung -= new GalmeVio.Filter.Import.NdFortschrittsMeldung(StatusGeaendert);

                        if (View != null) View.StatusAnzeigeBeenden();
                    }

                    return null;
                }, null, NeTaskPrioritaet.wichtig);
        }

        /// <summary>
        /// Importiert die Auftrage im Importmodul.
        /// </summary>
        protected void AuftraegeUebertragen(List<NiToBestellung> pAuftraegeTos)
        {
            NiTaskGroup lTaskGruppe = null;

            // Set before queueing, so a fetch task that made this call sees it in its finally
            // block and does not end the run.
            mUebertragungGestartet = true;

            if (Automatisiert)
            {
                lTaskGruppe = AutomatischeFilterTaskGroup;
            }
            else
            {
                lTaskGruppe = ManuelleFilterTaskGroup;
            }

            Task = lTaskGruppe.QueTask(
                String.Format("{0}Übertragen:{1}*{2}*{3}->{4}*{5}*{6}",
                    VorgangsArt,
                    ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                    ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                    ExportInterfaceItem.Name,
                    ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                    ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                    ImportInterfaceItem.Name
                ),
                delegate(object pParameter)
                {
                    if (View != null)
                        View.StatusTextAnzeigen(Texte.ID_11);

                    ImportFilterItem.FortschrittsMeldung += new GalmeVio.Filter.Import.NdFortschrittsMeldung(StatusGeaendert);
                    LoggingGruppeAnlegen(NeVorgangStatus.Uebertragen);
                    
                    try
                    {
                        // A null or empty list skips the update, but the finally block still ends
                        // the run, closes logging and ends the status display.
                        if (pAuftraegeTos != null && pAuftraegeTos.Count > 0)
                            AuftraegeAktuallisieren(pAuftraegeTos);
                    }
                    finally
                    {
                        // Cleared so the next fetch starts from a known state; this task always
                        // ends the run itself.
                        mUebertragungGestartet = false;

                        VorgangBeendet();

                        LoggingGruppeAbschliessen(NeVorgangStatus.UebertragenBeendet);

                        ImportFilterItem.FortschrittsMeldung -= new GalmeVio.Filter.Import.NdFortschrittsMeldung(StatusGeaendert);

                        if (View != null)
                            View.StatusAnzeigeBeenden();
                    }

                    return null;
                }, null, NeTaskPrioritaet.wichtig);
        }

        /// <summary>
        /// Importiert die Auftraege im Importmodul.
        /// </summary>
        protected virtual void AuftraegeAktuallisieren(List<NiToBestellung> pBestellungen)
        {
            // If the import filter does not implement the update interface, this is null, and the
            // call below fails inside the try and is logged as an error.
            GalmeVio.Filter.Bestellungen.ImportUpdate.NiBestellungenImportUpdateFilter lImportUpdateFilter = ImportFilterItem as GalmeVio.Filter.Bestellungen.ImportUpdate.NiBestellungenImportUpdateFilter;
            // Starts empty so that the summary count is 0 when the update fails.
            List<NiToBestellung> lImportierteAuftraege = new List<NiToBestellung>();

            if (pBestellungen.Count > 0)
            {
                try
                {
                    // The import filter returns the orders it actually updated, which can be fewer
                    // than it was given.
                    lImportierteAuftraege = lImportUpdateFilter.BestellungenAktuallisieren(pBestellungen);

                    ImportierteAuftraegeWeiterverarbeiten(lImportierteAuftraege);
                }
                catch (NexWarnException ex)
                {
                    NcEnvironment.Log.Warn(Vorgang, ex, Automatisiert, ex.Message);
                }
                catch (Exception ex)
                {
                    NcEnvironment.Log.Error(Vorgang, ex, Automatisiert, ex.Message);
                }
            }

            // Manual runs log an info entry built from the updated count and the requested count,
            // for example 8 and 10. Automatic runs write no such entry.
            if (!Automatisiert)
                NcEnvironment.Log.Info(Vorgang, null, Automatisiert, Texte.ID_49, lImportierteAuftraege.Count, pBestellungen.Count);
        }

        /// <summary>
        /// Hook for subclasses, empty here. It runs only after a successful update and gets only
        /// the updated orders.
        /// </summary>
        protected virtual void ImportierteAuftraegeWeiterverarbeiten(List<NiToBestellung> pImportierteAuftraege)
        {
        }

        /// <summary>
        /// An automatic start fetches with an empty filter dictionary, so any filtering is left to
        /// the model's defaults.
        /// </summary>
        public override void AutomatisieungStarten()
        {
            Dictionary<string, string> lFilterwerte = new Dictionary<string, string>();

            AuftraegeAbrufen(lFilterwerte);
        }
    }
}
