/*
 * Base page for a settings screen: subclasses fill pnlEinstellungen with controls and override the
 * load, save, status and event hook methods. When the page is shown, OnControlAngezeigt loads
 * values with the change events detached and then attaches them, so later edits set a dirty flag.
 * Before the page is left, BeforeControlVerlassen uses that flag to ask whether to save, save
 * silently or cancel, and then detaches the events again. The save button and the Alt+S help
 * export are the other entry points.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalmeVio.Common.Framework.GUI;

using GalmeVio.Filter;

using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.General;

using GalmeVio.Framework.Dokumentation.Hilfe;

namespace GalmeVio.Framework.Filter.Export
{
    /// <summary>
    /// Basisklasse für das Erstellen von GalmeVio Einstellungen.
    /// </summary>
    public class NcFilterItemEinstellung : NcUserControl, NiFilterItemEinstellung, NiBenachrichtigungsControl
    {
        #region Eigenschaften
        
        public NiVorgang Vorgang { get; set; }

        #region NiFilterItemEinstellung Member

        public NiFilterItem ImportFilter { get; set; }

        public NiFilterItem ExportFilter { get; set; }

        #endregion
        
        protected EventHandler mTextChangedEventHandler;
        /// <summary>
        /// Created lazily and cached, so subclasses attach and detach the same delegate instance in
        /// EventsRegistrieren and EventsDeRegistrieren.
        /// </summary>
        public EventHandler TextChangedEventHandler
        {
            get
            {
                if (mTextChangedEventHandler == null)
                    mTextChangedEventHandler = new EventHandler(TextChangedEventHandlerMethode);
                return mTextChangedEventHandler;
            }
        }
        
        public string FilterKategorie { get; set; }

        public string Beschreibung { get; set; }


        /// <summary>
        /// Shows or hides the bottom bar that holds the save button.
        /// </summary>
        [Browsable(false)]
        public bool ButtonLeisteAnzeigen
        {
            get
            {
                return pnlButtonleiste.Visible;
            }
            set
            {
                pnlButtonleiste.Visible = value;
            }
        }
        #endregion

        #region Felder
        /// <summary>
        /// Dirty flag: any attached change event sets it, and it is cleared only after a successful
        /// save or after the user chooses not to save.
        /// </summary>
        private bool mControlWurdeGeandert;
        #endregion

        public NcFilterItemEinstellung()
        {
            InitializeComponent();
        }

        #region TextChangedEventhandler
        /// <summary>
        /// Marks the page as changed without checking whether the value differs from the loaded
        /// one.
        /// </summary>
        protected virtual void TextChangedEventHandlerMethode(object sender, EventArgs e)
        {
            mControlWurdeGeandert = true;
        }
        #endregion

        #region Speichern
        /// <summary>
        /// Stellt die Eigenschaften des Controls zusammen und übergibt sie
        /// der Klasse NcEnvironment.
        /// </summary>
        public virtual void EinstellungenSpeichern()
        {
        }

        /// <summary>
        /// Übernimmt die gespeicherten Eigenschaften in das Control.
        /// </summary>
        public virtual void EinstellungenLaden()
        {

        }
        #endregion

        /// <summary>
        /// Ermittelt den Status des Einstellung-Controls.
        /// </summary>
        public virtual void StatusErmitteln()
        {
            // The base method throws, so every subclass whose status is queried must override it
            // and set Status.
            throw new NexException(Vorgang, "Keine Methode zur Ermittlung des Einstellung-Status der Einstellung {0} erstellt!", this.Name);
        }

        /// <summary>
        /// Registriert alle ValueChanged Events der Controls
        /// </summary>
        public virtual void EventsRegistrieren()
        {

        }

        /// <summary>
        /// De-Registriert alle ValueChanged Events der Controls
        /// </summary>
        public virtual void EventsDeRegistrieren()
        {

        }


        //BOOKMARK: OnControlAngezeigt
        #region OnControlAngezeigt
        public void OnControlAngezeigt()
        {
            // Runs the load cycle each time the page is shown; the dirty flag is not reset here.
            EinstellungenLadeVorgangDurchfuehren();
        }

        //BOOKMARK> EinstellungenLadeVorgangDurchfuehren
        #region EinstellungenLadeVorgangDurchfuehren
        private delegate void NdEinstellungenLadeVorgangDurchfuehren();

        private void EinstellungenLadeVorgangDurchfuehren()
        {
            // Detaching first keeps the values written by EinstellungenLaden from firing the
            // change handlers and marking the page as changed.
            EventsDeRegistrieren();

            try
            {
                EinstellungenLaden();
            }
            catch (Exception e)
            {
                // A failed load is only logged; the events are still attached afterwards, so the
                // page stays editable.
                NcEnvironment.Log.Error(Vorgang, e, false, "Fehler beim Laden der Einstellungen: {0}", e.Message);
            }

            EventsRegistrieren();
        }
        #endregion

        #endregion

        //BOOKMARK: BeforeControlVerlassen
        #region BeforeControlVerlassen
        public bool BeforeControlVerlassen()
        {
            // Default overload: asks the user before saving.
            return BeforeControlVerlassen(true);
        }

        /// <summary>
        /// Muss vor dem wechseln auf ein anderes Control aufgerufen werden.
        /// </summary>
        /// <returns>Ob fortsetzen möglich ist.</returns>
        public bool BeforeControlVerlassen(bool pSpeichernAbfragen)
        {
            bool lVerlassen = false;
            try
            {
                // An unchanged page returns true without prompting or saving.
                if (mControlWurdeGeandert)
                {
                    if (pSpeichernAbfragen)
                    {
                        string str = "Es wurden Änderungen vorgenommen, möchten Sie diese speichern?";

                        DialogResult questionResult = MessageBox.Show(str, "Änderungen speichern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                        // Yes saves, No falls through and clears the flag without saving, and
                        // Cancel returns false and keeps the flag set.
                        if (questionResult == DialogResult.Yes)
                        {
                            EinstellungenSpeichern();
                        }
                        else if (questionResult == DialogResult.Cancel)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        EinstellungenSpeichern();
                    }

                    // Reached after Yes, No or a silent save, so leaving the page again does not
                    // prompt a second time.
                    mControlWurdeGeandert = false;
                }
                lVerlassen = true;
            }
            catch (Exception ex)
            {
                // A failing save ends here: the error is logged, the flag stays set, and leaving
                // is refused with false.
                NcEnvironment.Log.Error(Vorgang, ex, false, ex.Message);
                return false;
            }
            finally
            {
                // The change events are detached only when the page is actually left; on Cancel
                // and errors they stay attached. Errors while detaching are ignored.
                if (lVerlassen)
                {
                    try
                    {
                        EventsDeRegistrieren();
                    }
                    catch { }
                }
            }

            return true;
        }
        #endregion

        //BOOKMARK: Button Events
        #region Button Events
        #region btnSpeichern_Click
        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            try
            {
                EinstellungenSpeichern();
                // Cleared only after the save call has returned; if the save throws, the flag
                // stays set and the user is asked again when leaving.
                mControlWurdeGeandert = false;
            }
            catch (Exception ex)
            {
                NcEnvironment.Log.Error(Vorgang, ex, false, "Fehler beim Speichern der Einstellungen: {0}", ex.Message);
            }
        }
        #endregion
        #endregion

        //BOOKMARK: KeyDownEvent
        #region KeyDownEvent
        public virtual void KeyDownEvent(object sender, KeyEventArgs e)
        {
            // Only the exact combination Alt+S matches; extra modifier keys fail the KeyData
            // comparison.
            if (e.KeyData == (Keys.S | Keys.Alt))
            {
                // The three calls run in this order: prepare the help page, export it, then reset
                // it.
                NcHilfeExport lHilfeExport = new NcHilfeExport(this);
                lHilfeExport.HilfeseiteVorbereiten();
                lHilfeExport.HilfeseiteExportieren();
                lHilfeExport.HilfeseiteZuruecksetzen();
            }
        }
        #endregion

        /// <summary>
        /// Null until StatusErmitteln sets it.
        /// </summary>
        public NeEinstellungenStatus? Status { get; protected set; }

        protected bool ControlWurdeGeandert
        {
            get { return mControlWurdeGeandert; }
            set { mControlWurdeGeandert = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //BOOKMARK: InitializeControl
        #region InitializeControl
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcFilterItemEinstellung));
            this.pnlButtonleiste = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.btnSpeichern = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.pnlEinstellungen = new GalmeVio.Framework.GUI.Steuerelemente.NcPanel(this.components);
            this.pnlButtonleiste.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtonleiste
            // 
            this.pnlButtonleiste.Controls.Add(this.btnSpeichern);
            resources.ApplyResources(this.pnlButtonleiste, "pnlButtonleiste");
            this.pnlButtonleiste.EmbeddedHelpIDs = null;
            this.pnlButtonleiste.HelpID = null;
            this.pnlButtonleiste.Name = "pnlButtonleiste";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.EmbeddedHelpIDs = null;
            this.btnSpeichern.HelpID = null;
            resources.ApplyResources(this.btnSpeichern, "btnSpeichern");
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // pnlEinstellungen
            // 
            resources.ApplyResources(this.pnlEinstellungen, "pnlEinstellungen");
            this.pnlEinstellungen.EmbeddedHelpIDs = null;
            this.pnlEinstellungen.HelpID = null;
            this.pnlEinstellungen.Name = "pnlEinstellungen";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlEinstellungen);
            this.Controls.Add(this.pnlButtonleiste);
            this.Name = "NcFilterItemEinstellung";
            this.pnlButtonleiste.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Components
        private System.ComponentModel.IContainer components;
        private GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlButtonleiste;
        private GalmeVio.Framework.GUI.Steuerelemente.NcButton btnSpeichern;
        /// <summary>
        /// Protected so that derived pages can add their own controls to this panel.
        /// </summary>
        protected GalmeVio.Framework.GUI.Steuerelemente.NcPanel pnlEinstellungen;
        #endregion

        #region INiFilterItemEinstellung Member


        /// <summary>
        /// Explicit interface implementation that maps the interface's Name to the control's Name.
        /// </summary>
        string NiFilterItemEinstellung.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
        #endregion

    }
}
