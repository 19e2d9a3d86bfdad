/*
 * Drives the customer export run in two queued steps, a fetch task and a transfer task, each
 * placed in the automatic or manual task group. Each step opens a logging group on entry and
 * closes it in its finally block: the fetch uses Geloggt then Abgerufen, and the transfer uses
 * Uebertragen then Verarbeitet. In automated mode AutomatisieungStarten fetches with no filter
 * values, and the model's KundenAbgerufenEvent queues the transfer. In manual mode the view's
 * buttons start each step. mUebertragungGestartet decides whether the fetch or the transfer ends
 * the Vorgang, and the records reach the import filter item's KundenImportieren.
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
using GalmeVio.Filter.Kunden.Import;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Filter.Kunden.Export
{
	public abstract class NcExportFilterKundenController : GalmeVio.Filter.Export.NcExportFilterController, NiKundenExportFilter
	{
		/// <summary>
		/// The model raises its event inside the running fetch task, so in automated mode the
		/// transfer is queued before the fetch task finishes.
		/// </summary>
		private void ModelKundenAbgerufenEventHandler(List<NiToKunde> pKundenTos)
		{
			this.KundenUebertragen(pKundenTos);
		}

		/// <summary>
		/// KundenUebertragen sets this to true before queueing, and the transfer's finally block
		/// resets it. When it is true, the fetch's finally block leaves VorgangBeendet to the
		/// transfer task, so the Vorgang is ended once per chained run.
		/// </summary>
		private bool mUebertragungGestartet;

		public NcExportFilterKundenController(NiVorgang pVorgang, bool pAutomatisiert) 
			: base(pVorgang, pAutomatisiert)
		{
		}

		public override void Initialisierung()
		{
			EventsRegistrieren();
		}

		/// <summary>
		/// With no user in automated mode, the controller subscribes to the model; otherwise it
		/// subscribes to the view's fetch and transfer events.
		/// </summary>
		private void EventsRegistrieren()
		{
			if (Automatisiert)
				((NcExportFilterKundenModel)Model).KundenAbgerufenEvent +=
					ModelKundenAbgerufenEventHandler;
			else
			{
				((NcExportFilterKundenView)View).KundenAbrufenEvent += KundenAbrufen;
				(View as NcExportFilterKundenView).KundenUebertragenEvent += KundenUebertragen;
			}
		}

		protected virtual void KundenAbrufen(Dictionary<string, string> pFilterwerte)
		{
			NiTaskGroup lTaskGroup = null;

			// Reset before each fetch, so this fetch ends the Vorgang unless a transfer starts
			// during it.
			mUebertragungGestartet = false;

			if (Automatisiert)
			{
				lTaskGroup = AutomatischeFilterTaskGroup;
			}
			else
			{
				lTaskGroup = ManuelleFilterTaskGroup;
			}

			// The task name has the form
			// "<VorgangsArt>Abrufen:<interface>*<group>*<item>-><interface>*<group>*<item>",
			// export side first. The returned task replaces the one held in Task.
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
							this.ImportFilterItem.FortschrittsMeldung +=
								StatusGeaendert;
							// The logging group opened here with Geloggt is closed in the finally
							// block with Abgerufen, even when the fetch fails.
							LoggingGruppeAnlegen(NeVorgangStatus.Geloggt);
							try
							{
								try
								{
									((NiKundenImportFilter)this.ImportFilterItem).AktionStarten();

									// Kunde einlesen
									((NcExportFilterKundenModel)Model).KundenAbrufen(pFilterwerte);

									((NiKundenImportFilter)this.ImportFilterItem).AktionBeenden();
								}
								catch (Exception lException)
								{
									// Only a ThreadAbortException is kept from being rethrown;
									// other exceptions leave the task after the finally block.
									if (!(lException is System.Threading.ThreadAbortException))
										throw lException;
								}
							}
							finally
							{
								// When the model's event already queued a transfer, that transfer
								// task ends the Vorgang instead.
								if (!mUebertragungGestartet)
								{
									// Vorgang NICHT abgeschlossen
									VorgangBeendet();
								}
								LoggingGruppeAbschliessen(NeVorgangStatus.Abgerufen);
								this.ImportFilterItem.FortschrittsMeldung -=
									StatusGeaendert;
								// View can be null, so the status display is ended only when a
								// view exists.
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

			// Set before queueing, so a fetch task that triggered this call sees true in its own
			// finally block.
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
							// The transfer logging group opens with Uebertragen and closes with
							// Verarbeitet in the finally block.
							LoggingGruppeAnlegen(NeVorgangStatus.Uebertragen);
							try
							{
								// A null or empty list imports nothing, but the Vorgang is still
								// ended and the logging group closed.
								if (pKundeTos != null && pKundeTos.Count > 0)
								{
									KundenImportieren(pKundeTos);
								}
							}
							finally
							{
								// This block runs even if the import throws, so the cleanup
								// happens every time the task runs.
								mUebertragungGestartet = false;
								// Vorgang wird hier abgeschlossen
								VorgangBeendet();
								LoggingGruppeAbschliessen(NeVorgangStatus.Verarbeitet);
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
		/// Passes the list to the import filter item in one call. Warnings and errors are logged
		/// with the Vorgang and not rethrown, so the transfer task's cleanup runs normally.
		/// </summary>
		protected virtual void KundenImportieren(List<NiToKunde> pKunden)
		{
			NiKundenImportFilter lImportItem = this.ImportFilterItem as NiKundenImportFilter;
			if (pKunden.Count > 0)
			{
				try
				{
					lImportItem.KundenImportieren(pKunden);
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

			// Only manual runs log the count of records handed over; five records give "Es wurden
			// 5 Kunden übertragen."
			if (!Automatisiert)
			{
				NcEnvironment.Log.Info(
									Vorgang,
									   null,
									  Automatisiert,
									   "Es wurden {0} Kunden übertragen.",
									  pKunden.Count
									  );
			}
		}


		/// <summary>
		/// The automated run starts here with no filter values, and the transfer follows through
		/// the model's event.
		/// </summary>
		public override void AutomatisieungStarten()
		{
			KundenAbrufen(new Dictionary<string, string>());
		}
	}
}
