/*
 * Runs an article transfer as tasks queued on a task group: ArtikelAbrufen asks the model for
 * articles matching the filter values, ArtikelUebertragen imports a given list through the import
 * filter, and Plausibilitaetspruefung re-checks a list and hands it back to the grid. Interactive
 * runs are wired to the view's fetch and transfer events, so the user sees the grid between the
 * two steps. Automated runs instead subscribe to the model's articles-fetched event, so a fetch
 * leads straight into a transfer. Initialisierung must run before any action. The flag
 * mUebertragungGestartet, shared by fetch and transfer, decides which task ends the Vorgang.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Windows;
using System.Windows.Forms;

using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Filter.Artikel.Export
{
    public abstract class NcExportFilterArtikelController : 
        NcExportBaseFilterArtikelController, 
        NiArtikelExportFilter
    {
        #region Member
        /// <summary>
        /// Set to true by ArtikelUebertragen before it queues its task and reset to false when that
        /// task finishes or a new fetch starts. The fetch task's finally block reads it and skips
        /// VorgangBeendet when a transfer was queued during the fetch, leaving the transfer task to
        /// end the Vorgang.
        /// </summary>
        private bool mUebertragungGestartet;
        #endregion // Member

        #region Eigenschaften
        #region NiArtikelFilter Members
        /// <summary>
        /// This property and Lieferanten, ArtikelKategorien, Einheiten and Steuersaetze are read
        /// through to the export interface item of the current Vorgang on every access; nothing is
        /// cached here.
        /// </summary>
        public virtual List<NiHersteller> Hersteller
        {
            get { return Vorgang.ExportInterfaceItem.Hersteller; }
        }

        public virtual List<NiLieferant> Lieferanten
        {
            get { return Vorgang.ExportInterfaceItem.Lieferanten; }
        }

        /// <summary>
        /// This property, Lieferzeiten and ArtikelStati return a new empty list on each call, so
        /// the export side offers no choices for them.
        /// </summary>
        public virtual List<NiEinheit> Verpackungseinheiten
        {
            get { return new List<NiEinheit>(); }
        }

        public virtual List<NiArtikelKategorie> ArtikelKategorien
        {
            get { return Vorgang.ExportInterfaceItem.ArtikelKategorien; }
        }

        public virtual NeBildZugriffsArt BilderZugriffsArt
        {
            get { return NeBildZugriffsArt.Export; }
        }

        public virtual List<NiLieferzeit> Lieferzeiten
        {
            get { return new List<NiLieferzeit>(); }
        }
        #endregion

        /// <summary>
        /// Stays null until Initialisierung calls FreifelderFuellen; the Freifelder property
        /// returns the field as it is, so reading it earlier yields null.
        /// </summary>
        private List<Framework.Filter.Freifelder.NiFreifeldInfo> mFreifelder;
        public virtual List<Framework.Filter.Freifelder.NiFreifeldInfo> Freifelder
        {
            get { return mFreifelder; }
        }

        public virtual List<NiStatus> ArtikelStati
        {
            get { return new List<NiStatus>(); }
        }

        public virtual List<NiEinheit> Einheiten
        {
            get { return Vorgang.ExportInterfaceItem.Einheiten; }
        }

        public virtual List<NiSteuersatz> Steuersaetze
        {
            get { return Vorgang.ExportInterfaceItem.Steuersaetze; }
        }
        #endregion // Eigenschaften

        #region Konstruktor
        public NcExportFilterArtikelController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }
        #endregion // Konstruktor

        #region Methoden
        #region Events
        /// <summary>
        /// Subscribed only in automated mode: passes the fetched list unchanged to
        /// ArtikelUebertragen, so each fetch queues a transfer with no user step in between.
        /// </summary>
        private void ModelArtikelAbgerufenEventHandler(List<NiToArtikel> pArtikelTos)
        {
            ArtikelUebertragen(pArtikelTos);
        }
        #endregion // Events

        #region Initialisierung
        /// <summary>
        /// Events are registered before the free fields are filled; an automated run depends on the
        /// model subscription made here, so AutomatisieungStarten must not be called before this
        /// method.
        /// </summary>
        public override void Initialisierung()
        {
            EventsRegistrieren();
            FreifelderFuellen();
        }

        private void EventsRegistrieren()
        {
            // The view cast throws InvalidCastException if View is not an
            // NcExportFilterArtikelView, and the model as-cast yields null, so the subscription
            // then throws NullReferenceException.
            if (!Automatisiert)
            {
                ((NcExportFilterArtikelView)View).ArtikelAbrufenEvent += ArtikelAbrufen;
                ((NcExportFilterArtikelView)View).ArtikelUebertragenEvent += ArtikelUebertragen;
            }
            else
            {
                (Model as NcExportFilterArtikelModel).ArtikelAbgerufenEvent += ModelArtikelAbgerufenEventHandler;
            }
        }

        /// <summary>
        /// Builds one entry for each of the three free-field types, each bound to the current
        /// Vorgang; calling it again replaces the list instead of adding to it.
        /// </summary>
        private void FreifelderFuellen()
        {
            mFreifelder = new List<Framework.Filter.Freifelder.NiFreifeldInfo>();
            mFreifelder.Add(new Framework.Filter.Freifelder.NcFreifeldInfo(Framework.Filter.Freifelder.NeFreifeldTyp.CaptionAndValue, Vorgang));
            mFreifelder.Add(new Framework.Filter.Freifelder.NcFreifeldInfo(Framework.Filter.Freifelder.NeFreifeldTyp.CaptionOrValue, Vorgang));
            mFreifelder.Add(new Framework.Filter.Freifelder.NcFreifeldInfo(Framework.Filter.Freifelder.NeFreifeldTyp.CaptionOrValueAsList, Vorgang));
        }
        #endregion // Initialisierung

        #region Aktionen
        /// <summary>
        /// The task name joins VorgangsArt, "Abrufen" and the interface, group and item names of
        /// both sides; with sides A, B, C and D, E, F it reads
        /// "&lt;VorgangsArt&gt;Abrufen:A*B*C-&gt;D*E*F".
        /// </summary>
        public void ArtikelAbrufen(Dictionary<string, string> pFilterwerte)
        {
            NiTaskGroup AusgewaehlteTaskGruppe = null;

            // Cleared first, so a stale true left by an earlier transfer cannot stop this fetch
            // from ending the Vorgang.
            mUebertragungGestartet = false;
            if (Automatisiert)
            {
                AusgewaehlteTaskGruppe = NcExportFilterController.AutomatischeFilterTaskGroup;
            }
            else
            {
                AusgewaehlteTaskGruppe = NcExportFilterController.ManuelleFilterTaskGroup;
            }

            Task = AusgewaehlteTaskGruppe.QueTask(string.Format("{0}Abrufen:{1}*{2}*{3}->{4}*{5}*{6}",
                VorgangsArt, 
                ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ExportInterfaceItem.Name,
                ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ImportInterfaceItem.Name),
                (Object pParameter) =>
                {
                    // Progress from the import filter reaches the status display only while
                    // subscribed; the matching unsubscribe in finally keeps repeated runs from
                    // adding duplicate handlers.
                    ImportFilterItem.FortschrittsMeldung += StatusGeaendert;
                    LoggingGruppeAnlegen(NeVorgangStatus.ExportAnfordernStart);
                    // AktionStarten and AktionBeenden bracket the model fetch on the import
                    // filter; if the fetch throws, AktionBeenden is skipped and control goes to
                    // the catch.
                    try
                    {
                        (ImportFilterItem as Artikel.Import.NiArtikelImportFilter).AktionStarten();

                        (Model as NcExportFilterArtikelModel).ArtikelAbrufen(pFilterwerte);

                        (ImportFilterItem as Artikel.Import.NiArtikelImportFilter).AktionBeenden();
                    }
                    catch (Exception ex)
                    {
                        // An aborted task thread is treated as a cancellation and not rethrown
                        // here; any other exception propagates after the finally block has run.
                        if (!(ex is System.Threading.ThreadAbortException))
                        {
                            throw ex;
                        }
                    }
                    finally
                    {
                        // True only when the model event queued a transfer during this fetch; in
                        // that case the transfer task ends the Vorgang, so ending it here is
                        // skipped.
                        if (!mUebertragungGestartet)
                        {
                            VorgangBeendet();
                        }
                        LoggingGruppeAbschliessen(NeVorgangStatus.ExportAnfordernEnde);
                        ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;
                        if (View != null)
                        {
                            View.StatusAnzeigeBeenden();
                        }
                    }
                    return null;
                }, null, NeTaskPrioritaet.Immediatly);
        }

        /// <summary>
        /// The flag is set before queuing, so a fetch still in progress sees it in its finally
        /// block.
        /// </summary>
        public void ArtikelUebertragen(List<NiToArtikel> pArtikelTos)
        {
            NiTaskGroup AusgewaehlteTaskGruppe = null;

            mUebertragungGestartet = true;
            if (Automatisiert)
            {
                AusgewaehlteTaskGruppe = NcExportFilterController.AutomatischeFilterTaskGroup;
            }
            else
            {
                AusgewaehlteTaskGruppe = NcExportFilterController.ManuelleFilterTaskGroup;
            }

            Task = AusgewaehlteTaskGruppe.QueTask(string.Format("{0}Übertragen:{1}*{2}*{3}->{4}*{5}*{6}",
                VorgangsArt, 
                ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ExportInterfaceItem.Name,
                ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ImportInterfaceItem.Name),
                (Object pParameter) =>
                {
                    if (View != null)
                    {
                        View.StatusTextAnzeigen(Texte.ID_11);
                    }
                    ImportFilterItem.FortschrittsMeldung += StatusGeaendert;
                    LoggingGruppeAnlegen(NeVorgangStatus.ExportStart);
                    try
                    {
                        // A null or empty list skips the import, yet the finally block still ends
                        // the Vorgang and closes the logging group.
                        if (pArtikelTos != null && pArtikelTos.Count > 0)
                        {
                            ArtikelImportieren(pArtikelTos);
                        }
                    }
                    finally
                    {
                        // Reset here, so the next fetch starts from false and ends its own
                        // Vorgang.
                        mUebertragungGestartet = false;
                        VorgangBeendet();
                        LoggingGruppeAbschliessen(NeVorgangStatus.ExportEnde);
                        ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;
                        if (View != null)
                        {
                            View.StatusAnzeigeBeenden();
                        }
                    }
                    return null;
                }, null, NeTaskPrioritaet.Immediatly);
        }

        /// <summary>
        /// Only a list that is not empty goes through the licence check, the TK mask set-up and the
        /// import; the imported count is then recorded and both hooks are called.
        /// </summary>
        protected virtual void ArtikelImportieren(List<NiToArtikel> pArtikel)
        {
            List<NiToArtikel> ImportierteArtikelTOs = new List<NiToArtikel>();
            if (pArtikel.Count > 0)
            {
                try
                {
                    // When the transfer is not allowed, the message carries the allowed number of
                    // transfers and is logged in automated mode or shown in a box otherwise;
                    // nothing is imported and the hooks receive an empty list.
                    if (!Framework.General.NcEnvironment.Rechteverwaltung.ArtikelTransferierenErlaubt(Vorgang))
                    {
                        string Meldung = String.Format(Texte.ID_12, Framework.General.NcEnvironment.Rechteverwaltung.Kunde.ErlaubteAnzahlArtikeltransfers, Environment.NewLine);
                        if (Automatisiert)
                        {
                            Framework.General.NcEnvironment.Log.Error(Vorgang, Automatisiert, Meldung);
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show(Meldung, Texte.ID_13, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else
                    {
                        // The export mask comes from the model and the import mask from the import
                        // filter; the configurator combines them, and the result is applied to the
                        // articles, cast to NiTo, before the import.
                        NiTkMaske ExporTkMaske = (Model as NcExportFilterArtikelModel).TkMaskeErstellen();
                        NiTkMaske ImportTkMaske = ImportFilterItem.TkMaskeErstellen();

                        NcTkMaskenKonfigurator TkMaskenKonfigurator = new NcTkMaskenKonfigurator(Vorgang);
                        NiTkMaske KonfigurierteTkMaske = TkMaskenKonfigurator.TKMaskeKonfigurieren(ExporTkMaske, ImportTkMaske, Automatisiert);
                        KonfigurierteTkMaske.TKsKonfigurieren(pArtikel.Select<NiToArtikel, NiTo>(a => (NiTo)a).ToList(), KonfigurierteTkMaske);

                        ImportierteArtikelTOs = (ImportFilterItem as Artikel.Import.NiArtikelImportFilter).ArtikelImportieren(pArtikel);
                    }

                    // Only a non-empty import counts as a transfer; a warning raised while
                    // recording it is logged and does not stop the hooks from running.
                    if (ImportierteArtikelTOs != null && ImportierteArtikelTOs.Count > 0)
                    {
                        try
                        {
                            Framework.General.NcEnvironment.Rechteverwaltung.ArtikelTransferiert(Vorgang);
                        }
                        catch (NexWarnException ex)
                        {
                            Framework.General.NcEnvironment.Log.Warn(Vorgang, ex, Automatisiert, ex.Message);
                        }
                    }
                    // Both hooks run even when nothing was imported; the base versions are empty.
                    ImportierteArtikelWeiterverarbeiten(ImportierteArtikelTOs);
                    ImportierteArtikelWeiterverarbeiten(ImportierteArtikelTOs, pArtikel);
                }
                catch (NexWarnException nex)
                {
                    // Warnings are logged as warnings and any other exception as an error; neither
                    // is rethrown, so the task's finally block still ends the Vorgang.
                    Framework.General.NcEnvironment.Log.Warn(Vorgang, nex, Automatisiert, nex.Message);
                }
                catch (Exception ex)
                {
                    Framework.General.NcEnvironment.Log.Error(Vorgang, ex, Automatisiert, ex.Message);
                }
            }
            // Runs even when the list is empty; with 10 articles passed and 7 returned by the
            // import filter, Texte.ID_14 is formatted with 7 and 10.
            if (!Automatisiert)
            {
                Framework.General.NcEnvironment.Log.Info(Vorgang, null, Automatisiert, Texte.ID_14, ImportierteArtikelTOs != null ? ImportierteArtikelTOs.Count : 0, pArtikel.Count);
            }
        }

        /// <summary>
        /// Always uses the manual task group, whatever Automatisiert is, and the queued task is not
        /// stored in Task. It checks the same list objects it then hands to the grid.
        /// </summary>
        public override void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTOs)
        {
            NiTaskGroup AusgewaehlteTaskGruppe = NcExportFilterController.ManuelleFilterTaskGroup;

            AusgewaehlteTaskGruppe.QueTask(string.Format("{0}Plausibilitaet:{1}*{2}*{3}->{4}*{5}*{6}",
                VorgangsArt, 
                ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ExportInterfaceItem.Name,
                ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName, ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ImportInterfaceItem.Name),
               (Object pParameter) =>
               {
                   ImportFilterItem.FortschrittsMeldung += StatusGeaendert;
                   try
                   {
                       // Earlier results are cleared on each article first, so results from a
                       // previous check do not mix with the new ones.
                       foreach (NiToArtikel ArtikelTO in pArtikelTOs)
                       {
                           ArtikelTO.Tk.PlausibilitaetsergebnisseZuruecksetzen();
                       }
                       (Model.ImportFilter as Artikel.Import.NiArtikelImportFilter).Plausibilitaetspruefung(pArtikelTOs);
                       (View as NcExportBaseFilterArtikelView).SetGridSource(pArtikelTOs);
                   }
                   finally
                   {
                       ImportFilterItem.FortschrittsMeldung -= StatusGeaendert;
                       if (View != null)
                       {
                           View.StatusAnzeigeBeenden();
                       }
                   }
                   return null;
               }, null, NeTaskPrioritaet.Immediatly);
        }

        /// <summary>
        /// Subclass hook that receives only the imported articles; it is called once per
        /// ArtikelImportieren run, including on an empty list.
        /// </summary>
        protected virtual void ImportierteArtikelWeiterverarbeiten(List<NiToArtikel> pImportierteArtikel)
        {
        }

        /// <summary>
        /// Subclass hook that receives the imported articles together with the full input list, so
        /// a subclass can compare the two.
        /// </summary>
        protected virtual void ImportierteArtikelWeiterverarbeiten(List<NiToArtikel> pImportierteArtikel, List<NiToArtikel> pZuImportierendeArtikel)
        {
        }
        #endregion // Aktionen

        #region Automatisierung
        /// <summary>
        /// Starts an automated run with an empty filter dictionary; through the model event
        /// registered in Initialisierung, the fetch then leads into a transfer.
        /// </summary>
        public override void AutomatisieungStarten()
        {
            Dictionary<String, String> Filterwerte = new Dictionary<string, string>();

            ArtikelAbrufen(Filterwerte);
        }
        #endregion
        #endregion // Methoden
    }
}
