/*
 * Shows recorded bookings in two grids, unassigned ones in one splitter half and assigned ones in
 * the other. Its buttons raise events that carry booking lists to a subscriber, which does the
 * real work. The view's fill methods later rebind the grids from the model's two booking lists and
 * can be called from a worker thread. A derived view must override Initialisierung, because the
 * model constructor calls it and the base version throws. A derived view may override
 * FilterwerteAuslesen to supply filter values. The DataSourceChanged handlers keep each grid's
 * row-count label and select buttons in step with its rows.
 */
namespace GalmeVio.Framework.Filter.Export.Buchungen {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using GalmeVio.Common.TOs;
    using GalmeVio.Filter.Export;
    using GalmeVio.Framework.General.Exceptions;
    using GalmeVio.Framework.Properties;
    using GalmeVio.Framework.Uebersetzungen;
    using GalmeVio.Framework.GUI.Steuerelemente;
    using GalmeVio.Framework.GUI;
    using System.Linq;
    using GalmeVio.Filter.Bestellungen;

    public class NcExportFilterBuchungsZuordnungView : NcExportFilterView {
        #region Ereignisse

        /// <summary>
        /// Methoden die den Delegatentyp NcExportFilter_Buchungszuordnung_NdBuchungenAbrufen implementiert
        /// wird aufgerufen wenn der Benutzer die Buchungen abrufen will.
        /// </summary>
        /// <param name="pFilterwerte">KeyValuePair mit Name=Wert der im Filter angegeben wurde.</param>
        public delegate void NdBuchungenAbrufen(IDictionary<string, string> pFilterwerte);

        /// <summary>
        /// Raised only by BuchungenAbrufen, after both grids have been cleared. Without a
        /// subscriber, the grids are cleared and nothing else happens.
        /// </summary>
        public event NdBuchungenAbrufen BuchungenAbrufenEvent;

        /// <summary>
        /// Methoden die den Delegatentyp NcExportFilter_Buchungszuordnung_NdBuchungenZuordnen implementiert
        /// wird aufgerufen wenn der Benutzer Buchungen zuordnen will.
        /// </summary>
        /// <param name="pBuchungenTos">Buchungen-Toliste die zugeordnet werden sollen.</param>
        /// <param name="pParentControl">Aufrufendes Gui-Control.</param>
        public delegate void NdBuchungenZuordnen(List<NiToBuchung> pBuchungenTos, Control pParentControl);

        /// <summary>
        /// Receives the unassigned grid's transfer objects and this view as parent control. It is
        /// not raised for a null or empty list.
        /// </summary>
        public event NdBuchungenZuordnen BuchungenZuordnenEvent;

        /// <summary>
        /// Methoden die den Delegatentyp NcExportFilter_Buchungszuordnung_NdBuchungenZuordnungAufheben implementiert
        /// wird aufgerufen wenn der Benutzer Buchungen von Bestellpositionen trennen will.
        /// </summary>
        /// <param name="pBuchungenTos">Buchungen-Toliste die von den Bestellpositionen getrennt werden sollen.</param>
        public delegate void NdBuchungenZuordnungAufheben(List<NiToBuchung> pBuchungenTos);

        /// <summary>
        /// Receives the assigned grid's transfer objects. It is not raised for a null or empty
        /// list.
        /// </summary>
        public event NdBuchungenZuordnungAufheben BuchungenZuordnungAufhebenEvent;

        /// <summary>
        /// Methoden die den Delegatentyp NcExportFilter_Buchungszuordnung_NdBuchungsintegration_Zuordnen implementiert
        /// wird aufgerufen wenn der Benutzer Buchungen zuordnen will.
        /// </summary>
        /// <param name="pBuchungenTos">Buchungen-Tos die integriert werden sollen.</param>
        public delegate void NdBuchungenUebertragen(List<NiToBuchung> pBuchungenTos);

        /// <summary>
        /// Receives the assigned grid's transfer objects. Unlike the assign and unassign events, it
        /// is raised even when that list is empty.
        /// </summary>
        public event NdBuchungenUebertragen BuchungenUebertragenEvent;
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Backing field for FilterPanelAktiv. The initializer does not run the setter, so until
        /// the property is set, the panel's visibility comes from the layout resources.
        /// </summary>
        private Boolean mFilterPanelAktiv = true;
        /// <summary>
        /// Legt fest ob das Filterpanel sichtbar sein soll oder nicht.
        /// <para>Achtung: Durch NcExportFilter.GuiEinrichten wird diese Property in Abhängigkeit der AuszuliefernderInformationen gesetzt.</para>
        /// Defaultwert: True
        /// </summary>
        [Category("GalmeVio")]
        [Description("Legt fest ob das Filterpanel sichtbar sein soll oder nicht.")]
        [Browsable(true)]
        public Boolean FilterPanelAktiv {
            get { return mFilterPanelAktiv; }
            // Shows or hides the panel and its toggle button together. Once the panel is hidden
            // here, the user has no button to bring it back. The toggle's image is left unchanged.
            set {
                mFilterPanelAktiv = value;
                pnlFilter.Visible = mFilterPanelAktiv;
                btnNichtZugeordneteBuchungenFilter.Visible = mFilterPanelAktiv;
            }
        }
        #endregion

        #region Konstruktoren
        /// <summary>
        /// Builds only the controls. It skips Initialisierung, the icon setup and the initial count
        /// refresh, so no model-dependent setup takes place.
        /// </summary>
        public NcExportFilterBuchungsZuordnungView() {
            InitializeComponent();
        }
        #endregion

        #region Datenmodell
        /// <summary>
        /// base(pModel) runs first, then the controls are built, then the overridable
        /// Initialisierung runs. Constructing this class itself with a model throws, because the
        /// base Initialisierung throws NexException.
        /// </summary>
        public NcExportFilterBuchungsZuordnungView(NcExportFilterModel pModel)
            : base(pModel) {
            InitializeComponent();
            Initialisierung();
            btnBuchungZuordnen.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnBuchungZuordnen.Image = Resources.Buch_z_16x16;
            btnZuordnungAufheben.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnZuordnungAufheben.Image = Resources.Z_auf_16x16;

            btnNichtZugeordneteBuchungenFilter.BackgroundImageLayout = ImageLayout.Stretch;
            btnNichtZugeordneteBuchungenFilter.BackgroundImage = Resources.F_aus_24x24;
            btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.BackgroundImage = Resources.Keine_Balken_22x22;
            btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.BackgroundImageLayout = ImageLayout.Stretch;
            btnNichtZugeordneteBuchungenDatensaetzeSelektieren.BackgroundImage = Resources.Alle_Balken_22x22;
            btnNichtZugeordneteBuchungenDatensaetzeSelektieren.BackgroundImageLayout = ImageLayout.Stretch;

            btnZugeordneteBuchungenDatensaetzeDeSelektieren.BackgroundImage = Resources.Keine_Balken_22x22;
            btnZugeordneteBuchungenDatensaetzeDeSelektieren.BackgroundImageLayout = ImageLayout.Stretch;
            btnZugeordneteBuchungenDatensaetzeSelektieren.BackgroundImage = Resources.Alle_Balken_22x22;
            btnZugeordneteBuchungenDatensaetzeSelektieren.BackgroundImageLayout = ImageLayout.Stretch;

            // Both handlers ignore sender and args, so passing null is harmless. Neither grid has
            // a data source yet, so each label reads "0" and all four select buttons start
            // disabled.
            dgvNichtZugeordneteBuchungen_DataSourceChanged(null, null);
            dgvZugeordneteBuchungen_DataSourceChanged(null, null);
        }
        #endregion

        #region Steuerelemente

        #region Buttons

        #region AbrufenEinrichten
        /// <summary>
        /// The visible panel decides the direction. Hiding it sets the F_ein image, and showing it
        /// sets F_aus, so the button image always reflects the next action.
        /// </summary>
        private void btnFilterlAusblenden_Click(Object sender, EventArgs e) {
            if(pnlFilter.Visible) {
                pnlFilter.Visible = false;
                btnNichtZugeordneteBuchungenFilter.BackgroundImage = Resources.F_ein_24x24;
            }
            else {
                pnlFilter.Visible = true;
                btnNichtZugeordneteBuchungenFilter.BackgroundImage = Resources.F_aus_24x24;
            }
        }

        /// <summary>
        /// Also runs whenever BuchungenAbrufen or BuchungGridSourceSetzen clears or rebinds this
        /// grid. For example, 12 rows make the label "12" and enable both buttons. A null source or
        /// 0 rows makes it "0" and disables them.
        /// </summary>
        private void dgvNichtZugeordneteBuchungen_DataSourceChanged(Object sender, EventArgs e) {
            lbNichtZugeordneteBuchungenDatensatzAnzahl.Text = dgvNichtZugeordneteBuchungen.RowCount.ToString();
            if(dgvNichtZugeordneteBuchungen.DataSource == null || dgvNichtZugeordneteBuchungen.RowCount <= 0) {
                btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.Enabled = false;
                btnNichtZugeordneteBuchungenDatensaetzeSelektieren.Enabled = false;
            }
            else {
                btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.Enabled = true;
                btnNichtZugeordneteBuchungenDatensaetzeSelektieren.Enabled = true;
            }
        }

        /// <summary>
        /// Mirrors the unassigned grid's handler for the assigned grid's label and select buttons.
        /// </summary>
        private void dgvZugeordneteBuchungen_DataSourceChanged(Object sender, EventArgs e) {
            lbZugeordneteBuchungenDatensatzAnzahl.Text = dgvZugeordneteBuchungen.RowCount.ToString();
            if(dgvZugeordneteBuchungen.DataSource == null || dgvZugeordneteBuchungen.RowCount <= 0) {
                btnZugeordneteBuchungenDatensaetzeDeSelektieren.Enabled = false;
                btnZugeordneteBuchungenDatensaetzeSelektieren.Enabled = false;
            }
            else {
                btnZugeordneteBuchungenDatensaetzeDeSelektieren.Enabled = true;
                btnZugeordneteBuchungenDatensaetzeSelektieren.Enabled = true;
            }
        }

        /// <summary>
        /// These four handlers act only through NcDataGridView. Their buttons are enabled only
        /// while the grid has rows.
        /// </summary>
        private void btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren_Click(object sender, EventArgs e) {
            this.dgvNichtZugeordneteBuchungen.AlleReihenDeSelektieren();
        }

        private void btnNichtZugeordneteBuchungenDatensaetzeSelektieren_Click(object sender, EventArgs e) {
            this.dgvNichtZugeordneteBuchungen.AlleReihenSelektieren();
        }

        private void btnZugeordneteBuchungenDatensaetzeDeSelektieren_Click(object sender, EventArgs e) {
            this.dgvZugeordneteBuchungen.AlleReihenDeSelektieren();
        }

        private void btnZugeordneteBuchungenDatensaetzeSelektieren_Click(object sender, EventArgs e) {
            this.dgvZugeordneteBuchungen.AlleReihenSelektieren();
        }
        #endregion

        #region BuchungenAbrufen
        /// <summary>
        /// Pins the fetch and transfer bar to a height of 34. Setting the height raises Resize
        /// again only when the value changes, so the second call changes nothing and the loop
        /// stops.
        /// </summary>
        private void pnlButtonleiste_Resize(object sender, EventArgs e) {
            pnlZugeordneteBuchungenButtonleiste.Height = 34;
        }
        #endregion

        #region Buchungen Abrufen
        private void btnBuchungenAbrufen_Click(Object sender, EventArgs e) {
            BuchungenAbrufen();
        }
        
        private void btnBuchungenUebertragen_Click(object sender, EventArgs e) {
            BuchungenUebertragen();
        }
        #endregion

        #region Buchungen Zuordnen
        /// <summary>
        /// Nothing happens when there is no subscriber or the grid yields a null or empty list.
        /// This view is passed on so the subscriber has a parent control.
        /// </summary>
        private void btnBuchungZuordnen_Click(object sender, EventArgs e) {
            List<NiToBuchung> aBuchungenTos = dgvNichtZugeordneteBuchungen.GetTOsFromDataSource<NiToBuchung>();
            if (BuchungenZuordnenEvent != null && aBuchungenTos != null && aBuchungenTos.Count > 0) {
                BuchungenZuordnenEvent(aBuchungenTos, this);
            }
        }
        #endregion

        #region Zuordnung aufheben
        /// <summary>
        /// Works like assigning but reads the assigned grid, and it passes no parent control.
        /// </summary>
        private void btnZuordnungAufheben_Click(object sender, EventArgs e) {
            List<NiToBuchung> aBuchungenTos = dgvZugeordneteBuchungen.GetTOsFromDataSource<NiToBuchung>();
            if (BuchungenZuordnungAufhebenEvent != null && aBuchungenTos != null && aBuchungenTos.Count > 0) {
                BuchungenZuordnungAufhebenEvent(aBuchungenTos);
            }
        }
        #endregion

        #endregion
        #endregion

        #region Methoden
        /// <summary>
        /// Any view built with a model must override this. The model constructor calls it after the
        /// controls exist, so an override may use them.
        /// </summary>
        protected virtual void Initialisierung() {
            throw new NexException("Die Initialisierung-Methode der View muss überschrieben werden!");
        }

        #region BuchungenAbrufen
        /// <summary>
        /// Holt alle am Zahlungsverkehr beteiligte Daten vom Server.
        /// </summary>
        protected void BuchungenAbrufen() {
            // Both grids are emptied before the event is raised, so stale rows never stay visible
            // during a fetch. Clearing triggers the DataSourceChanged handlers, which reset both
            // counts to "0". This happens even when no one is subscribed.
            this.dgvNichtZugeordneteBuchungen.DataSource = null;
            this.dgvZugeordneteBuchungen.DataSource = null;
            if(BuchungenAbrufenEvent == null) return;

            // The base version returns an empty dictionary, so the subscriber gets no filter
            // values unless a derived view overrides FilterwerteAuslesen.
            IDictionary<string, string> aFilterwerte = FilterwerteAuslesen();
            BuchungenAbrufenEvent(aFilterwerte);
            // The status display starts only after the event handler returns. The grids are filled
            // later by the two DataGridBefuellen methods.
            StatusAnzeigenStarten(Texte.ID_59, Texte.ID_60); // Warten bis der Laden-Thread fertig ist => dann die Datagridview mit den getBuchungen befüllen
        }

        /// <summary>
        /// Auslesen der im Filter gemachten Angaben.
        /// </summary>
        protected virtual IDictionary<string, string> FilterwerteAuslesen() {
            return new Dictionary<string, string>();
        }
        #endregion

        #region BuchungenUebertragen
        /// <summary>
        /// Überträgt die selektierten Buchungen an die Branchensoftware
        /// </summary>
        protected void BuchungenUebertragen() {
            // Returns without touching the grid when nothing is bound or no one is subscribed.
            if (this.dgvZugeordneteBuchungen.DataSource == null || this.BuchungenUebertragenEvent == null) return;

            // The objects are read as NcToBuchung. List<NcToBuchung> cannot be converted to
            // List<NiToBuchung>, so the array is copied into a new list. Array covariance lets the
            // NcToBuchung array serve as an IEnumerable<NiToBuchung>.
            List<NcToBuchung> aBuchungen = dgvZugeordneteBuchungen.GetTOsFromDataSource<NcToBuchung>();
            List<NiToBuchung> aBuchungenTos = new List<NiToBuchung>(aBuchungen.ToArray());

            this.BuchungenUebertragenEvent(aBuchungenTos);
            StatusAnzeigenStarten(Texte.ID_59, Texte.ID_60); // Warten bis der Laden-Thread fertig ist => dann die Datagridview mit den getBuchungen befüllen

        }
        #endregion
        
        #region NichtZugeordneteBuchungenDataGridBefuellen
        /// <summary>
        /// Nicht zugeordnete Buchungen in DataGridView Laden
        /// </summary>
        protected void NichtZugeordneteBuchungenDataGridBefuellen() {
            // A call from a worker thread is marshalled with Invoke, which blocks until the UI
            // thread has rebound the grid. Model must be an NcExportFilterBuchungenModel for the
            // cast to yield its list.
            if(this.InvokeRequired) {
                this.Invoke(new EventHandler((param0, param1) => {
                    BuchungGridSourceSetzen((this.Model as NcExportFilterBuchungenModel).NichtZugeordneteBuchungen, this.dgvNichtZugeordneteBuchungen);
                }));
            }
            else {
                BuchungGridSourceSetzen((this.Model as NcExportFilterBuchungenModel).NichtZugeordneteBuchungen, this.dgvNichtZugeordneteBuchungen);
            }
        }
        #endregion

        #region ZugeordneteBuchungenDataGridBefuellen
        /// <summary>
        /// Zugeordnete Buchungen in DataGridView Laden
        /// </summary>
        protected void ZugeordneteBuchungenDataGridBefuellen() {
            // Same marshalling as for the unassigned grid, but it binds the model's assigned
            // bookings to the assigned grid.
            if(this.InvokeRequired) {
                this.Invoke(new EventHandler((param0, param1) => {
                    BuchungGridSourceSetzen((this.Model as NcExportFilterBuchungenModel).ZugeordneteBuchungen, this.dgvZugeordneteBuchungen);
                }));
            }
            else {
                BuchungGridSourceSetzen((this.Model as NcExportFilterBuchungenModel).ZugeordneteBuchungen, this.dgvZugeordneteBuchungen);
            }
        }
        #endregion

        #region BuchungGridSourceSetzen
        /// <summary>
        /// Einen übergebenen BuchungenTo an einen Übergbenen NcDataGridView binden
        /// </summary>
        /// <param name="pBuchungenTos">zu bindender BuchungenTo</param>
        /// <param name="pDatagrid">Zubindender Datagrid</param>
        private void BuchungGridSourceSetzen(IList<NiToBuchung> pBuchungenTos, NcDataGridView pDatagrid) {
            // Unbinding first makes sure the grid raises DataSourceChanged on the rebind. ToArray
            // binds a snapshot, so later changes to the model's list are not shown until the next
            // fill.
            pDatagrid.DataSource = null;
            // Any exception is swallowed. The grid then stays unbound, because its DataSource was
            // set to null above, and its count label reads "0".
            try {
                pDatagrid.SuspendLayout();
                NiToBuchung[] aBuchungenTos = pBuchungenTos.ToArray();
                pDatagrid.SetTOsAsDataSource(aBuchungenTos);
            }
            catch {
                // Irgendwas ist gegen die Wand gelaufen.
            }
            finally {
                pDatagrid.ResumeLayout();
            }
        }
        #endregion

        #endregion

        #region NcExportFilter_Buchungszuordnung.Designer.cs
        /// <summary>
        /// Disposes the components container, then lets the base class dispose the controls.
        /// </summary>
        protected override void Dispose(Boolean disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The splitter divides the space half and half. The unassigned grid, with the assign and
        /// unassign bar, goes in one half, and the assigned grid, with its select icon bar, goes in
        /// the other. The fetch and transfer bar, the filter toggle's icon bar and the filter panel
        /// sit outside the splitter. Positions and texts come from the resource file, and all click
        /// and DataSourceChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcExportFilterBuchungsZuordnungView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlDatenContainer = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.scDataGridSplitter = new GalmeVio.Framework.GUI.Steuerelemente.NcSplitContainer(this.components);
            this.dgvNichtZugeordneteBuchungen = new GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView();
            this.pnlNichtZugeordneteBuchungenButtonleiste = new System.Windows.Forms.Panel();
            this.btnZuordnungAufheben = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.btnBuchungZuordnen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.dgvZugeordneteBuchungen = new GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView();
            this.pnlZugeordneteBuchunngenIconbar = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.btnZugeordneteBuchungenDatensaetzeSelektieren = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.lbZugeordneteBuchungen = new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
            this.flpZugeordneteBuchungenIconBar = new GalmeVio.Framework.GUI.Steuerelemente.NcFlowLayoutPanel(this.components);
            this.lbZugeordneteBuchungenDatensatzAnzahl = new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
            this.pnlZugeordneteBuchungenButtonleiste = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.btnBuchungenUebertragen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.btnBuchungenAbrufen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.pnlNichtZugeordneteBuchunngenIconbar = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.lbNichtZugeordneteBuchungen = new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.flpNichtZugeordneteBuchungenIconBar = new GalmeVio.Framework.GUI.Steuerelemente.NcFlowLayoutPanel(this.components);
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl = new GalmeVio.Framework.GUI.Steuerelemente.NcLabel(this.components);
            this.btnNichtZugeordneteBuchungenFilter = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.pnlFilter = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.pnlDatenContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).BeginInit();
            this.scDataGridSplitter.Panel1.SuspendLayout();
            this.scDataGridSplitter.Panel2.SuspendLayout();
            this.scDataGridSplitter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNichtZugeordneteBuchungen)).BeginInit();
            this.pnlNichtZugeordneteBuchungenButtonleiste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZugeordneteBuchungen)).BeginInit();
            this.pnlZugeordneteBuchunngenIconbar.SuspendLayout();
            this.flpZugeordneteBuchungenIconBar.SuspendLayout();
            this.pnlZugeordneteBuchungenButtonleiste.SuspendLayout();
            this.pnlNichtZugeordneteBuchunngenIconbar.SuspendLayout();
            this.flpNichtZugeordneteBuchungenIconBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlDatenContainer
            // 
            this.pnlDatenContainer.Controls.Add(this.scDataGridSplitter);
            this.pnlDatenContainer.Controls.Add(this.pnlZugeordneteBuchungenButtonleiste);
            this.pnlDatenContainer.Controls.Add(this.pnlNichtZugeordneteBuchunngenIconbar);
            resources.ApplyResources(this.pnlDatenContainer, "pnlDatenContainer");
            this.pnlDatenContainer.EmbeddedHelpIDs = null;
            this.pnlDatenContainer.HelpID = null;
            this.pnlDatenContainer.Name = "pnlDatenContainer";
            // 
            // scDataGridSplitter
            // 
            resources.ApplyResources(this.scDataGridSplitter, "scDataGridSplitter");
            this.scDataGridSplitter.EmbeddedHelpIDs = null;
            this.scDataGridSplitter.HelpID = null;
            this.scDataGridSplitter.Name = "scDataGridSplitter";
            // 
            // scDataGridSplitter.Panel1
            // 
            this.scDataGridSplitter.Panel1.Controls.Add(this.dgvNichtZugeordneteBuchungen);
            this.scDataGridSplitter.Panel1.Controls.Add(this.pnlNichtZugeordneteBuchungenButtonleiste);
            // 
            // scDataGridSplitter.Panel2
            // 
            this.scDataGridSplitter.Panel2.Controls.Add(this.dgvZugeordneteBuchungen);
            this.scDataGridSplitter.Panel2.Controls.Add(this.pnlZugeordneteBuchunngenIconbar);
            this.scDataGridSplitter.SplitterVerhaeltnis = GalmeVio.Framework.GUI.Steuerelemente.NcSplitContainer.NeSplitterVerhaeltnis.HalbHalb;
            this.scDataGridSplitter.SplitterVerhaeltnisVerwenden = true;
            // 
            // dgvNichtZugeordneteBuchungen
            // 
            this.dgvNichtZugeordneteBuchungen.AllowUserToAddRows = false;
            this.dgvNichtZugeordneteBuchungen.AllowUserToDeleteRows = false;
            this.dgvNichtZugeordneteBuchungen.AllowUserToOrderColumns = true;
            this.dgvNichtZugeordneteBuchungen.AllowUserToResizeRows = false;
            this.dgvNichtZugeordneteBuchungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNichtZugeordneteBuchungen.DatensatzAuswahl = true;
            this.dgvNichtZugeordneteBuchungen.DatensatzAuswahlStandardwert = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvNichtZugeordneteBuchungen.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvNichtZugeordneteBuchungen, "dgvNichtZugeordneteBuchungen");
            this.dgvNichtZugeordneteBuchungen.EmbeddedHelpIDs = null;
            this.dgvNichtZugeordneteBuchungen.EnableHeadersVisualStyles = false;
            this.dgvNichtZugeordneteBuchungen.HelpID = null;
            this.dgvNichtZugeordneteBuchungen.Name = "dgvNichtZugeordneteBuchungen";
            this.dgvNichtZugeordneteBuchungen.Nummerierung = true;
            this.dgvNichtZugeordneteBuchungen.RowHeadersVisible = false;
            this.dgvNichtZugeordneteBuchungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNichtZugeordneteBuchungen.DataSourceChanged += new System.EventHandler(this.dgvNichtZugeordneteBuchungen_DataSourceChanged);
            // 
            // pnlNichtZugeordneteBuchungenButtonleiste
            // 
            this.pnlNichtZugeordneteBuchungenButtonleiste.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlNichtZugeordneteBuchungenButtonleiste.Controls.Add(this.btnZuordnungAufheben);
            this.pnlNichtZugeordneteBuchungenButtonleiste.Controls.Add(this.btnBuchungZuordnen);
            resources.ApplyResources(this.pnlNichtZugeordneteBuchungenButtonleiste, "pnlNichtZugeordneteBuchungenButtonleiste");
            this.pnlNichtZugeordneteBuchungenButtonleiste.Name = "pnlNichtZugeordneteBuchungenButtonleiste";
            // 
            // btnZuordnungAufheben
            // 
            this.btnZuordnungAufheben.EmbeddedHelpIDs = null;
            this.btnZuordnungAufheben.HelpID = null;
            resources.ApplyResources(this.btnZuordnungAufheben, "btnZuordnungAufheben");
            this.btnZuordnungAufheben.Name = "btnZuordnungAufheben";
            this.btnZuordnungAufheben.UseVisualStyleBackColor = true;
            this.btnZuordnungAufheben.Click += new System.EventHandler(this.btnZuordnungAufheben_Click);
            // 
            // btnBuchungZuordnen
            // 
            this.btnBuchungZuordnen.EmbeddedHelpIDs = null;
            this.btnBuchungZuordnen.HelpID = null;
            resources.ApplyResources(this.btnBuchungZuordnen, "btnBuchungZuordnen");
            this.btnBuchungZuordnen.Name = "btnBuchungZuordnen";
            this.btnBuchungZuordnen.UseVisualStyleBackColor = true;
            this.btnBuchungZuordnen.Click += new System.EventHandler(this.btnBuchungZuordnen_Click);
            // 
            // dgvZugeordneteBuchungen
            // 
            this.dgvZugeordneteBuchungen.AllowUserToAddRows = false;
            this.dgvZugeordneteBuchungen.AllowUserToDeleteRows = false;
            this.dgvZugeordneteBuchungen.AllowUserToOrderColumns = true;
            this.dgvZugeordneteBuchungen.AllowUserToResizeRows = false;
            this.dgvZugeordneteBuchungen.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZugeordneteBuchungen.DatensatzAuswahl = true;
            this.dgvZugeordneteBuchungen.DatensatzAuswahlStandardwert = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvZugeordneteBuchungen.DefaultCellStyle = dataGridViewCellStyle2;
            resources.ApplyResources(this.dgvZugeordneteBuchungen, "dgvZugeordneteBuchungen");
            this.dgvZugeordneteBuchungen.EmbeddedHelpIDs = null;
            this.dgvZugeordneteBuchungen.EnableHeadersVisualStyles = false;
            this.dgvZugeordneteBuchungen.HelpID = null;
            this.dgvZugeordneteBuchungen.Name = "dgvZugeordneteBuchungen";
            this.dgvZugeordneteBuchungen.Nummerierung = true;
            this.dgvZugeordneteBuchungen.RowHeadersVisible = false;
            this.dgvZugeordneteBuchungen.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZugeordneteBuchungen.DataSourceChanged += new System.EventHandler(this.dgvZugeordneteBuchungen_DataSourceChanged);
            // 
            // pnlZugeordneteBuchunngenIconbar
            // 
            this.pnlZugeordneteBuchunngenIconbar.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnlZugeordneteBuchunngenIconbar.Controls.Add(this.btnZugeordneteBuchungenDatensaetzeSelektieren);
            this.pnlZugeordneteBuchunngenIconbar.Controls.Add(this.btnZugeordneteBuchungenDatensaetzeDeSelektieren);
            this.pnlZugeordneteBuchunngenIconbar.Controls.Add(this.lbZugeordneteBuchungen);
            this.pnlZugeordneteBuchunngenIconbar.Controls.Add(this.flpZugeordneteBuchungenIconBar);
            resources.ApplyResources(this.pnlZugeordneteBuchunngenIconbar, "pnlZugeordneteBuchunngenIconbar");
            this.pnlZugeordneteBuchunngenIconbar.EmbeddedHelpIDs = null;
            this.pnlZugeordneteBuchunngenIconbar.HelpID = null;
            this.pnlZugeordneteBuchunngenIconbar.Name = "pnlZugeordneteBuchunngenIconbar";
            // 
            // btnZugeordneteBuchungenDatensaetzeSelektieren
            // 
            resources.ApplyResources(this.btnZugeordneteBuchungenDatensaetzeSelektieren, "btnZugeordneteBuchungenDatensaetzeSelektieren");
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.EmbeddedHelpIDs = null;
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.HelpID = null;
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.Name = "btnZugeordneteBuchungenDatensaetzeSelektieren";
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.ToolTipText = "Selektiert alle Datensätze";
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.ToolTipTitle = "Datensätze selektieren";
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.UseVisualStyleBackColor = true;
            this.btnZugeordneteBuchungenDatensaetzeSelektieren.Click += new System.EventHandler(this.btnZugeordneteBuchungenDatensaetzeSelektieren_Click);
            // 
            // btnZugeordneteBuchungenDatensaetzeDeSelektieren
            // 
            resources.ApplyResources(this.btnZugeordneteBuchungenDatensaetzeDeSelektieren, "btnZugeordneteBuchungenDatensaetzeDeSelektieren");
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.EmbeddedHelpIDs = null;
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.HelpID = null;
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.Name = "btnZugeordneteBuchungenDatensaetzeDeSelektieren";
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.ToolTipText = "Deselektiert alle Datensätze";
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.ToolTipTitle = "Datensätze deselektieren";
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.UseVisualStyleBackColor = true;
            this.btnZugeordneteBuchungenDatensaetzeDeSelektieren.Click += new System.EventHandler(this.btnZugeordneteBuchungenDatensaetzeDeSelektieren_Click);
            // 
            // lbZugeordneteBuchungen
            // 
            resources.ApplyResources(this.lbZugeordneteBuchungen, "lbZugeordneteBuchungen");
            this.lbZugeordneteBuchungen.EmbeddedHelpIDs = null;
            this.lbZugeordneteBuchungen.HelpID = null;
            this.lbZugeordneteBuchungen.Name = "lbZugeordneteBuchungen";
            // 
            // flpZugeordneteBuchungenIconBar
            // 
            resources.ApplyResources(this.flpZugeordneteBuchungenIconBar, "flpZugeordneteBuchungenIconBar");
            this.flpZugeordneteBuchungenIconBar.Controls.Add(this.lbZugeordneteBuchungenDatensatzAnzahl);
            this.flpZugeordneteBuchungenIconBar.EmbeddedHelpIDs = null;
            this.flpZugeordneteBuchungenIconBar.HelpID = null;
            this.flpZugeordneteBuchungenIconBar.Name = "flpZugeordneteBuchungenIconBar";
            // 
            // lbZugeordneteBuchungenDatensatzAnzahl
            // 
            resources.ApplyResources(this.lbZugeordneteBuchungenDatensatzAnzahl, "lbZugeordneteBuchungenDatensatzAnzahl");
            this.lbZugeordneteBuchungenDatensatzAnzahl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbZugeordneteBuchungenDatensatzAnzahl.EmbeddedHelpIDs = null;
            this.lbZugeordneteBuchungenDatensatzAnzahl.HelpID = null;
            this.lbZugeordneteBuchungenDatensatzAnzahl.Name = "lbZugeordneteBuchungenDatensatzAnzahl";
            this.lbZugeordneteBuchungenDatensatzAnzahl.ToolTipText = "Zeigt die Anzahl der abgerufenen Datensätze an";
            this.lbZugeordneteBuchungenDatensatzAnzahl.ToolTipTitle = "Anzahl Datensätze";
            // 
            // pnlZugeordneteBuchungenButtonleiste
            // 
            this.pnlZugeordneteBuchungenButtonleiste.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlZugeordneteBuchungenButtonleiste.Controls.Add(this.btnBuchungenUebertragen);
            this.pnlZugeordneteBuchungenButtonleiste.Controls.Add(this.btnBuchungenAbrufen);
            resources.ApplyResources(this.pnlZugeordneteBuchungenButtonleiste, "pnlZugeordneteBuchungenButtonleiste");
            this.pnlZugeordneteBuchungenButtonleiste.EmbeddedHelpIDs = null;
            this.pnlZugeordneteBuchungenButtonleiste.HelpID = null;
            this.pnlZugeordneteBuchungenButtonleiste.Name = "pnlZugeordneteBuchungenButtonleiste";
            this.pnlZugeordneteBuchungenButtonleiste.Resize += new System.EventHandler(this.pnlButtonleiste_Resize);
            // 
            // btnBuchungenUebertragen
            // 
            this.btnBuchungenUebertragen.EmbeddedHelpIDs = null;
            this.btnBuchungenUebertragen.HelpID = null;
            resources.ApplyResources(this.btnBuchungenUebertragen, "btnBuchungenUebertragen");
            this.btnBuchungenUebertragen.Name = "btnBuchungenUebertragen";
            this.btnBuchungenUebertragen.UseVisualStyleBackColor = true;
            this.btnBuchungenUebertragen.Click += new System.EventHandler(this.btnBuchungenUebertragen_Click);
            // 
            // btnBuchungenAbrufen
            // 
            this.btnBuchungenAbrufen.EmbeddedHelpIDs = null;
            this.btnBuchungenAbrufen.HelpID = null;
            resources.ApplyResources(this.btnBuchungenAbrufen, "btnBuchungenAbrufen");
            this.btnBuchungenAbrufen.Name = "btnBuchungenAbrufen";
            this.btnBuchungenAbrufen.UseVisualStyleBackColor = true;
            this.btnBuchungenAbrufen.Click += new System.EventHandler(this.btnBuchungenAbrufen_Click);
            // 
            // pnlNichtZugeordneteBuchunngenIconbar
            // 
            this.pnlNichtZugeordneteBuchunngenIconbar.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.pnlNichtZugeordneteBuchunngenIconbar.Controls.Add(this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren);
            this.pnlNichtZugeordneteBuchunngenIconbar.Controls.Add(this.lbNichtZugeordneteBuchungen);
            this.pnlNichtZugeordneteBuchunngenIconbar.Controls.Add(this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren);
            this.pnlNichtZugeordneteBuchunngenIconbar.Controls.Add(this.flpNichtZugeordneteBuchungenIconBar);
            resources.ApplyResources(this.pnlNichtZugeordneteBuchunngenIconbar, "pnlNichtZugeordneteBuchunngenIconbar");
            this.pnlNichtZugeordneteBuchunngenIconbar.EmbeddedHelpIDs = null;
            this.pnlNichtZugeordneteBuchunngenIconbar.HelpID = null;
            this.pnlNichtZugeordneteBuchunngenIconbar.Name = "pnlNichtZugeordneteBuchunngenIconbar";
            // 
            // btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren
            // 
            resources.ApplyResources(this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren, "btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren");
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.EmbeddedHelpIDs = null;
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.HelpID = null;
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.Name = "btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren";
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.ToolTipText = "Deselektiert alle Datensätze";
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.ToolTipTitle = "Datensätze deselektieren";
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.UseVisualStyleBackColor = true;
            this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren.Click += new System.EventHandler(this.btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren_Click);
            // 
            // lbNichtZugeordneteBuchungen
            // 
            resources.ApplyResources(this.lbNichtZugeordneteBuchungen, "lbNichtZugeordneteBuchungen");
            this.lbNichtZugeordneteBuchungen.EmbeddedHelpIDs = null;
            this.lbNichtZugeordneteBuchungen.HelpID = null;
            this.lbNichtZugeordneteBuchungen.Name = "lbNichtZugeordneteBuchungen";
            // 
            // btnNichtZugeordneteBuchungenDatensaetzeSelektieren
            // 
            resources.ApplyResources(this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren, "btnNichtZugeordneteBuchungenDatensaetzeSelektieren");
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.EmbeddedHelpIDs = null;
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.HelpID = null;
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.Name = "btnNichtZugeordneteBuchungenDatensaetzeSelektieren";
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.ToolTipText = "Selektiert alle Datensätze";
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.ToolTipTitle = "Datensätze selektieren";
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.UseVisualStyleBackColor = true;
            this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren.Click += new System.EventHandler(this.btnNichtZugeordneteBuchungenDatensaetzeSelektieren_Click);
            // 
            // flpNichtZugeordneteBuchungenIconBar
            // 
            resources.ApplyResources(this.flpNichtZugeordneteBuchungenIconBar, "flpNichtZugeordneteBuchungenIconBar");
            this.flpNichtZugeordneteBuchungenIconBar.Controls.Add(this.lbNichtZugeordneteBuchungenDatensatzAnzahl);
            this.flpNichtZugeordneteBuchungenIconBar.Controls.Add(this.btnNichtZugeordneteBuchungenFilter);
            this.flpNichtZugeordneteBuchungenIconBar.EmbeddedHelpIDs = null;
            this.flpNichtZugeordneteBuchungenIconBar.HelpID = null;
            this.flpNichtZugeordneteBuchungenIconBar.Name = "flpNichtZugeordneteBuchungenIconBar";
            // 
            // lbNichtZugeordneteBuchungenDatensatzAnzahl
            // 
            resources.ApplyResources(this.lbNichtZugeordneteBuchungenDatensatzAnzahl, "lbNichtZugeordneteBuchungenDatensatzAnzahl");
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl.EmbeddedHelpIDs = null;
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl.HelpID = null;
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl.Name = "lbNichtZugeordneteBuchungenDatensatzAnzahl";
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl.ToolTipText = "Zeigt die Anzahl der abgerufenen Datensätze an";
            this.lbNichtZugeordneteBuchungenDatensatzAnzahl.ToolTipTitle = "Anzahl Datensätze";
            // 
            // btnNichtZugeordneteBuchungenFilter
            // 
            resources.ApplyResources(this.btnNichtZugeordneteBuchungenFilter, "btnNichtZugeordneteBuchungenFilter");
            this.btnNichtZugeordneteBuchungenFilter.EmbeddedHelpIDs = null;
            this.btnNichtZugeordneteBuchungenFilter.HelpID = null;
            this.btnNichtZugeordneteBuchungenFilter.Name = "btnNichtZugeordneteBuchungenFilter";
            this.btnNichtZugeordneteBuchungenFilter.ToolTipText = "Blendet den Filter ein oder aus";
            this.btnNichtZugeordneteBuchungenFilter.ToolTipTitle = "Filter Ein/Ausblenden";
            this.btnNichtZugeordneteBuchungenFilter.UseVisualStyleBackColor = true;
            this.btnNichtZugeordneteBuchungenFilter.Click += new System.EventHandler(this.btnFilterlAusblenden_Click);
            // 
            // pnlFilter
            // 
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            this.pnlFilter.EmbeddedHelpIDs = null;
            this.pnlFilter.HelpID = null;
            this.pnlFilter.Name = "pnlFilter";
            // 
            // NcExportFilterBuchungsZuordnungView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlDatenContainer);
            this.Controls.Add(this.pnlFilter);
            this.HelpID = "t_1639";
            this.Name = "NcExportFilterBuchungsZuordnungView";
            this.pnlDatenContainer.ResumeLayout(false);
            this.scDataGridSplitter.Panel1.ResumeLayout(false);
            this.scDataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).EndInit();
            this.scDataGridSplitter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvNichtZugeordneteBuchungen)).EndInit();
            this.pnlNichtZugeordneteBuchungenButtonleiste.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvZugeordneteBuchungen)).EndInit();
            this.pnlZugeordneteBuchunngenIconbar.ResumeLayout(false);
            this.flpZugeordneteBuchungenIconBar.ResumeLayout(false);
            this.pnlZugeordneteBuchungenButtonleiste.ResumeLayout(false);
            this.pnlNichtZugeordneteBuchunngenIconbar.ResumeLayout(false);
            this.flpNichtZugeordneteBuchungenIconBar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Dispose frees this container when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlDatenContainer;
        /// <summary>
        /// Protected, so derived views can place their filter controls in it. FilterPanelAktiv and
        /// the toggle button show and hide it.
        /// </summary>
        protected GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlFilter;
        protected GalmeVio.Framework.GUI.Steuerelemente.NcSplitContainer scDataGridSplitter;
        /// <summary>
        /// Its Resize handler pins this bar's height.
        /// </summary>
        protected GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlZugeordneteBuchungenButtonleiste;
        private GalmeVio.Framework.GUI.Steuerelemente.NcFlowLayoutPanel flpNichtZugeordneteBuchungenIconBar;
        /// <summary>
        /// Toggles pnlFilter, and FilterPanelAktiv hides it along with the panel.
        /// </summary>
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnNichtZugeordneteBuchungenFilter;
        private GalmeVio.Framework.GUI.Steuerelemente.NcLabel lbNichtZugeordneteBuchungenDatensatzAnzahl;
        private System.Windows.Forms.Panel pnlNichtZugeordneteBuchungenButtonleiste;
        /// <summary>
        /// Its DataSourceChanged event drives lbZugeordneteBuchungenDatensatzAnzahl and the select
        /// buttons. Unassigning and transferring read from this grid.
        /// </summary>
        protected GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView dgvZugeordneteBuchungen;
        protected GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlZugeordneteBuchunngenIconbar;
        private GalmeVio.Framework.GUI.Steuerelemente.NcFlowLayoutPanel flpZugeordneteBuchungenIconBar;
        private GalmeVio.Framework.GUI.Steuerelemente.NcLabel lbZugeordneteBuchungenDatensatzAnzahl;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnZugeordneteBuchungenDatensaetzeSelektieren;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnZugeordneteBuchungenDatensaetzeDeSelektieren;
        protected GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlNichtZugeordneteBuchunngenIconbar;
        private GalmeVio.Framework.GUI.Steuerelemente.NcLabel lbNichtZugeordneteBuchungen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcLabel lbZugeordneteBuchungen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnBuchungZuordnen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnZuordnungAufheben;
        /// <summary>
        /// Its DataSourceChanged event drives lbNichtZugeordneteBuchungenDatensatzAnzahl and the
        /// select buttons. Assigning reads from this grid.
        /// </summary>
        protected GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView dgvNichtZugeordneteBuchungen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnBuchungenUebertragen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnBuchungenAbrufen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnNichtZugeordneteBuchungenDatensaetzeDeSelektieren;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnNichtZugeordneteBuchungenDatensaetzeSelektieren;

        #endregion
    }
}
