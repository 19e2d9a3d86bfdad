/*
 * Drives the customer update run in two steps, fetch and transfer, and queues each step as a task
 * in the automatic or manual task group, depending on Automatisiert. In manual mode the view's
 * button events start each step. In automated mode AutomatisieungStarten fetches with no filter
 * values, and the model's KundenAbgerufenEvent leads straight into the transfer. The shared flag
 * mUebertragungGestartet decides which step ends the Vorgang: a started transfer ends it,
 * otherwise the fetch does. Records go to the import filter item's KundenAktuallisieren, and its
 * errors are logged rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Common.TOs;
using GalmeVio.Common.Enumerations;
using GalmeVio.Filter.Import;
using GalmeVio.Filter.Kunden.ImportUpdate;

namespace GalmeVio.Filter.Kunden.ExportUpdate
{
	public abstract class NcExportUpdateFilterKundenController : GalmeVio.Filter.Export.NcExportFilterController, NiKundenExportUpdateFilter
	{
		/// <summary>
		/// This is the automated-mode bridge. The model raises its event from inside the fetch
		/// task, so the transfer is queued while that task is still running.
		/// </summary>
		private void ModelKundenAbgerufenEventHandler(List<NiToKunde> pKundenTos)
		{
			this.KundenUebertragen(pKundenTos);
		}

		/// <summary>
		/// KundenUebertragen sets this flag before queueing its task, and that task's finally block
		/// resets it. The fetch task reads it to skip VorgangBeendet when a transfer will end the
		/// Vorgang instead. Example: in an automated run the model reports 3 records, so the flag
		/// is already true when the fetch's finally block runs, and only the transfer task calls
		/// VorgangBeendet.
		/// </summary>
		private bool mUebertragungGestartet;

		public NcExportUpdateFilterKundenController(NiVorgang pVorgang, bool pAutomatisiert)
			: base(pVorgang, pAutomatisiert)
		{
		}

		public override void Initialisierung()
		{
			EventsRegistrieren();
		}

		/// <summary>
		/// Automated runs have no button presses, so the controller listens to the model; manual
		/// runs listen to the view's two buttons instead.
		/// </summary>
		private void EventsRegistrieren()
		{
			if (Automatisiert)
				((NcExportUpdateFilterKundenModel)Model).KundenAbgerufenEvent +=
					ModelKundenAbgerufenEventHandler;
			else
			{
				((NcExportUpdateFilterKundenView)View).KundenAbrufenEvent += KundenAbrufen;
				(View as NcExportUpdateFilterKundenView).KundenUebertragenEvent += KundenUebertragen;
			}
		}

		protected virtual void KundenAbrufen(Dictionary<string, string> pFilterwerte)
		{
			NiTaskGroup lTaskGroup = null;

			// The flag is cleared before queueing, so an earlier transfer does not keep this fetch
			// from ending the Vorgang.
			mUebertragungGestartet = false;

			if (Automatisiert)
			{
				lTaskGroup = AutomatischeFilterTaskGroup;
			}
			else
			{
				lTaskGroup = ManuelleFilterTaskGroup;
			}

			// The task name joins VorgangsArt, the step and the interface, group and item names of
			// export and import. For example, export names A, B, C and import names D, E, F give
			// "<VorgangsArt>Abrufen:A*B*C->D*E*F". The returned task replaces the one held in
			// Task.
			Task =
				lTaskGroup.QueTask(
					String.Format("{0}Abrufen:{1}*{2}*{3}->{4}*{5}*{6}",
								   VorgangsArt,
                                   this.ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                   this.ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
								   this.ExportInterfaceItem.Name,
                                   this.ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                   this.ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                   this.ImportInterfaceItem.Name
								   ),
					(object pParameter) =>
						{
							// Progress from the import filter item reaches StatusGeaendert only
							// while this task runs. The finally block unsubscribes, so repeated
							// runs do not stack handlers.
							this.ImportFilterItem.FortschrittsMeldung +=
								StatusGeaendert;
							try
							{
								try
								{
									((NiKundenImportUpdateFilter)this.ImportFilterItem).AktionStarten();

									// Kunde einlesen
									((NcExportUpdateFilterKundenModel)Model).KundenAbrufen(pFilterwerte);

									((NiKundenImportUpdateFilter)this.ImportFilterItem).AktionBeenden();
								}
								catch (Exception lException)
								{
									// A ThreadAbortException is not rethrown here. Any other
									// exception propagates once the finally block below has run.
									if (!(lException is System.Threading.ThreadAbortException))
										throw lException;
								}
							}
							finally
							{
								// This call is skipped when the model's event already started a
								// transfer during KundenAbrufen, because that transfer task ends
								// the Vorgang.
								if (!mUebertragungGestartet)
								{
									// Vorgang NICHT abgeschlossen
									VorgangBeendet();
								}
								this.ImportFilterItem.FortschrittsMeldung -=
									StatusGeaendert;
								// View may be null here, so the status display is ended only when
								// a view exists.
								if (View != null)
									View.StatusAnzeigeBeenden();
							}
							return null;
						},
					null);
		}

		protected void KundenUebertragen(List<NiToKunde> pKundeTos)
		{
			NiTaskGroup lTaskGroup = null;

			// The flag is set synchronously, before the task is queued, so a fetch task that
			// raised the model event already sees it in its finally block.
			mUebertragungGestartet = true;

			if (Automatisiert)
			{
				lTaskGroup = AutomatischeFilterTaskGroup;
			}
			else
			{
				lTaskGroup = ManuelleFilterTaskGroup;
			}

			Task =
				lTaskGroup.QueTask(
					String.Format("{0}Übertragen:{1}*{2}*{3}->{4}*{5}*{6}",
								   VorgangsArt,
								   this.ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
								   this.ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
								   this.ExportInterfaceItem.Name,
								   this.ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
								   this.ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
								   this.ImportInterfaceItem.Name
								   ),
					(object pParameter) =>
						{
							if (View != null)
							{
								View.StatusTextAnzeigen("Übertragung gestartet...");
							}

							this.ImportFilterItem.FortschrittsMeldung +=
								StatusGeaendert;
							try
							{
								// A null or empty list skips the update and its log entry, but the
								// finally block below still ends the Vorgang.
								if (pKundeTos != null && pKundeTos.Count > 0)
								{
									KundenAktuallisieren(pKundeTos);
								}
							}
							finally
							{
								// This block runs even if the update throws, so the flag reset,
								// VorgangBeendet and the progress unsubscription happen every time
								// the task runs.
								mUebertragungGestartet = false;
								// Vorgang wird hier abgeschlossen
								VorgangBeendet();
								this.ImportFilterItem.FortschrittsMeldung -=
									StatusGeaendert;
								if (View != null)
									View.StatusAnzeigeBeenden();
							}
							return null;
						},
					null);
		}

		/// <summary>
		/// Hands the whole list to the import filter item as one batch. A NexWarnException is
		/// logged as a warning and any other exception as an error. Neither reaches the caller, so
		/// the transfer task finishes normally.
		/// </summary>
		protected virtual void KundenAktuallisieren(List<NiToKunde> pKunden)
		{
			NiKundenImportUpdateFilter lImportItem = this.ImportFilterItem as NiKundenImportUpdateFilter;
			if (pKunden.Count > 0)
			{
				try
				{
					lImportItem.KundenAktuallisieren(pKunden);
				}
				catch (NexWarnException lException)
				{
					NcEnvironment.Log.Warn(
									  Vorgang,
									   lException,
									  Automatisiert,
									   lException.Message);
				}
				catch (Exception lException)
				{
					NcEnvironment.Log.Error(
											Vorgang,
											lException,
											Automatisiert,
											lException.Message
											);
				}
			}

			// Manual runs also log the list size; five records give "Es wurden 5 Kunden
			// aktualisiert."
			if (!Automatisiert)
			{
				NcEnvironment.Log.Info(
									Vorgang,
									   null,
									  Automatisiert,
									   "Es wurden {0} Kunden aktualisiert.",
									  pKunden.Count
									  );
			}
		}


		/// <summary>
		/// This is the automated entry point. It fetches with an empty filter dictionary, and the
		/// model's event then queues the transfer.
		/// </summary>
		public override void AutomatisieungStarten()
		{
			KundenAbrufen(new Dictionary<string, string>());
		}
	}
}
