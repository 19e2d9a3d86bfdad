/*
 * Base controller for an export filter, linking one job (Vorgang) to a view, a data model, a
 * lazily built setup wizard and an import filter. The import filter calls ImportFilterSetzen,
 * which stores itself here, runs the derived Initialisierung and, for manual filters, adds the job
 * to the main menu; ExportFilterItemLoeschen removes that entry again. Running work is tracked as
 * the last started thread and task, and both the view's cancel event and AutomatisieungBeenden
 * stop them. Status text and prompts go through the view, prompts are refused in automated mode,
 * and job states are reported to the log. Two static task groups, one for manual and one for
 * automated runs, are shared by all controllers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Filter.ItemGroup;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Interface;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.HauptMenue;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Filter.Export.Wizard;
using GalmeVio.Framework.GUI.WizardNeu;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog;

namespace GalmeVio.Filter.Export
{
    /// <summary>
    /// Basisklasse für alle Exportfilter.
    /// </summary>
    public abstract class NcExportFilterController : NiExportFilterItem
    {
        #region Private Felder

        /// <summary>
        /// Changed only through the View property, so the cancel event subscription always belongs
        /// to the view held here.
        /// </summary>
        NcExportFilterView mView;
        NcExportFilterModel mModel;
        NcExportFilterWizardController mWizard;
        NcFilterItemGroup mFilterController;
        NiImportFilterItem mImportFilterItem;
        NiVorgang mVorgang;
        /// <summary>
        /// Last thread started for this filter; VorgangAbbrechen aborts it only while its state is
        /// Running.
        /// </summary>
        Thread mVorgangAlt;
        /// <summary>
        /// Last task run for this filter; it is cancelled while its Beendet flag is still false.
        /// </summary>
        NiTask mTask;
        /// <summary>
        /// Fixed at construction; it decides whether menu entries are added and whether prompts may
        /// be shown.
        /// </summary>
        bool mAutomatisiert;
        /// <summary>
        /// Static, so one task group per kind is shared by every export filter controller in the
        /// process.
        /// </summary>
        static NiTaskGroup mManuelleFilterTaskGroup;
        static NiTaskGroup mAutomatischeFilterTaskGroup;

        #endregion

        /// <summary>
        /// Die Bezeichnung des Filters.
        /// </summary>
        private string mFilterName = string.Empty;
        /// <summary>
        /// Datenstruktur zum zwischenspeichern Item bezogener Einstellungen.
        /// </summary>
        private Dictionary<string, NdItemEinstellungErzeugen> mItemBezogeneEinstellungen = new Dictionary<string, NdItemEinstellungErzeugen>();

        #region Konstruktor

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="pVorgang">Der Vorgang für welchen dieser Filter gebaut wird.</param>
        public NcExportFilterController(NiVorgang pVorgang, bool pAutomatisiert)
        {
            mVorgang = pVorgang;
            mAutomatisiert = pAutomatisiert;
            VorgangsArt = pVorgang.VorgangsArt;
        }

        #endregion

        #region Eigenschaften

        /// <summary>
        /// Der Name des Filters, hier der Typname als unterscheidungs Merkmal.
        /// </summary>
        public abstract string FilterSystem { get; }

        /// <summary>
        /// Liste der FilterController objekte.
        /// </summary>
        public NcFilterItemGroup FilterController
        {
            get { return mFilterController; }
            set { mFilterController = value; }
        }

        /// <summary>
        /// Das Exportinterface welches mit diesem Filter implementiert wird.
        /// </summary>
        public NiInterfaceItem ExportInterfaceItem
        {
            // Read through mVorgang on every call, so it follows any later assignment to Vorgang;
            // with a null Vorgang the access throws.
            get { return (mVorgang.ExportInterfaceItem); }
        }

        /// <summary>
        /// Der Importfilter für dieses ImportInterface.
        /// </summary>
        public NiImportFilterItem ImportFilterItem
        {
            get { return (mImportFilterItem); }
        }

        /// <summary>
        /// Das Importinterface welches mit diesem Filter verarbeitet wird.
        /// </summary>
        public NiInterfaceItem ImportInterfaceItem
        {
            // Like ExportInterfaceItem, this comes from the current Vorgang rather than from a
            // stored copy.
            get { return (mVorgang.ImportInterfaceItem); }
        }

        /// <summary>
        /// Datenstruktur welche die Item bezogenen einstellungen enthält.
        /// </summary>
        public Dictionary<string, NdItemEinstellungErzeugen> ItemBezogeneEinstellungen
        {
            get { return mItemBezogeneEinstellungen; }
        }

        /// <summary>
        /// Der Dialog im welchem die Einstelllungen angezeigt werden.
        /// </summary>
        protected NcExportFilterView View
        {
            get { return (mView); }

            // Swaps the view while keeping exactly one cancel subscription: the old view is
            // unsubscribed before the new one is stored and subscribed.
            set
            {
                // Without this step the old view would still raise VorgangAbbrechen on this
                // controller and stop its current work.
                if (mView != null)
                {
                    // Selbst vom Event abmelden
                    AnViewDeregistrieren();
                }

                // Assigning null is allowed; it only unsubscribes, and StatusGeaendert then does
                // nothing.
                mView = value;

                if (mView != null)
                {
                    AnViewRegistrieren();
                }
            }
        }

        /// <summary>
        /// Das Datenhaltungsobjekt für diesen Filter.
        /// </summary>
        protected NcExportFilterModel Model
        {
            get { return (mModel); }
            set
            {
                mModel = value;
            }
        }

        /// <summary>
        /// Der Wizard welcher die einstellungen der Filteritems abfragt.
        /// </summary>
        public NiWizard Wizard
        {
            get
            {
                // The wizard is built from whatever Model holds at first access; later assignments
                // to Model do not rebuild it, so Model must be set before Wizard is first read.
                if (mWizard == null)
                {
                    mWizard = new NcExportFilterWizardController(mModel);
                }
                return (mWizard);
            }
        }

        /// <summary>
        /// Der letzte vom Filter gestartete Vorgang.
        /// </summary>
        public Thread VorgangAlt
        {
            get { return mVorgangAlt; }
            set { mVorgangAlt = value; }
        }

        /// <summary>
        /// Der letzte vom Filter ausgeführte Task.
        /// </summary>
        public NiTask Task
        {
            get { return mTask; }
            set { mTask = value; }
        }

        /// <summary>
        /// Der Vorgang welcher mit dem Filter bearbeiteet wird.
        /// </summary>
        public NiVorgang Vorgang
        {
            get { return mVorgang; }
            set { mVorgang = value; }
        }

        /// <summary>
        /// Der Name des Filters kommt aus dem mit der implementierung verbundenen Vorgang.
        /// </summary>
        public virtual string Name
        {
            // Reads the label of the current job, so it throws when Vorgang is null; derived
            // filters may return another name.
            get { return (mVorgang.Bezeichnung); }
        }

        public bool Automatisiert
        {
            get { return (mAutomatisiert); }
        }

        public NeVorgangsArten VorgangsArt { get; private set; }

        /// <summary>
        /// Gibt die TaskGruppe für Taks zurück in dem der manuelle Export ausgeführt wird.
        /// </summary>
        public static NiTaskGroup ManuelleFilterTaskGroup
        {
            get
            {
                // Created on first access and then reused by every instance; the name and the
                // number 5 are passed unchanged to the thread pool.
                if(mManuelleFilterTaskGroup == null)
                {
                    mManuelleFilterTaskGroup = NcEnvironment.ThreadPool.TaskGroupErzeugen("Manuelle-Filter", 5);
                }
                return (mManuelleFilterTaskGroup);
            }
        }

        /// <summary>
        /// Gibt die TaskGruppe für Taks zurück in dem der automatische Export ausgeführt wird.
        /// </summary>
        public static NiTaskGroup AutomatischeFilterTaskGroup
        {
            get
            {
                if (mAutomatischeFilterTaskGroup == null)
                {
                    // Same lazy pattern as ManuelleFilterTaskGroup, but a separate group, so
                    // automated runs are kept apart from manual ones.
                    mAutomatischeFilterTaskGroup = NcEnvironment.ThreadPool.TaskGroupErzeugen("Automatische-Filter", 5);
                }
                return (mAutomatischeFilterTaskGroup);
            }
        }
        #endregion

        #region evtl löschen
        private void FilterEinstellungenMenueItemOnClickEventHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// löscht alle Steuerlemente im MittelBereich
        /// </summary>
        private void FilterEinstellungenMenueItemOnLeavedEventHandler(object sender, EventArgs e)
        {
            // Removes every control from the middle design area, not just the ones this filter
            // added.
            NiDesignBereich lBereich = NcEnvironment.Design.Mitte;
            lBereich.ClearAllControls();
        }

        private void FilterItemOnClickEventHandler(object sender, EventArgs e)
        {
            // The view is told it is shown before the tab check, so this also happens when the tab
            // already exists.
            if (View != null)
            {
                View.OnShow();
            }

            NiDesignBereich lBereich = NcEnvironment.Design.Mitte;
            // The tab id joins job type, export interface name and import interface name without
            // separators; for example "X", "A" and "B" give "XAB", so each combination gets at
            // most one tab.
            string lTabId = string.Format("{0}{1}{2}", VorgangsArt.ToString(), mVorgang.ExportInterfaceItem.Name, mVorgang.ImportInterfaceItem.Name);
            string lTabText = mVorgang.ImportInterfaceItem.Name;

            // An existing tab is left as it is, which prevents a second tab holding the same view.
            if (lBereich.Tabs.ContainsTab(lTabId))
                return;

            // The tab caption shows only the import interface name, even though the id also
            // contains the job type and export name.
            NiTab lTab = lBereich.Tabs.AddTab(lTabId, lTabText);
            lTab.Control = View;
        }

        private void FilterItemOnLeavedEventHandler(object sender, EventArgs e)
        {
            if (View != null)
            {
                // Tells the view it is hidden before the middle area is cleared.
                View.OnHide();
            }

            NiDesignBereich lBereich = NcEnvironment.Design.Mitte;
            lBereich.ClearAllControls();
        }


        /// <summary>
        /// Fügt die MenueEintraege im HauptMenue hinzu
        /// </summary>
        private void RegistriereFilterMenueEintraege()
        {
            // Passes the current View, so the menu gets whatever view Initialisierung has set by
            // this point.
            NcEnvironment.HauptMenue.AddVorgang(this.Vorgang, View);
        }

        /// <summary>
        /// Entfernt alle FilterMenueEintraege aus dem Hauptmenue
        /// </summary>
        private void DeRegistriereFilterMenueEintraege()
        {
            // Removes the entry by job alone; this runs even for automated filters, for which
            // ImportFilterSetzen added no entry.
            NcEnvironment.HauptMenue.RemoveVorgang(this.Vorgang);
        }
        #endregion

        #region Evtl verschieben

        /// <summary>
        /// Entfernt den View event handler
        /// </summary>
        private void AnViewDeregistrieren()
        {
            // The null check lets Dispose call this when no view was ever set.
            if(mView != null)
            {
                mView.VorgangAbbrechenEvent -= VorgangAbbrechen;
            }
        }

        /// <summary>
        /// Fügt den View event handler hinzu
        /// </summary>
        private void AnViewRegistrieren()
        {
            // No null check is needed here, because the View setter calls this only with a
            // non-null view.
            mView.VorgangAbbrechenEvent += VorgangAbbrechen;
        }

        /// <summary>
        /// Bricht den aktuellen vorgang ab
        /// </summary>
        private void VorgangAbbrechen()
        {
            // A thread that is waiting or already finished does not count as Running and is left
            // alone.
            if (mVorgangAlt != null && mVorgangAlt.ThreadState == ThreadState.Running)
            {
                mVorgangAlt.Abort();
                // If both a running thread and an unfinished task exist, the status display is
                // ended twice, once in each branch.
                mView.StatusAnzeigeBeenden();
            }

            // Checked independently of the thread, so a task is cancelled even when no thread is
            // running.
            if (mTask != null && !mTask.Beendet)
            {
                mTask.TaskAbbrechen();
                mView.StatusAnzeigeBeenden();
            }
        }
        #endregion

        #region öffentliche Methoden

        /// <summary>
        /// Setzt den für dieses  Export Interface unterstützten Import Filter,
        /// wird vom import Filter objekt aus aufgerufen.
        /// </summary>
        /// <param name="pImportFilter">Ein Importfilter zum aktuellen ExportFilter.</param>
        internal void ImportFilterSetzen(NiImportFilterItem pImportFilter)
        {
            // Stored before Initialisierung so that the derived setup can already read
            // ImportFilterItem.
            mImportFilterItem = pImportFilter;

            // Runs the derived setup before the menu entry is added, so the menu receives the view
            // the setup prepared.
            Initialisierung();

            // Automated filters get no menu entry; they only run through the automation methods.
            if (!Automatisiert)
            {
                RegistriereFilterMenueEintraege();
            }
        }
        /// <summary>
        /// Löscht einträge in der UIStruktur die von diesem vorgang angelegt wurden.
        /// </summary>
        public void ExportFilterItemLoeschen()
        {
            // Undoes the menu registration made in ImportFilterSetzen.
            DeRegistriereFilterMenueEintraege();
        }

        /// <summary>
        /// Zeigt den Text in der Statusanzeige der Fortschrilttanzeige an
        /// </summary>
        /// <param name="pStatusText">Der Text welcher angezeigt wird.</param>
        public void StatusGeaendert(string pStatusText)
        {
            // Without a view the status text is dropped silently instead of raising an error.
            if (View != null)
            {
                View.StatusTextAnzeigen(pStatusText);
            }
        }

        /// <summary>
        /// Zeigt den Text in der Statusanzeige der Fortschrilttanzeige an
        /// </summary>
        /// <param name="pStatusText">Der Text welcher angezeigt wird.</param>
        /// <param name="pStatusTitel">Der Titel der angezeigt wird.</param>
        public void StatusGeaendert(string pStatusText, string pStatusTitel)
        {
            if (View != null)
            {
                View.StatusTextAnzeigen(pStatusText, pStatusTitel);
            }
        }

        /// <summary>
        /// Zeigt eine Abfrage im Designbereich an.
        /// </summary>
        public DialogResult AbfrageAusfuehren(string pText, string pTitel, MessageBoxButtons pButtons, MessageBoxIcon pIcon, MessageBoxDefaultButton pStandardButton)
        {
            // Prompts need a person at the screen, so an automated filter throws a NexException
            // instead of waiting for an answer.
            if (!Automatisiert)
            {
                // The answer from the view is returned unchanged to the caller.
                return View.AbfrageAusfuehren(pText, pTitel, pButtons, pIcon, pStandardButton);
            }
            throw new NexException(Vorgang, Texte.ID_62);
        }

        /// <summary>
        /// Zeigt eine Abfrage im Designbereich an.
        /// </summary>
        public NiDialogResult AbfrageAusfuehren(String pText, String pTitel, List<NiControlDefinition> pOptions, CustomDialogButtons pButtons, MessageBoxIcon pIcon, CustomDialogDefaultButton pStandardButton)
        {
            if (!Automatisiert)
            {
                // Same rule as the MessageBox overload, but with extra option controls and the
                // custom dialog's own button types.
                return View.AbfrageAusfuehren(pText, pTitel, pOptions, pButtons, pIcon, pStandardButton);
            }
            throw new NexException(Vorgang, Texte.ID_62);
        }

        /// <summary>
        /// Startet die automatisierung
        /// </summary>
        public virtual void AutomatisieungStarten()
        {
        }

        /// <summary>
        /// Beendet die automatisierung
        /// </summary>
        public virtual void AutomatisieungBeenden()
        {
            // Unlike VorgangAbbrechen, the thread is aborted whatever its state, and the status
            // display is not ended.
            if (VorgangAlt != null)
            {
                VorgangAlt.Abort();
                // Waits at most 100 milliseconds for the aborted thread to finish, then continues
                // even if it is still running.
                VorgangAlt.Join(100);
            }

            // The task is cancelled without checking Beendet, unlike in VorgangAbbrechen.
            if (Task != null)
            {
                Task.TaskAbbrechen();
            }
        }

        /// <summary>
        /// Meldet den Starten vorgang
        /// </summary>
        protected virtual void LoggingGruppeAnlegen(NeVorgangStatus pStatus)
        {
            try
            {
                // Each call reports a fresh record with the current time, the automation flag, the
                // given status and the current job.
                NcLoggingGruppe lGroupLog = new NcLoggingGruppe();
                lGroupLog.Automatisiert = Automatisiert;
                lGroupLog.TimeStamp = DateTime.Now;
                lGroupLog.Status = pStatus;
                lGroupLog.Vorgang = Vorgang;

                // Any exception from building or reporting the record is caught and dropped, so a
                // logging failure never reaches the export job.
                NcEnvironment.Log.VorgangStatusMelden(lGroupLog);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Meldet den beendeten vorgang
        /// </summary>
        protected virtual void LoggingGruppeAbschliessen(NeVorgangStatus pStatus)
        {
            try
            {
                // Builds the same kind of record as LoggingGruppeAnlegen; only the status passed
                // in tells a start apart from an end.
                NcLoggingGruppe lGroupLog = new NcLoggingGruppe();
                lGroupLog.Automatisiert = Automatisiert;
                lGroupLog.TimeStamp = DateTime.Now;
                lGroupLog.Status = pStatus;
                lGroupLog.Vorgang = Vorgang;

                NcEnvironment.Log.VorgangStatusMelden(lGroupLog);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Destruktoren

        /// <summary>
        /// Destruktor für den Exportfilter Controller.
        /// </summary>
        ~NcExportFilterController()
        {
            // With false, Dispose(bool) releases nothing, because during finalization the
            // referenced objects may already have been collected.
            this.Dispose(false);
        }

        /// <summary>
        /// Räumt ressourcen auf.
        /// </summary>
        public void Dispose()
        {
            // Releases the view subscription and the references first, then skips the finalizer,
            // which has nothing left to do.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Räumt ressourcen auf.
        /// </summary>
        /// <param name="pDisposing">TRUE : Ruft IDisposable und GarbageCollector auf. FALSE : Ruft nur den Garbagecollector auf.</param>
        protected virtual void Dispose(bool pDisposing)
        {
            // The cancel subscription is removed before mView is cleared, because
            // AnViewDeregistrieren needs the view reference to unsubscribe.
            if (pDisposing)
            {
                // Vom Viewevent abmelden
                AnViewDeregistrieren();

                // Ressourcen freigeben
                mFilterName = string.Empty;
                mView = null;
                mModel = null;
                // After disposal ItemBezogeneEinstellungen returns null, so callers must not use
                // the controller any more.
                mItemBezogeneEinstellungen = null;
                mVorgangAlt = null;
                mTask = null;
            }
        }
        #endregion

        #region internes Event

        /// <summary>
        /// EventDelegat für das Vorgangbeendet event 
        /// </summary>
        /// <param name="pVorgang">Der beendete Vorgang</param>
        internal delegate void NdVorgangBeendet(NiVorgang pVorgang);

        /// <summary>
        /// Das Vorgangbeendet event
        /// </summary>
        internal event NdVorgangBeendet VorgangBeendetEvent;

        protected void VorgangBeendet()
        {
            // With no subscribers nothing happens; otherwise each handler receives the current
            // Vorgang.
            if (VorgangBeendetEvent != null)
            {
                VorgangBeendetEvent(this.Vorgang);
            }
        }
        #endregion

        /// <summary>
        /// Erstellt die Transferkontroll Maske.
        /// </summary>
        /// <returns>Die Transferkontroll Maske.</returns>
        public NiTkMaske TkMaskeErstellen()
        {
            // Delegates entirely to the model, so Model must be set before this is called.
            return (Model.TkMaskeErstellen());
        }

        /// <summary>
        /// Registriert den Filter für die Automatisierung
        /// </summary>
        public abstract void Initialisierung();
    }
}
