/*
 * Provides the Windows Forms screen for the customer export. The fetch button clears the grid and
 * raises KundenAbrufenEvent with empty filter values. The transfer button collects the grid's
 * record objects and raises KundenUebertragenEvent; the controller handles both events in manual
 * mode. Fetched records arrive through the model's KundenAbgerufenEvent, possibly on a background
 * task, so SetGridSource fills the grid on the UI thread before closing the status display.
 */
using System;
using System.Collections.Generic;

using GalmeVio.Framework.General;
using GalmeVio.Framework.Filter.Export;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Filter;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;

namespace GalmeVio.Filter.Kunden.Export
{
	public partial class NcExportFilterKundenView : NcExportFilterDatenAuswahlView
	{
		public delegate void KundenAbrufenDelegate(Dictionary<string, string> pFilterwerte);
		/// <summary>
		/// The controller subscribes in manual mode and queues the fetch task with these filter
		/// values.
		/// </summary>
		public event KundenAbrufenDelegate KundenAbrufenEvent;

		public delegate void KundenUebertragenDelegate(List<NiToKunde> pKunde);
		/// <summary>
		/// The controller subscribes in manual mode and queues the transfer task with this list.
		/// </summary>
		public event KundenUebertragenDelegate KundenUebertragenEvent;

		public NcExportFilterKundenView(NcExportFilterKundenModel pModel)
			: base(pModel)
		{
			this.dgvDaten.Vorgang = pModel.Vorgang;
			// Tags the grid with this Vorgang and the instance name "Kundenexport".
			this.dgvDaten.VorgangInstanz = "Kundenexport";
        }

        public NcExportFilterKundenView() : base()
        {
            InitializeComponent();
        }

        private void buttonKundenAbfragen_Click(object sender, EventArgs e)
		{
			// Old rows are dropped before a new fetch starts.
			dgvDaten.DataSource = null;

			Dictionary<String, string> lFilterwerte = new Dictionary<string, string>();

			KundenAbrufen(lFilterwerte);
		}

		private void buttonKundenUebertragen_Click(object sender, EventArgs e)
		{
			if (this.dgvDaten.DataSource == null)
				return;
			// Collects the record objects behind the grid's rows for the transfer.
			List<NiToKunde> lKundenTos
				 =
				dgvDaten.GetHauptTOsFromDataSource<NiToKunde>();

			// The controller queues the transfer and returns; the status display then opens.
			KundenUebertragenEvent(lKundenTos);

			StatusAnzeigenStarten("Kunden exportieren", "Kunden werden übertragen...");
		}

		internal void SetGridSource(List<NiToKunde> pKunde)
		{
			// Invoke blocks until the grid is filled on the UI thread, so the status display is
			// closed only afterwards.
			if (this.InvokeRequired)
			{
				this.Invoke((MethodInvoker)(() =>
				{
					DataGridBefuellen(pKunde);
				}));
			}
			else
			{
				DataGridBefuellen(pKunde);
			}

			NcEnvironment.Design.StatusAnzeige.Schliessen();
		}

		protected override void Initialisierung()
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;

			this.dgvDaten.AllowUserToAddRows = false;
			this.dgvDaten.AllowUserToDeleteRows = false;
			this.dgvDaten.AutoSize = false;
			this.dgvDaten.DatensatzAuswahl = true;

			EventsRegistrieren();
		}

		private void EventsRegistrieren()
		{
			((NcExportFilterKundenModel)Model).KundenAbgerufenEvent += SetGridSource;
		}

		protected virtual void KundenAbrufen(Dictionary<string, string> pFilterwerte)
		{
			KundenAbrufenEvent(pFilterwerte);
			StatusAnzeigenStarten("Kunden abrufen", "Kunden werden abgerufen...");
		}

		private void DataGridBefuellen(List<NiToKunde> pKundeTos)
		{
			try
			{
				// All rows are built first and added in a single call while layout is suspended.
				this.dgvDaten.SuspendLayout();

				List<NcDatensatz> lDatensaetze = new List<NcDatensatz>();

				foreach (NiToKunde lKundeTo in pKundeTos)
				{
					NcDatensatz lDatensatz = new NcDatensatz(lKundeTo);
                  
                    // Each record object backs its NcDatensatz and is also listed in that record's
                    // TOListe.
                    lDatensatz.TOListe.Add(lKundeTo);

					lDatensaetze.Add(lDatensatz);
				}

                dgvDaten.DatensaetzeHinzufuegen(lDatensaetze);
			}
			catch (Exception lException)
			{
				// Errors are logged rather than thrown, so the caller still closes the status
				// display.
				NcEnvironment.Log.Error(
										Model.Vorgang,
										lException,
										Model.ExportFilter.Automatisiert,
										"Fehler beim Anzeigen der Kunden: {0}",
										lException.Message
										);
			}
			finally
			{
				this.dgvDaten.ResumeLayout();
			}
		}
	}
}
