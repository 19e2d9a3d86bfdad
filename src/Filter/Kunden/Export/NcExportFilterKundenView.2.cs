/*
 * Lets the user fetch customers, pick them in a grid where records can be selected, and hand the
 * chosen ones on, while subscribers do all the data work. The fetch button clears the grid and
 * raises KundenAbrufenEvent. The model later answers through its KundenAbgerufenEvent, whose
 * handler SetGridSource moves to the UI thread, wraps each customer in a grid record and closes
 * the status display. The transfer button collects the grid's customer objects and raises
 * KundenUebertragenEvent. Both buttons open a status display after raising their event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using GalmeVio.Common.Exceptions;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Kunden;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.Filter.Kunden;
using GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView;
using GalmeVio.Framework.General;

namespace GalmeVio.Filter.Kunden.Export
{
    //*************************************************
    /// <summary>
    /// Die Klasse NcExportFilterKundenView.
    /// Realisiert das View eines ExportFilters für die Übertragung von GalmeVio.Framework.Filter.Kunden.NcKunde.
    /// </summary>
    public partial class NcExportFilterKundenView : NcExportFilterDatenAuswahlView
    {

        /// <summary>
        /// Raised by KundenAbrufen with the filter values; results come back separately through the
        /// model's KundenAbgerufenEvent, not through this delegate.
        /// </summary>
        public delegate void KundenAbrufenDelegate(Dictionary<string, string> pFilterwerte);
        public event KundenAbrufenDelegate KundenAbrufenEvent;

        /// <summary>
        /// Raised by the transfer button with the customers read from the grid.
        /// </summary>
        public delegate void KundenUebertragenDelegate(List<NiToKunde> pKunde);
        public event KundenUebertragenDelegate KundenUebertragenEvent;

        //------------------------------------------------
        /// <summary>
        /// Neue Instanz von NcExportFilterKundenView erstellen
        /// </summary>
        /// <param name="pModel"></param>
        public NcExportFilterKundenView(NcExportFilterKundenModel pModel) : base(pModel) 
        {
            // Ties the grid to the model's process and to the instance name "Kunden"; this
            // dereferences dgvDaten, so the grid must already exist once the base constructor has
            // returned.
            this.dgvDaten.Vorgang = pModel.Vorgang;
            this.dgvDaten.VorgangInstanz = "Kunden";
        }

        //------------------------------------------------
        /// <summary>
        /// Neue Instanz von NcExportFilterKundenView erstellen
        /// </summary>
        public NcExportFilterKundenView() : base()
        {
            InitializeComponent();
        }

        //------------------------------------------------
        /// <summary>
        /// Initialisiert die Komponenten
        /// </summary>
        protected override void Initialisierung()
        {
            // Builds the controls, then keeps users from adding or deleting grid rows, turns on
            // record selection and subscribes to the model. Calling it again would add a second
            // subscription, so SetGridSource would run twice per result.
            InitializeComponent();
            this.Dock = DockStyle.Fill;
            this.dgvDaten.AllowUserToAddRows = false;
            this.dgvDaten.AllowUserToDeleteRows = false;
            this.dgvDaten.AutoSize = false;
            this.dgvDaten.DatensatzAuswahl = true;
            EventsRegistrieren();
        }

        //------------------------------------------------
        void EventsRegistrieren()
        {
            (Model as NcExportFilterKundenModel).KundenAbgerufenEvent += new NcExportFilterKundenModel.KundenAbgerufenDelegate(SetGridSource);
        }

        //------------------------------------------------
        private void buttonKundenAbfragen_Click(object sender, EventArgs e)
        {
            // Clearing the source first keeps old rows from showing while the new fetch runs;
            // until a result sets a new source, the transfer button returns early.
            this.dgvDaten.DataSource = null;
            // The dictionary stays empty, so this view sends no filter values; a derived view can
            // override KundenAbrufen and add entries before raising the event.
            Dictionary<string, string> mFilterwerte = new Dictionary<string, string>();
            KundenAbrufen(mFilterwerte);
        }

        //------------------------------------------------
        private void buttonKundenUebertragen_Click(object sender, EventArgs e)
        {
            // Nothing has been loaded, or the grid was just cleared, so there is nothing to
            // transfer.
            if (this.dgvDaten.DataSource == null)
                return;
            List<NcToKunde> mKunden = this.dgvDaten.GetHauptTOsFromDataSource<NcToKunde>();
            // Copies the concrete customer objects into a list typed by the interface, which the
            // event signature requires.
            List<NiToKunde> mKundeTos = new List<NiToKunde>(mKunden.ToArray());
            KundenUebertragenEvent(mKundeTos);
            base.StatusAnzeigenStarten("Kunden übertragen", "Kunden werden übertragen...");
        }

        //------------------------------------------------
        /// <summary>
        /// die vom Grid darzustellenden Daten werden zugewiesen und das Grid neu aufgebaut.
        /// </summary>
        /// <param name="pKunde"></param>
        internal void SetGridSource(List<NiToKunde> pKunde)
        {
            // Results may arrive on a worker thread; Invoke runs the filling on the UI thread and
            // blocks until it finishes, so the status display closes only after the grid is
            // filled.
            MethodInvoker mInvoker = null;
            if (InvokeRequired)
            {
                if (mInvoker == null)
                    mInvoker = delegate
                    {
                        DataGridBefuellen(pKunde);
                    };
                Invoke(mInvoker);
            }
            else
                DataGridBefuellen(pKunde);
            NcEnvironment.Design.StatusAnzeige.Schliessen();
        }


        //------------------------------------------------
        /// <summary>
        /// Aufrufen des Events für das Abrufen von Kunden
        /// </summary>
        /// <param name="pFilterwerte"></param>
        protected virtual void KundenAbrufen(Dictionary<string, string> pFilterwerte)
        {
            // Raises the fetch request and then starts the status display, which SetGridSource
            // closes again.
            KundenAbrufenEvent(pFilterwerte);
            base.StatusAnzeigenStarten("Kunden abrufen", "Kunden werden abgerufen...");
         }

        //-----------------------------------------------
        /// <summary>
        /// Datengrid mit TOs befüllen
        /// </summary>
        /// <param name="pKundeTos"></param>
        private void DataGridBefuellen(List<NiToKunde> pKundeTos)
        {
            try
            {
                // Layout is suspended while records are added, so the grid is not laid out again
                // for each one.
                dgvDaten.SuspendLayout();
                List<NcDatensatz> mDatensaetze = new List<NcDatensatz>();
                NcDatensatz mDatensatz;
                foreach (NiToKunde mTo in pKundeTos)
                {
                    // Each customer becomes one record that also lists itself in its TOListe;
                    // three customers give three records with one object each.
                    mDatensatz = new NcDatensatz(mTo);
                    mDatensatz.TOListe.Add(mTo);
                    mDatensaetze.Add(mDatensatz);
                }
                dgvDaten.DatensaetzeHinzufuegen(mDatensaetze);
            }
            catch (Exception mException)
            {
                // Errors are logged with the process and the automation flag and then swallowed,
                // so SetGridSource still goes on to close the status display.
                NcEnvironment.Log.Error(Model.Vorgang, mException, Model.ExportFilter.Automatisiert, "Fehler beim Anzeigen der Kunden: {0}", mException.Message);
            }
            finally
            {
                dgvDaten.ResumeLayout();
            }
        }

    }
}
