/*
 * Runs an article update transfer from the export side into the import filter as background tasks.
 * In manual mode the view raises the fetch and the transfer events: ArtikelAbrufen lets the model
 * load the articles, and ArtikelUebertragen hands the chosen articles to ArtikelAktuallisieren.
 * That method checks the transfer allowance, configures the combined TK mask, calls ArtikelUpdaten
 * on the import filter and books the credits. In automated mode AutomatisieungStarten fetches with
 * empty filter values, and the model's ArtikelAbgerufenEvent chains straight into the transfer.
 * The flag mUebertragungGestartet, shared by both tasks, tells the fetch task whether a transfer
 * has taken over ending the Vorgang.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Artikel.ImportUpdate;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Filter.Artikel.ExportUpdate
{
    /// <summary>
    /// Model and View must be an NcExportUpdateFilterArtikelModel and an
    /// NcExportUpdateFilterArtikelView, because the unchecked casts in EventsRegistrieren,
    /// ArtikelAbrufen and ArtikelAktuallisieren otherwise throw InvalidCastException.
    /// ImportFilterItem must implement NiArtikelImportUpdateFilter for the same reason.
    /// </summary>
    public abstract class NcExportUpdateFilterArtikelController : NcExportBaseFilterArtikelController, NiArtikelExportUpdateFilter

    {
        /// <summary>
        /// Set to false when a fetch starts, to true as soon as a transfer is queued, and back to
        /// false in the transfer's finally block. If the model raises ArtikelAbgerufenEvent before
        /// its ArtikelAbrufen returns, as it does in automated mode, the flag is already true when
        /// the fetch's finally block runs. The fetch then leaves VorgangBeendet to the transfer
        /// task, so the Vorgang is ended only once.
        /// </summary>
        private bool mUebertragungGestartet;

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von Hersteller zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiHersteller> Hersteller
        {
            // Read through the Vorgang's export interface item on every call, so changes to that
            // item show up without caching.
            get { return Vorgang.ExportInterfaceItem.Hersteller; }
        }

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von Lieferanten zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiLieferant> Lieferanten
        {
            get { return Vorgang.ExportInterfaceItem.Lieferanten; }
        }

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von Einheiten zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiEinheit> Verpackungseinheiten
        {
            // Returns a new empty list on each call, so no packaging units can be chosen unless a
            // subclass overrides this, and anything added to the returned list is lost.
            get { return new List<NiEinheit>(); }
        }

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von Lieferzeiten zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiLieferzeit> Lieferzeiten
        {
            // A new empty list on each call, so delivery times stay unselectable unless a subclass
            // overrides this.
            get { return new List<NiLieferzeit>(); }
        }

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von ArtikelKategorien zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiArtikelKategorie> ArtikelKategorien
        {
            // Read through the Vorgang's export interface item on each access, like Hersteller.
            get { return Vorgang.ExportInterfaceItem.ArtikelKategorien; }
        }

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von Status zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiStatus> ArtikelStati
        {
            // A new empty list on each call, so no article status can be selected unless a
            // subclass overrides this.
            get { return new List<NiStatus>(); }
        }

        /// <summary>
        /// Gibt die Zugriffsart der Bilder an, die geladen werden sollen.
        /// </summary>
        public virtual NeBildZugriffsArt BilderZugriffsArt { get { return NeBildZugriffsArt.kBildKeine; } }

        /// <summary>
        /// Der extern implementierte Filter stellt eine Reihe von Steuersaetzen zur Verfuegung,
        /// von denen ein oder mehrere im Filter ausgewaehlt werden koennen.
        /// </summary>
        public virtual List<NiSteuersatz> Steuersaetze
        {
            // Read through the Vorgang's export interface item on each access.
            get { return Vorgang.ExportInterfaceItem.Steuersaetze; }
        }

        /// <summary>
        /// Konstruktor des Controllers, welcher den im Fremdsystem implementierten Filter kapselt.
        /// </summary>
        /// <param name="pVorgang"> Der zugrundeliegende Vorgang.</param>
        /// <param name="pAutomatisiert">Handelt es sich um einen manuellen Vorgang oder um eine Automatisierung</param>
        public NcExportUpdateFilterArtikelController(NiVorgang pVorgang, bool pAutomatisiert):base(pVorgang,pAutomatisiert){}


        #region Ereignisse

        /// <summary>
        /// Used only in automated mode: the fetched articles go straight into a transfer, without a
        /// user selecting them first.
        /// </summary>
        private void ModelArtikelAbgerufenEventHandler(List<NiToArtikel> pArtikelTos)
        {
            ArtikelUebertragen(pArtikelTos);
        }

        #endregion

        #region Initialisierung

        /// <summary>
        /// Die Initialisierungen die nach dem Model und der View Erzeugung anfallen.
        /// </summary>
        public override void Initialisierung()
        {
            // Must run after Model and View exist, because EventsRegistrieren casts both of them.
            EventsRegistrieren();
        }

        private void EventsRegistrieren()
        {
            // In manual mode the view drives fetch and transfer separately. In automated mode
            // there is no user, so the model's completion event starts the transfer. The two modes
            // never subscribe to both sources.
            if (!Automatisiert)
            {
                ((NcExportUpdateFilterArtikelView) View).ArtikelAbrufenEvent += ArtikelAbrufen;
                ((NcExportUpdateFilterArtikelView) View).ArtikelUebertragenEvent += ArtikelUebertragen;
            }
            else
            {
                ((NcExportUpdateFilterArtikelModel)Model).ArtikelAbgerufenEvent += ModelArtikelAbgerufenEventHandler;
            }
        }
        #endregion

        /// <summary>
        /// Hier müssen alle Artikel aus dem Fremdsystem abgerufen werden, welche den Filterwerten entsprechen 
        /// und die zu übertragenen Artikel in die Artikelliste des Vorgangs abgelegt werden.
        /// </summary>
        /// <param name="pFilterwerte">Die Filterwerte, welche von dem Benutzer und durch den extern implementierten Filter erstellt wurden.</param>
        public void ArtikelAbrufen(Dictionary<string, string> pFilterwerte)
        {
            // Cleared here so that a flag left over from an earlier run cannot stop this fetch
            // from ending the Vorgang.
            mUebertragungGestartet = false;

            // Automated and manual runs are queued in separate task groups, so a manual fetch does
            // not wait behind automated work or the other way round.
            var tmpTaskGroup =  (Automatisiert) ?
                                    NcExportFilterController.AutomatischeFilterTaskGroup:
                                    NcExportFilterController.ManuelleFilterTaskGroup;

            // The task name joins the Vorgang kind with the interface, group and item names of
            // both sides. With export A/G/X and import B/H/Y it reads like
            // "…Abrufen:A*G*X->B*H*Y". The queued task replaces the controller's Task reference.
            // It gets a null parameter, lazy priority, and its body always returns null.
            Task = tmpTaskGroup.QueTask(string.Format("{0}Abrufen:{1}*{2}*{3}->{4}*{5}*{6}", VorgangsArt,
                                                      ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                                      ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                                      ExportInterfaceItem.Name,
                                                      ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                                      ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                                      ImportInterfaceItem.Name), 
                                        (pParameter) =>
                                            {
                                                // Progress from the import filter is routed to this
                                                // controller only while the task runs. The matching
                                                // unsubscribe in finally keeps repeated runs from
                                                // stacking handlers.
                                                ImportFilterItem.FortschrittsMeldung += StatusGeaendert;
                                                // The logging group opened here before try is always
                                                // closed in finally, even when the fetch fails.
                                                LoggingGruppeAnlegen(NeVorgangStatus.kAbrufenStart);
                                                // AktionStarten and AktionBeenden bracket the model
                                                // fetch on the import filter. If the fetch throws,
                                                // AktionBeenden is skipped and the exception goes to
                                                // the finally block.
                                                try
                                                {
                                                    ((NiArtikelImportUpdateFilter)ImportFilterItem).AktionStarten();
                                                    ((NcExportUpdateFilterArtikelModel) Model).ArtikelAbrufen(pFilterwerte);
                                                    ((NiArtikelImportUpdateFilter)ImportFilterItem).AktionBeenden();

                                                }
                                                catch (Exception tmpEx)
                                                {
                                                    // Every exception except a thread abort is passed on
                                                    // to the task group. An abort alone goes through
                                                    // only the finally block here.
                                                    if(!(tmpEx is System.Threading.ThreadAbortException))throw tmpEx;

                                                }
                                                finally
                                                {
                                                    // The Vorgang is ended here only when no transfer
                                                    // has started. Otherwise the transfer task ends it
                                                    // after updating.
                                                    if (!mUebertragungGestartet) VorgangBeendet();
                                                    LoggingGruppeAbschliessen(NeVorgangStatus.kAbrufenEnde);
                                                    ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;

                                                    // The status display is closed only when a view
                                                    // exists.
                                                    if (View != null)
                                                    {
                                                        View.StatusAnzeigeBeenden();
                                                    }
                                                }
                                                return null; 
                                            },
                                        null, NeTaskPrioritaet.kLazy);

        }

        /// <summary>
        /// In dieser Methode werden die Artikel an den extern implementierten
        /// ImportFilter dem Vorgang als Liste im ImportFilter Übergeben.
        /// </summary>
        public void ArtikelUebertragen(List<NiToArtikel> pArtikelTos)
        {
            // Set before queuing, so that a fetch task still running, which in automated mode is
            // the caller, sees in its finally block that a transfer now owns the end of the
            // Vorgang.
            mUebertragungGestartet = true;

            var tmpTaskGroup = (Automatisiert) ?
                                    NcExportFilterController.AutomatischeFilterTaskGroup :
                                    NcExportFilterController.ManuelleFilterTaskGroup;

            // Named like the fetch task, but with "Übertragen". It is stored in Task too and so
            // replaces the reference to the fetch task.
            Task = tmpTaskGroup.QueTask(string.Format("{0}Übertragen:{1}*{2}*{3}->{4}*{5}*{6}", VorgangsArt, 
                                                        ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, 
                                                        ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                                        ExportInterfaceItem.Name,
                                                        ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                                        ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                                        ImportInterfaceItem.Name),
                                        (pParameter) =>
                                            {
                                                if (View != null)
                                                {
                                                    // The status text is set only when a view exists,
                                                    // before the progress handler is attached.
                                                    View.StatusTextAnzeigen(Texte.ID_11);
                                                }
                                                // Progress from the import filter is forwarded
                                                // during the update and detached again in finally.
                                                ImportFilterItem.FortschrittsMeldung += StatusGeaendert;
                                                // This logging group is opened before try and closed
                                                // in finally with kUebertragenEnde, even when the
                                                // update throws.
                                                LoggingGruppeAnlegen(NeVorgangStatus.kUebertragenStart);
                                                    // There is no catch here: exceptions not already
                                                    // handled inside ArtikelAktuallisieren propagate to
                                                    // the task group once the finally block has run.
                                                    try
                                                    {
                                                        // A null or empty list skips the update, but the
                                                        // finally block still ends the Vorgang and closes
                                                        // the logging group.
                                                        if (pArtikelTos != null && pArtikelTos.Count > 0)
                                                        {
                                                            ArtikelAktuallisieren(pArtikelTos);
                                                        }
                                                    }
                                                    finally
                                                    {
                                                        // The flag is reset and VorgangBeendet is called on
                                                        // every path, so each transfer ends the Vorgang
                                                        // exactly once.
                                                        mUebertragungGestartet = false;
                                                        VorgangBeendet();
                                                        LoggingGruppeAbschliessen(NeVorgangStatus.kUebertragenEnde);
                                                        ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;
                                                        
                                                        if (View != null)
                                                        {
                                                            View.StatusAnzeigeBeenden();
                                                        }
                                                    }
                                                return null; 
                                            },
                                            null, NeTaskPrioritaet.kLazy);
        }

        /// <summary>
        /// Aktualliert die in der Import-Filtermaske auf diese zu übertragenden Artikel.
        /// </summary>
        /// <param name="pArtikel"></param>
        protected virtual void ArtikelAktuallisieren(List<NiToArtikel> pArtikel)
        {
            // Starts empty so that the count logged at the end is 0 when the allowance is refused
            // or the update throws before it returns.
            List<NiToArtikel> tmpImportierteArtikel = new List<NiToArtikel>();
            // pArtikel must not be null, because Count is read here and again at the end. An empty
            // list skips everything up to the final log entry.
            if (pArtikel.Count > 0)
            {
                // The start time is taken before the allowance check and passed to
                // AktuallisierteArtikelWeiterverarbeiten, so that call also sees when a refused or
                // failed run started.
                DateTime tmpStartZeitpunkt = DateTime.Now;
                string tmpFehlermeldung = string.Empty;
                try
                {
                    // Transferumfang des Kunden auf creditbasis prüfen.
                    if (!NcEnvironment.Rechteverwaltung.ArtikelTransferierenErlaubt(Vorgang))
                    {
                        // The message is filled with the customer's allowed number of article
                        // transfers and a line break. In automated mode it is logged as an error,
                        // because no one could close a message box. In manual mode it is shown as
                        // a message box.
                        string tmpMsg = string.Format(Texte.ID_12,
                                                      NcEnvironment.Rechteverwaltung.Kunde.ErlaubteAnzahlArtikeltransfers,
                                                      Environment.NewLine);
                        if (Automatisiert)
                        {
                            NcEnvironment.Log.Error(Vorgang, Automatisiert, tmpMsg);
                        }
                        else
                        {
                            MessageBox.Show(tmpMsg, Texte.ID_13, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        // The refusal becomes the error text for the post-processing step.
                        // tmpImportierteArtikel stays empty, so no credits are booked.
                        tmpFehlermeldung = tmpMsg;
                    }
                    else
                    {
                        // The export model's mask and the import filter's mask are merged by
                        // NcTkMaskenKonfigurator. The merged mask is then applied to every
                        // article, cast to NiTo, before ArtikelUpdaten sees them.
                        NiTkMaske tmpExportTkMaske = ((NcExportUpdateFilterArtikelModel)Model).TkMaskeErstellen();
                        NiTkMaske tmpImportTkMaske = ((NiFilterItem) ImportFilterItem).TkMaskeErstellen();

                        NcTkMaskenKonfigurator tmpTkMaskenKonfigurator = new NcTkMaskenKonfigurator(Vorgang);
                        NiTkMaske tmpExportImportTkMaske = tmpTkMaskenKonfigurator.TKMaskeKonfigurieren( tmpExportTkMaske, tmpImportTkMaske,
                                                                                                        Automatisiert);
                        tmpExportImportTkMaske.TKsKonfigurieren(pArtikel.Select(a => (NiTo)a).ToList(),tmpExportImportTkMaske);

                        // ArtikelUpdaten returns the articles the import filter updated. Only this
                        // list counts as imported for the credit booking and the summary.
                        tmpImportierteArtikel = ((NiArtikelImportUpdateFilter)ImportFilterItem).ArtikelUpdaten(pArtikel);
                    }

                    // Credits are booked only when at least one article came back from the update.
                    // A null or empty result books nothing.
                    if (tmpImportierteArtikel != null && tmpImportierteArtikel.Count > 0)
                    {
                        try
                        {
                            // Hat der übergebene Kunde ein Credit-Konto, wird der Benutzer auf die verbrauchten
                            // credits beim Artikeltransfer hingewiesen.
                            NcEnvironment.Rechteverwaltung.ArtikelTransferiert(Vorgang);

                        }
                        catch (NexWarnException tmpEx)
                        {
                            // A warning from the credit booking is only logged. It does not set
                            // the error text, so the update still counts as successful.
                            NcEnvironment.Log.Warn(Vorgang, tmpEx, Automatisiert, tmpEx.Message);
                        }

                    }
                }
                catch (NexWarnException tmpEx)
                {
                    // A warning aborts the remaining steps. Its message becomes the error text
                    // passed to post-processing.
                    NcEnvironment.Log.Warn(Vorgang, tmpEx, Automatisiert, tmpEx.Message);
                    tmpFehlermeldung = tmpEx.Message;
                }
                catch (Exception tmpEx)
                {
                    // Any other failure is logged as an error, and its message is passed on the
                    // same way.
                    NcEnvironment.Log.Error(Vorgang, tmpEx, Automatisiert, tmpEx.Message);
                    tmpFehlermeldung = tmpEx.Message;
                }
                try
                {

                    // Post-processing runs once per call, whether the update succeeded, was
                    // refused or failed, and always gets the original list together with the
                    // updated subset.
                    AktuallisierteArtikelWeiterverarbeiten(pArtikel, tmpImportierteArtikel, tmpStartZeitpunkt, tmpFehlermeldung);
                }
                    #region Exceptionbehandlung

                catch (NexWarnException tmpEx)
                {
                    // Failures in post-processing are only logged, so they never reach
                    // ArtikelUebertragen.
                    NcEnvironment.Log.Warn(Vorgang, tmpEx, Automatisiert, tmpEx.Message);
                }
                catch (Exception tmpEx)
                {
                    NcEnvironment.Log.Error(Vorgang, tmpEx, Automatisiert, tmpEx.Message);
                }
                #endregion
            }

            // In manual mode a summary is logged with the number updated and the number passed in.
            // For 10 articles of which 8 came back, the arguments are 8 and 10.
            if (!Automatisiert)
            {
                NcEnvironment.Log.Info(Vorgang, null, Automatisiert, Texte.ID_20, tmpImportierteArtikel != null ? tmpImportierteArtikel.Count : 0, pArtikel.Count);
            }
        }

        /// <summary>
        /// Führt die Plausibilitätsprüfung durch.
        /// </summary>
        public override void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTOs)
        {
            // This always uses the manual task group and is not stored in Task, so it does not
            // replace the controller's current task reference.
            var tmpTaskGroup = NcExportFilterController.ManuelleFilterTaskGroup;
         
            // The task name follows the same pattern as fetch and transfer, with "Plausibilitaet"
            // as the marker.
            tmpTaskGroup.QueTask(string.Format("{0}Plausibilitaet:{1}*{2}*{3}->{4}*{5}*{6}", VorgangsArt,
                                                                  ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                                                  ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                                                  ExportInterfaceItem.Name,
                                                                  ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                                                                  ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName,
                                                                  ImportInterfaceItem.Name), 
                                (pParameter) =>
                                    {
                                        // Import filter progress is routed here only while the
                                        // check runs and detached in finally.
                                        ImportFilterItem.FortschrittsMeldung += StatusGeaendert;
                                        try
                                        {
                                            // Each article's earlier results are cleared first, so
                                            // that old findings do not mix with the new check,
                                            // which the import filter runs before the grid is
                                            // refilled. Each article's Tk must be set, or a
                                            // NullReferenceException is thrown.
                                            foreach (var tmpToArtikel in pArtikelTOs)
                                            {
// ReSharper disable PossibleNullReferenceException
                                                tmpToArtikel.Tk.PlausibilitaetsergebnisseZuruecksetzen();
// ReSharper restore PossibleNullReferenceException
                                            }

                                            ((NiArtikelImportUpdateFilter)Model.ImportFilter).Plausibilitaetspruefung(pArtikelTOs);

                                            ((NcExportBaseFilterArtikelView)View).SetGridSource(pArtikelTOs);

                                        }
                                        finally
                                        {
                                            // The handler is detached and the status display
                                            // closed even when the check or the grid update
                                            // throws.
                                            ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;

                                            if (View != null)
                                            {
                                                View.StatusAnzeigeBeenden();
                                            }
                                        }
                                        return null;
                                    }, 
                                    null, NeTaskPrioritaet.kLazy);

        }


        /// <summary>
        /// Wird bei erfolgreichen Übertragen der Artikel durch den Filter aus der updateArtikel
        /// methode aufgerufen. Hier können einmalige zusätzliche Aktivitäten an den aktualisierten Artikel stattfinden.
        /// </summary>
        /// <param name="pAbgerufeneArtikel">Die im Fremdsystem abgerufenen Artikel</param>
        /// <param name="pImportierteArtikel">Durch extern implementierten Filter erfolgreich übertragende Artikel.</param>
        /// <param name="pArtikelUpdateStartZeitpunkt">Beginn aktuallisierung Artikel</param>
        /// <param name="pFehler">Möglicher Fehlerdeatil beim update</param>
        protected virtual void AktuallisierteArtikelWeiterverarbeiten(List<NiToArtikel> pAbgerufeneArtikel, List<NiToArtikel> pImportierteArtikel, DateTime pArtikelUpdateStartZeitpunkt, string pFehler)
        {}

        /// <summary>
        /// Argtikel vom Database Control nachgeladen werden.
        /// </summary>
        /// <param name="pToArtikel"></param>
        public void ArtikelNachladen(NiToArtikel pToArtikel)
        {
            // A null model makes this call do nothing. Otherwise the request goes to the update
            // model's ArtikelNachladen hook.
            if (Model != null)
            {
                var tmpModelWrapper = (NcExportUpdateFilterArtikelModel)Model;
                if(tmpModelWrapper!=null)
                    tmpModelWrapper.ArtikelNachladen(pToArtikel);
            }
        }


        /// <summary>
        /// Starts an automated run with an empty filter dictionary. Because the model's completion
        /// event is wired in automated mode, the fetch chains into the transfer on its own.
        /// </summary>
        public override void AutomatisieungStarten()
        {
            Dictionary<string, string> tmpFilterWerte = new Dictionary<string, string>();
            ArtikelAbrufen(tmpFilterWerte);
        }
    }
}
