/*
 * Abstract controller that moves orders in two queued steps: fetch them from the source through
 * the model, then import them into the target import filter within the licensed transfer quota. In
 * manual mode, the view's fetch and transfer events call AuftraegeAbrufen and
 * AuftraegeUebertragen. In automated mode, AutomatisieungStarten starts the fetch, and the model's
 * AuftraegeAbgerufenEvent passes the result straight to AuftraegeUebertragen. Initialisierung must
 * run first to wire these paths. The field mUebertragungGestartet decides whether the fetch step
 * or the transfer step ends the process, and subclasses hook in through
 * ImportierteAuftraegeWeiterverarbeiten.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Bestellungen.Export;
using GalmeVio.Filter.Bestellungen.Import;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Kunden;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Framework.Filter.Bestellungen.Export
{
    public abstract class NcExportFilterAuftraegeController : NcExportFilterController, NiBestellungenExportFilter
    {
        #region Member

        /// <summary>
        /// Set to true when a transfer is queued and reset at the start of a fetch and at the end
        /// of a transfer. The fetch task's finally block reads it so it does not end the process
        /// while a transfer is still pending.
        /// </summary>
        bool mUebertragungGestartet = false;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Only forwards the process and the automated flag to the base controller.
        /// </summary>
        public NcExportFilterAuftraegeController(NiVorgang pVorgang, bool pAutomatisiert) : base(pVorgang, pAutomatisiert)
		{

        }

        #endregion

        #region Eigenschaften

        #region NiBestellungenExportFilter Members

        /// <summary>
        /// Shipping methods come from the process's export interface item, not from the filter
        /// itself.
        /// </summary>
        public virtual List<NiVersandart> Versandarten
        {
            get { return Vorgang.ExportInterfaceItem.Versandarten; }
        }

        public virtual List<NiZahlungsart> Zahlungsarten
        {
            get { return Vorgang.ExportInterfaceItem.Zahlungsarten; }
        }

        public virtual List<NiSteuersatz> Steuersaetze
        {
            get { return Vorgang.ExportInterfaceItem.Steuersaetze; }
        }

        /// <summary>
        /// Each call returns a new empty list, so items added to the result are lost on the next
        /// call; subclasses override this to supply real fees.
        /// </summary>
        public virtual List<NiGebuehr> Gebuehren
        {
            get { return new List<NiGebuehr>(); }
        }

        /// <summary>
        /// Same pattern as Gebuehren: a fresh empty list each call unless a subclass overrides it.
        /// </summary>
        public virtual List<NiGutschrift> Gutschriften
        {
            get { return new List<NiGutschrift>(); }
        }

        /// <summary>
        /// Same pattern: payment terms stay empty unless a subclass overrides this.
        /// </summary>
        public virtual List<NiZahlungsKondition> ZahlungsKonditionen
        {
            get { return new List<NiZahlungsKondition>(); }
        }

        #endregion

        /// <summary>
        /// Sits outside the interface region but reads from the same export interface item as the
        /// other lists.
        /// </summary>
        public virtual List<NiKundenGruppe> KundenGruppen
        {
            get { return Vorgang.ExportInterfaceItem.KundenGruppen; }
        }
        #endregion

        #region Events

		/// <summary>
		/// Used only in automated mode: the model raises this after fetching, and the orders go
		/// straight on to the transfer with no user step in between.
		/// </summary>
		private void ModelAuftraegeAbgerufenEventHandler(List<NiToBestellung> pAuftraegeTos)
        {
            AuftraegeUebertragen(pAuftraegeTos);
        }

        #endregion


        #region Events anbinden/trennen
        /// <summary>
        /// Must run before any fetch or transfer is triggered, because that is when the view or
        /// model events get wired.
        /// </summary>
        public override void Initialisierung()
        {
            EventsRegistrieren();
        }

        /// <summary>
        /// alle events in view und model anbinden
        /// </summary>
        private void EventsRegistrieren()
        {
            // Only one path is wired: view buttons when manual, the model's fetch event when
            // automated. In manual mode with no view, nothing is wired.
            if (!Automatisiert)
            {
                if (this.View != null)
                {
					(this.View as NcExportFilterAuftraegeView).AuftraegeAbrufenEvent += new NcExportBaseFilterAuftraegeView.NdAuftraegeAbrufen(AuftraegeAbrufen);
					(this.View as NcExportFilterAuftraegeView).AuftraegeUebertragenEvent += new NcExportBaseFilterAuftraegeView.NdAuftraegeUebertragen(AuftraegeUebertragen);
                }
            }
            else
            {
				(this.Model as NcExportFilterAuftraegeModel).AuftraegeAbgerufenEvent += new NcExportBaseFilterAuftraegeModel.NdAuftraegeAbgerufen(ModelAuftraegeAbgerufenEventHandler);
            }
        }

        #endregion


        #region Methoden

        /// <summary>
        /// Queues the fetch step; the filter values go unchanged to the model.
        /// </summary>
        protected virtual void AuftraegeAbrufen(IDictionary<string, string> pFilterwerte)
        {
            // Cleared so that a flag left over from an earlier run cannot stop this fetch from
            // ending the process.
            mUebertragungGestartet = false;

			NiTaskGroup lTaskGroup = null;

			// Automated and manual runs queue onto separate task groups; the transfer step makes
			// the same choice.
			if (Automatisiert)
			{
				lTaskGroup = AutomatischeFilterTaskGroup;
			}
			else
			{
				lTaskGroup = ManuelleFilterTaskGroup;
			}

			// The task name joins the process type, the step and both interface paths. For
			// example, type "X" gives "XAbrufen:SrcIf*SrcGroup*SrcItem->DstIf*DstGroup*DstItem".
			Task = lTaskGroup.QueTask(string.Format("{0}Abrufen:{1}*{2}*{3}->{4}*{5}*{6}", this.VorgangsArt, ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ExportInterfaceItem.Name, ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ImportInterfaceItem.Name), delegate(object pParameter)
            {
                // The progress handler is added for this task only and removed again in finally,
                // so repeated runs do not stack handlers.
                ImportFilterItem.FortschrittsMeldung += StatusGeaendert;

				// Opens a log group as Fetching; the finally block always closes it as Fetched.
				LoggingGruppeAnlegen(NeVorgangStatus.Fetching);

                // AktionStarten and AktionBeenden bracket the model fetch on the import filter; if
                // the fetch throws, AktionBeenden is not reached.
                try
                {
                    ((ImportFilterItem as NiBestellungenImportFilter)).AktionStarten();
					(Model as NcExportFilterAuftraegeModel).AuftraegeAbrufen(pFilterwerte);
                    ((ImportFilterItem as NiBestellungenImportFilter)).AktionBeenden();

                }
                catch (Exception lEx)
                {
                    // A thread abort is not rethrown here; any other exception is rethrown to the
                    // task.
                    if (!(lEx is System.Threading.ThreadAbortException))
                    {
                        throw lEx;
                    }
                }
                finally
                {
                    // In automated mode, the model event may queue a transfer during the fetch.
                    // That transfer's finally block then ends the process instead of this one.
                    if (!mUebertragungGestartet)
                    {
                        this.VorgangBeendet();
                    }

					LoggingGruppeAbschliessen(NeVorgangStatus.Fetched);

                    ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;


                    // The view exists only in manual use, so every status call checks it for null
                    // first.
                    if (View != null)
                    {
                        View.StatusAnzeigeBeenden();
                    }
                }

                // The task result is not used.
                return null;
            });
        }

		/// <summary>
		/// Queues the import step for the given orders; called from the view's transfer event or
		/// from the model event.
		/// </summary>
		protected void AuftraegeUebertragen(List<NiToBestellung> pAuftraegeTos)
        {
            // Set before queueing, so a fetch task still running sees that a transfer is pending.
            mUebertragungGestartet = true;

			NiTaskGroup lTaskGroup = null;

			if (Automatisiert)
			{
				lTaskGroup = AutomatischeFilterTaskGroup;
			}
			else
			{
				lTaskGroup = ManuelleFilterTaskGroup;
			}

			Task = lTaskGroup.QueTask(string.Format("{0}Übertragen:{1}*{2}*{3}->{4}*{5}*{6}", this.VorgangsArt, ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ExportInterfaceItem.Name, ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ImportInterfaceItem.Name), delegate(object pParameter)
            {
                if (View != null)
                {
                    View.StatusTextAnzeigen(Texte.ID_11);
                }

                ImportFilterItem.FortschrittsMeldung += StatusGeaendert;

				LoggingGruppeAnlegen(NeVorgangStatus.Exporting);

                try
                {
                    // A null or empty list skips the import, but the finally block still ends the
                    // process and closes the log group.
                    if (pAuftraegeTos != null && pAuftraegeTos.Count > 0)
                    {
						AuftraegeImportieren(pAuftraegeTos);
                    }
                }
                finally
                {
                    // Cleared here so the next fetch starts from a clean state.
                    mUebertragungGestartet = false;

                    // Unlike the fetch step, the transfer step always ends the process.
                    VorgangBeendet();

					LoggingGruppeAbschliessen(NeVorgangStatus.Exported);

                    ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;

                    if (View != null)
                    {
                        View.StatusAnzeigeBeenden();
                    }
                }

                return null;

            });
        }

		/// <summary>
		/// Overload that logs errors instead of throwing them.
		/// </summary>
		protected virtual void AuftraegeImportieren(List<NiToBestellung> pBestellungen)
		{
			AuftraegeImportieren(pBestellungen, false);
		}

		/// <summary>
		/// Imports as many orders as the quota allows and returns the ones the import filter
		/// reports as imported. On empty input it returns an empty list and only logs the summary.
		/// </summary>
		protected virtual List<NiToBestellung> AuftraegeImportieren(List<NiToBestellung> pBestellungen, bool pThrowException)
		{
			NiBestellungenImportFilter lImportFilter = ImportFilterItem as NiBestellungenImportFilter;
			List<NiToBestellung> lImportierteBestellungen = new List<NiToBestellung>();

			// With no orders, the quota check and the import are both skipped.
			if (pBestellungen.Count > 0)
			{
				try
				{
					// Filled by the rights check with the number of orders that may still be
					// transferred.
					int lErlaubteMenge = 0;

					//Export-Menge pruefen
					if (!NcEnvironment.Rechteverwaltung.BestellungenTransferierenErlaubt(out lErlaubteMenge))
					{
						// The message carries the customer's licensed order transfer amount; it is
						// logged in automated mode and shown in a dialog otherwise.
						string lMessage = string.Format(Texte.ID_48, NcEnvironment.Rechteverwaltung.Kunde.ErlaubteTransfermengeBestellungen, Environment.NewLine);

						if (Automatisiert)
						{
							NcEnvironment.Log.Error(Vorgang, Automatisiert, lMessage);
						}
						else
						{
							MessageBox.Show(lMessage, Texte.ID_13, MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						// Shuts the application down when the rights check refuses any transfer.
						NcEnvironment.StartUpShutDown.Shutdown();
					}

					// By default the whole list is imported.
					List<NiToBestellung> lAuftraegeTosZuImportieren = pBestellungen;

					// When the quota is short in manual mode, the user is told and nothing is
					// imported. In automated mode, the list is sorted newest first and cut to the
					// quota: with 10 orders and a quota of 4, the 4 latest by BestellDatum go
					// through.
					if (lErlaubteMenge < pBestellungen.Count)
					{
						if (!Automatisiert)
						{
							string lMessage = string.Format(Texte.ID_321, pBestellungen.Count, lErlaubteMenge, Environment.NewLine);

							if (Automatisiert)
							{
								NcEnvironment.Log.Error(Vorgang, Automatisiert, lMessage);
							}
							else
							{
								MessageBox.Show(lMessage, Texte.ID_13, MessageBoxButtons.OK, MessageBoxIcon.Information);
							}

							return lImportierteBestellungen;
						}
						else
						{
							//Auftraege nach dem Datum sortieren
							lAuftraegeTosZuImportieren = pBestellungen.OrderByDescending(b => b.BestellDatum).ToList();

							//nur die erlaubte Menge weitergeben
							lAuftraegeTosZuImportieren = lAuftraegeTosZuImportieren.Take(lErlaubteMenge).ToList();
						}
					}

					// The import filter decides which orders count as imported; only those are
					// returned.
					lImportierteBestellungen = lImportFilter.BestellungenImportieren(lAuftraegeTosZuImportieren, false);

					// Only orders the filter actually imported are booked against the quota. A
					// warning from the booking is logged, and processing carries on.
					if (lImportierteBestellungen != null &&
						lImportierteBestellungen.Count > 0)
					{
						//gueltige Auftraege dem Uebertragungskontigent hinzurechnen

						try
						{
							int lAnzahlGueltigerAuftraege = lImportierteBestellungen.Count;

							NcEnvironment.Rechteverwaltung.BestellungenTransferiert(Vorgang, lAnzahlGueltigerAuftraege);
						}
						catch (NexWarnException lEx)
						{
							NcEnvironment.Log.Warn(Vorgang, lEx, Automatisiert, lEx.Message);
						}
					}

					//den Satz an Auftraegen weiterverarbeiten
					ImportierteAuftraegeWeiterverarbeiten(lImportierteBestellungen);

					//auf Basis der uebergebenen ermittelten Auftraege
					ImportierteAuftraegeWeiterverarbeiten(lImportierteBestellungen, pBestellungen);

				}
				catch (NexWarnException lEx)
				{
					// pThrowException chooses between logging and rethrowing; warnings are logged
					// as warnings and any other failure as an error.
					if (!pThrowException)
					{
						NcEnvironment.Log.Warn(Vorgang, lEx, Automatisiert, lEx.Message);
					}
					else
					{
						throw lEx;
					}
				}
				catch (Exception lEx)
				{
					if (!pThrowException)
					{
						NcEnvironment.Log.Error(Vorgang, lEx, Automatisiert, lEx.Message);
					}
					else
					{
						throw lEx;
					}
				}
			}

			// Logs imported against requested counts, for example 4 of 10, using the original list
			// rather than the trimmed one.
			NcEnvironment.Log.Info(Vorgang, null, Automatisiert, Texte.ID_49, lImportierteBestellungen != null ? lImportierteBestellungen.Count : 0, pBestellungen.Count);

			return lImportierteBestellungen;
		}

		/// <summary>
		/// Empty hook that subclasses override; it receives the imported orders.
		/// </summary>
		protected virtual void ImportierteAuftraegeWeiterverarbeiten(List<NiToBestellung> pImportierteAuftraege)
		{

		}

		/// <summary>
		/// Empty hook that receives both the imported orders and the full original list, so
		/// overrides can find orders that were not imported.
		/// </summary>
		protected virtual void ImportierteAuftraegeWeiterverarbeiten(List<NiToBestellung> pImportierteAuftraege, List<NiToBestellung> pZuImportierendeAuftraege)
		{

		}

        /// <summary>
        /// Import von Dokumenten aus einer externen Quelle
        /// </summary>
        public override void AutomatisieungStarten()
        {
            // An automated run fetches with an empty filter dictionary, so no user filter values
            // apply.
            Dictionary<string, string> lFilter = new Dictionary<string, string>();

            AuftraegeAbrufen(lFilter);
        }
        #endregion
    }
}
