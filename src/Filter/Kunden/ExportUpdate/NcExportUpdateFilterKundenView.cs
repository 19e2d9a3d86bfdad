/*
 * Provides the Windows Forms screen for the customer update. One button requests records and
 * another hands the grid's records on, each by raising an event that the controller handles in
 * manual mode. Records come back through the model's KundenAbgerufenEvent, which the controller's
 * fetch task can raise off the UI thread. SetGridSource therefore marshals the grid filling to the
 * UI thread and then closes the status display.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Framework.Filter.Export;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Filter;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;

namespace GalmeVio.Filter.Kunden.ExportUpdate
{
	public class NcExportUpdateFilterKundenView : NcExportFilterDatenAuswahlView
	{
		public delegate void KundenAbrufenDelegate(Dictionary<string, string> pFilterwerte);
		/// <summary>
		/// Raised with the filter values when a fetch is requested; the controller queues the fetch
		/// task in response.
		/// </summary>
		public event KundenAbrufenDelegate KundenAbrufenEvent;

		public delegate void KundenUebertragenDelegate(List<NiToKunde> pKunde);
		/// <summary>
		/// Raised with the record objects taken from the grid; the controller queues the transfer
		/// task in response.
		/// </summary>
		public event KundenUebertragenDelegate KundenUebertragenEvent;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnKundenUebertragen;
		private System.Windows.Forms.Button btnKundenAbfragen;

		public NcExportUpdateFilterKundenView(NcExportUpdateFilterKundenModel pModel)
			: base(pModel)
		{
			// Tags the grid with this Vorgang and the instance name "Kundenupdate".
			this.dgvDaten.Vorgang = pModel.Vorgang;
			this.dgvDaten.VorgangInstanz = "Kundenupdate";
		}

        public NcExportUpdateFilterKundenView()
            : base()
        {
            InitializeComponent();
        }

        private void buttonKundenAbfragen_Click(object sender, EventArgs e)
		{
			// Clears the old rows before the new fetch. This button always sends an empty filter
			// dictionary.
			dgvDaten.DataSource = null;

			Dictionary<String, string> lFilterwerte = new Dictionary<string, string>();

			KundenAbrufen(lFilterwerte);
		}

		private void buttonKundenUebertragen_Click(object sender, EventArgs e)
		{
			// Returns early when no data source is set, since there is nothing to transfer.
			if (dgvDaten.DataSource == null)
				return;

			List<NiToKunde> lKundenTos
				 =
				dgvDaten.GetHauptTOsFromDataSource<NiToKunde>();

			// The controller only queues the transfer task and returns, and then this method opens
			// the status display.
			KundenUebertragenEvent(lKundenTos);
			StatusAnzeigenStarten("Kunden aktuallisieren", "Kunden werden aktualisiert...");

		}

		internal void SetGridSource(List<NiToKunde> pKunde)
		{
			// The model's event can arrive on the fetch task's thread. Invoke runs the fill
			// synchronously, so the grid is complete before the status display is closed below.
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
			((NcExportUpdateFilterKundenModel)Model).KundenAbgerufenEvent += SetGridSource;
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
				// Layout stays suspended while the whole batch is built and added in one call.
				this.dgvDaten.SuspendLayout();

				List<NcDatensatz> lDatensaetze = new List<NcDatensatz>();

				foreach (NiToKunde lKundeTo in pKundeTos)
				{
					NcDatensatz lDatensatz = new NcDatensatz(lKundeTo);
                  
                    // Each record object is passed to its NcDatensatz and also added to that
                    // record's TOListe.
                    lDatensatz.TOListe.Add(lKundeTo);

					lDatensaetze.Add(lDatensatz);
				}
                dgvDaten.DatensaetzeHinzufuegen(lDatensaetze);
			}
			catch (Exception lException)
			{
				// Display errors are logged, not thrown, so SetGridSource still closes the status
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

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout and texts come from the resource file. The second splitter panel is collapsed,
		/// and only the two buttons are created and wired to their Click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcExportUpdateFilterKundenView));
			this.btnKundenUebertragen = new System.Windows.Forms.Button();
			this.btnKundenAbfragen = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).BeginInit();
			this.scDataGridSplitter.Panel2.SuspendLayout();
			this.scDataGridSplitter.SuspendLayout();
			this.pnlTransferDatenAuswahl.SuspendLayout();
			this.pnlButtonleite.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlFilter
			// 
			resources.ApplyResources(this.pnlFilter, "pnlFilter");
			// 
			// scDataGridSplitter
			// 
			this.scDataGridSplitter.Panel2Collapsed = true;
			resources.ApplyResources(this.scDataGridSplitter, "scDataGridSplitter");
			// 
			// pnlTransferDatenAuswahl
			// 
			resources.ApplyResources(this.pnlTransferDatenAuswahl, "pnlTransferDatenAuswahl");
			// 
			// pnlButtonleite
			// 
			this.pnlButtonleite.Controls.Add(this.btnKundenUebertragen);
			this.pnlButtonleite.Controls.Add(this.btnKundenAbfragen);
			resources.ApplyResources(this.pnlButtonleite, "pnlButtonleite");
			// 
			// pnlTransferDatenAuswahlIconbar
			// 
			resources.ApplyResources(this.pnlTransferDatenAuswahlIconbar, "pnlTransferDatenAuswahlIconbar");
			// 
			// pnlFilterIconbar
			// 
			resources.ApplyResources(this.pnlFilterIconbar, "pnlFilterIconbar");
			// 
			// btnKundenUebertragen
			// 
			resources.ApplyResources(this.btnKundenUebertragen, "btnKundenUebertragen");
			this.btnKundenUebertragen.Name = "btnKundenUebertragen";
			this.btnKundenUebertragen.UseVisualStyleBackColor = true;
			this.btnKundenUebertragen.Click += new System.EventHandler(this.buttonKundenUebertragen_Click);
			// 
			// btnKundenAbfragen
			// 
			resources.ApplyResources(this.btnKundenAbfragen, "btnKundenAbfragen");
			this.btnKundenAbfragen.Name = "btnKundenAbfragen";
			this.btnKundenAbfragen.UseVisualStyleBackColor = true;
			this.btnKundenAbfragen.Click += new System.EventHandler(this.buttonKundenAbfragen_Click);
			// 
			// NcExportUpdateFilterKundenView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.HelpID = "t_1136";
			this.Name = "NcExportUpdateFilterKundenView";
			this.SubDatenGridAktiv = false;
			this.scDataGridSplitter.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).EndInit();
			this.scDataGridSplitter.ResumeLayout(false);
			this.pnlTransferDatenAuswahl.ResumeLayout(false);
			this.pnlButtonleite.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
