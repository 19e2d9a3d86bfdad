/*
 * Shows the model's automated jobs in a grid and the schedules of the selected job in a list box,
 * and turns button clicks and edits of the on/off cell into events for outside handlers. The view
 * never adds or removes jobs or schedules itself. When the model reports a change, the grid is
 * rebound and the previous job and schedule selections are restored. Selecting a row refills the
 * schedule list, and the add, edit and delete buttons act on that list's selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    public class NcAutomatisierungsView : GalmeVio.Framework.GUI.Steuerelemente.NcUserControl
    {
        NcAutomatisierungsModel mModel;
        /// <summary>
        /// Set only while the grid is being rebound, so a change notice that arrives during that
        /// time does not start a second, nested refill.
        /// </summary>
        private bool mTosNeuBefuellen;
        internal delegate void NdZeitplanAktion(NcZeitplan pZeitplan);
        internal delegate void NdAktivStatusGeandert(NcToAutomatischerVorgang pTo);
        internal event NdZeitplanAktion ZeitplanHinzufuegenEvent;
        internal event NdZeitplanAktion ZeitplanBearbeitenEvent;
        internal event NdZeitplanAktion ZeitplanLoeschenEvent;
        internal event NdAktivStatusGeandert AktivStatusGeandertEvent;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlAutomatisierungsEinstellungen;
        public GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView dgvAutomatisierung;
        private GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox gbxZeitplaene;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnBearbeiten;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnLoeschen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnHinzufuegen;
        private GalmeVio.Framework.GUI.Steuerelemente.NcListBox lbxZeitplaene;

        public NcAutomatisierungsView(NcAutomatisierungsModel pModel)
        {
            this.InitializeComponent();

            this.mModel = pModel;
            // The model may raise this from a thread other than the UI thread, so the handler
            // checks InvokeRequired before touching the grid.
            this.mModel.AutomatischeVorgaengeGeandertEvent += new NcAutomatisierungsModel.NdAutomatischeVorgaengeGeandert(Model_AutomatischeVorgaengeGeandertEvent);

            // Overrides the value true that InitializeComponent sets for this property.
            this.dgvAutomatisierung.DatensatzAuswahl = false;
            this.dgvAutomatisierung.SelectionChanged += new EventHandler(dgvAutomatisierung_SelectionChanged);
            this.dgvAutomatisierung.CellValueChanged += new DataGridViewCellEventHandler(dgvAutomatisierung_CellValueChanged);
        }

        private void Model_AutomatischeVorgaengeGeandertEvent()
        {
            // Controls may only be touched on the thread that created them, so calls from other
            // threads go through a blocking Invoke.
            if (this.InvokeRequired)
                Invoke(new NdDataGridBefuellen(DataGridBefuellen));
            else
                DataGridBefuellen();
        }

        private delegate void NdDataGridBefuellen();
        private void DataGridBefuellen()
        {
            if (this.mTosNeuBefuellen)
                return;
            
            // Job and schedule selections are captured first, because clearing and replacing the
            // data source resets them.
            var selektiert = this.dgvAutomatisierung.GetSelektiertesTO<NcToAutomatischerVorgang>();

            NcZeitplan tmpSelektierterZeitplan = (NcZeitplan)this.lbxZeitplaene.SelectedItem;

            // Dropping the old binding first, then binding a new array copy of the model's jobs.
            this.dgvAutomatisierung.DataSource = null;
            this.mTosNeuBefuellen = true;
            this.dgvAutomatisierung.SetTOsAsDataSource(this.mModel.AutomatischeVorgaenge.ToArray());
            this.mTosNeuBefuellen = false;

            // The old job is reselected only if the model still contains it; a removed job leaves
            // whatever selection the rebind produced.
            if (selektiert != null && this.mModel.AutomatischeVorgaenge.Contains(selektiert))
                this.dgvAutomatisierung.SetSelektiertesTO(selektiert);

            if (tmpSelektierterZeitplan != null && this.lbxZeitplaene.Items.Count > 0)
            {
                // After the rebind the list box may hold other schedule instances, so the old
                // schedule is found again by ID; if no item has that ID, the current selection
                // stays.
                var z = this.lbxZeitplaene.Items.OfType<NcZeitplan>().Where(x => x.ID == tmpSelektierterZeitplan.ID).FirstOrDefault();
                
                if (z != null)
                    this.lbxZeitplaene.SelectedItem = z;
            }
        }

        private void dgvAutomatisierung_SelectionChanged(object sender, EventArgs e)
        {
            // Cleared before the null check so that no schedules of an earlier job stay visible
            // when no row is selected.
            this.lbxZeitplaene.Items.Clear();
            var selektiert = this.dgvAutomatisierung.GetSelektiertesTO<NcToAutomatischerVorgang>();

            if (selektiert == null)
                return;

            this.lbxZeitplaene.Items.AddRange(selektiert.Zeitplaene.ToArray());

            // The first schedule is preselected so edit and delete have a target at once.
            if (this.lbxZeitplaene.Items.Count > 0)
                this.lbxZeitplaene.SelectedItem = this.lbxZeitplaene.Items[0];
        }

        void dgvAutomatisierung_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var selektiert = dgvAutomatisierung.GetSelektiertesTO<NcToAutomatischerVorgang>();

            // MultiSelect is off, so SelectedRows[0] is the single selected row.
            if (selektiert == null || this.AktivStatusGeandertEvent == null || dgvAutomatisierung.SelectedRows.Count <= 0)
                return;


            // The cell value is cast straight to bool, so it must hold a bool, not null; the job
            // object is updated before subscribers are told.
            if ((bool)dgvAutomatisierung.SelectedRows[0].Cells["Aktiviert"].Value)
                selektiert.Aktiviert = true;
            else
                selektiert.Aktiviert = false;

            this.AktivStatusGeandertEvent.Invoke(selektiert);

        }
        
        private void btnHinzufuegen_Click(object sender, EventArgs e)
        {
            var selektiert = this.dgvAutomatisierung.GetSelektiertesTO<NcToAutomatischerVorgang>();
            if (this.ZeitplanHinzufuegenEvent == null || selektiert == null)
                return;

            // The new schedule belongs to the selected job and is passed on only when the dialog
            // ends with OK; cancelling discards it. Adding it to the list box is left to the
            // subscriber.
            NcZeitplan tmpZeitplan = new NcZeitplan(selektiert);
            using (NcZeitplanView tmpDialog = new NcZeitplanView(tmpZeitplan))
            {
                if (tmpDialog.ShowDialog(NcEnvironment.GUIForm) != DialogResult.OK)
                    return;
                this.ZeitplanHinzufuegenEvent.Invoke(tmpDialog.Zeitplan);
            }
        }

        private void btnBearbeiten_Click(object sender, EventArgs e)
        {
            if (this.lbxZeitplaene.SelectedItem == null || this.ZeitplanBearbeitenEvent == null)
                return;

            // The dialog receives the schedule selected in the list box; subscribers get the
            // dialog's Zeitplan only after OK.
            using (NcZeitplanView tmpDialog = new NcZeitplanView(this.lbxZeitplaene.SelectedItem as NcZeitplan))
            {
                if(tmpDialog.ShowDialog() != DialogResult.OK)
                    return;
                this.ZeitplanBearbeitenEvent.Invoke(tmpDialog.Zeitplan);
            }
        }

        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            if (this.lbxZeitplaene.SelectedItem == null || this.ZeitplanLoeschenEvent == null)
                return;

            // Raised at once, with no confirmation step in this view.
            this.ZeitplanLoeschenEvent.Invoke(this.lbxZeitplaene.SelectedItem as NcZeitplan);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout; sizes, positions and texts come from the form's resources
        /// through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcAutomatisierungsView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlAutomatisierungsEinstellungen = new System.Windows.Forms.Panel();
            this.gbxZeitplaene = new GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox(this.components);
            this.btnBearbeiten = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.btnLoeschen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.btnHinzufuegen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.lbxZeitplaene = new GalmeVio.Framework.GUI.Steuerelemente.NcListBox(this.components);
            this.dgvAutomatisierung = new GalmeVio.Framework.GUI.Steuerelemente.NcDataGridView();
            this.pnlAutomatisierungsEinstellungen.SuspendLayout();
            this.gbxZeitplaene.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutomatisierung)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAutomatisierungsEinstellungen
            // 
            this.pnlAutomatisierungsEinstellungen.Controls.Add(this.gbxZeitplaene);
            resources.ApplyResources(this.pnlAutomatisierungsEinstellungen, "pnlAutomatisierungsEinstellungen");
            this.pnlAutomatisierungsEinstellungen.Name = "pnlAutomatisierungsEinstellungen";
            // 
            // gbxZeitplaene
            // 
            this.gbxZeitplaene.Controls.Add(this.btnBearbeiten);
            this.gbxZeitplaene.Controls.Add(this.btnLoeschen);
            this.gbxZeitplaene.Controls.Add(this.btnHinzufuegen);
            this.gbxZeitplaene.Controls.Add(this.lbxZeitplaene);
            this.gbxZeitplaene.EmbeddedHelpIDs = null;
            this.gbxZeitplaene.HelpID = null;
            resources.ApplyResources(this.gbxZeitplaene, "gbxZeitplaene");
            this.gbxZeitplaene.Name = "gbxZeitplaene";
            this.gbxZeitplaene.TabStop = false;
            // 
            // btnBearbeiten
            // 
            this.btnBearbeiten.EmbeddedHelpIDs = null;
            this.btnBearbeiten.HelpID = null;
            resources.ApplyResources(this.btnBearbeiten, "btnBearbeiten");
            this.btnBearbeiten.Name = "btnBearbeiten";
            this.btnBearbeiten.UseVisualStyleBackColor = true;
            this.btnBearbeiten.Click += new System.EventHandler(this.btnBearbeiten_Click);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.EmbeddedHelpIDs = null;
            this.btnLoeschen.HelpID = null;
            resources.ApplyResources(this.btnLoeschen, "btnLoeschen");
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.UseVisualStyleBackColor = true;
            this.btnLoeschen.Click += new System.EventHandler(this.btnLoeschen_Click);
            // 
            // btnHinzufuegen
            // 
            this.btnHinzufuegen.EmbeddedHelpIDs = null;
            this.btnHinzufuegen.HelpID = null;
            resources.ApplyResources(this.btnHinzufuegen, "btnHinzufuegen");
            this.btnHinzufuegen.Name = "btnHinzufuegen";
            this.btnHinzufuegen.UseVisualStyleBackColor = true;
            this.btnHinzufuegen.Click += new System.EventHandler(this.btnHinzufuegen_Click);
            // 
            // lbxZeitplaene
            // 
            this.lbxZeitplaene.EmbeddedHelpIDs = null;
            this.lbxZeitplaene.FormattingEnabled = true;
            this.lbxZeitplaene.HelpID = null;
            resources.ApplyResources(this.lbxZeitplaene, "lbxZeitplaene");
            this.lbxZeitplaene.Name = "lbxZeitplaene";
            // 
            // dgvAutomatisierung
            // 
            this.dgvAutomatisierung.AllowUserToAddRows = false;
            this.dgvAutomatisierung.AllowUserToDeleteRows = false;
            this.dgvAutomatisierung.AllowUserToOrderColumns = true;
            this.dgvAutomatisierung.AllowUserToResizeRows = false;
            this.dgvAutomatisierung.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvAutomatisierung.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAutomatisierung.DatensatzAuswahl = true;
            this.dgvAutomatisierung.DatensatzAuswahlStandardwert = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvAutomatisierung.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.dgvAutomatisierung, "dgvAutomatisierung");
            this.dgvAutomatisierung.EmbeddedHelpIDs = null;
            this.dgvAutomatisierung.EnableHeadersVisualStyles = false;
            this.dgvAutomatisierung.HelpID = null;
            this.dgvAutomatisierung.MultiSelect = false;
            this.dgvAutomatisierung.Name = "dgvAutomatisierung";
            this.dgvAutomatisierung.Nummerierung = true;
            this.dgvAutomatisierung.OnlineHelpID = "864e6e56-eb02-426f-b580-43f9ad111738";
            this.dgvAutomatisierung.RowHeadersVisible = false;
            this.dgvAutomatisierung.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // NcAutomatisierungsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.dgvAutomatisierung);
            this.Controls.Add(this.pnlAutomatisierungsEinstellungen);
            this.HelpID = "t_1706";
            this.Name = "NcAutomatisierungsView";
            this.pnlAutomatisierungsEinstellungen.ResumeLayout(false);
            this.gbxZeitplaene.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvAutomatisierung)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
