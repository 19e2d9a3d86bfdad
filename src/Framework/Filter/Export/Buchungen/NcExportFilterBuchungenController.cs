/*
 * Drives the export-side flow for bank bookings in manual and automated runs. In manual mode it
 * wires the assignment view's buttons: fetch and transfer go through this controller, while assign
 * and unassign go straight to the model. Fetching runs the model's abstract query on a new thread
 * kept in VorgangAlt. Transfer queues a high-priority task on the manual or automated task group.
 * Both bracket their work with a logging group and a progress handler on ImportFilterItem, then
 * end the view's status display; transfer hands the list to BuchungenImportieren, which imports,
 * logs and calls an overridable post-processing hook.
 */
using GalmeVio.Filter.Buchungen.Export;
using GalmeVio.Filter.Buchungen.Import;
using System.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.GUI;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Framework.Filter.Freifelder;
using System.Linq;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;
using System.Threading;
namespace GalmeVio.Framework.Filter.Export.Buchungen
{
    /// <summary>
    ///     Basisklasse des Controllers des Exportfilters Buchungen.
    ///     Er greift auf die Zugriffsmethoden der Model-Klasse des Exportfilters zu.
    /// </summary>
    public abstract class NcExportFilterBuchungenController :
        NcExportFilterController, NiBuchungenExportFilter
    {
        /// <summary>
        ///     Initialisiert eine neue Instanz der
        ///     <see cref="NcExportFilterBuchungenController" />-Klasse mit den im Vorgang
        ///     definierten Ex- und Importfiltern.
        /// </summary>
        /// <param name="pVorgang">Vorgang, für den Export- und Importfilter erstellt werden sollen.</param>
        /// <param name="pAutomatisiert">
        ///     true, wenn das Fitlerprojektelement automatisiert benutzt wird; sonst false.
        /// </param>
        public NcExportFilterBuchungenController(NiVorgang pVorgang, bool pAutomatisiert) :
            base(pVorgang, pAutomatisiert)
        {
        }

        /// <see cref="NcFilterProzessController{T}.Initialisierung()" />
        public override void Initialisierung()
        {          
            // Only event wiring happens here, and in automated mode EventsRegistrieren does
            // nothing, so no view or model cast is made.
            EventsRegistrieren();
        }

        /// <summary>
        ///     Registriert die benötigten Events für den Controller.
        /// </summary>
        private void EventsRegistrieren()
        {
            // In manual mode View must be a NcExportFilterBuchungsZuordnungView and Model a
            // NcExportFilterBuchungenModel, because an as cast that yields null throws here.
            // Assign and unassign go directly to the model, while fetch and transfer go through
            // BuchungenAbrufen and BuchungenUebertragen.
            if (!Automatisiert)
            {
                (View as NcExportFilterBuchungsZuordnungView).BuchungenAbrufenEvent +=
                    new NcExportFilterBuchungsZuordnungView.NdBuchungenAbrufen(BuchungenAbrufen);

                (View as NcExportFilterBuchungsZuordnungView).BuchungenUebertragenEvent +=
                   new NcExportFilterBuchungsZuordnungView.NdBuchungenUebertragen(BuchungenUebertragen);

                (View as NcExportFilterBuchungsZuordnungView).BuchungenZuordnenEvent +=
                    new NcExportFilterBuchungsZuordnungView.NdBuchungenZuordnen(
                        (Model as NcExportFilterBuchungenModel).BuchungenZuordnen);

                (View as NcExportFilterBuchungsZuordnungView).BuchungenZuordnungAufhebenEvent +=
                    new NcExportFilterBuchungsZuordnungView.NdBuchungenZuordnungAufheben(
                        (Model as NcExportFilterBuchungenModel).BuchungenZuordnungAufheben);
            }
        }		

        /// <summary>
        ///     Ruft die Buchungen vom Exportinterface ab.
        /// </summary>        
        protected virtual void BuchungenAbrufen(IDictionary<string, string> pFilterwerte)
        {
            // The fetch runs on its own thread kept in VorgangAlt, and the method returns as soon
            // as the thread starts, without waiting for the result.
            VorgangAlt = new Thread(() =>
            {
                // Progress events from the import filter reach StatusGeaendert only while the
                // fetch runs. The handler is detached below with a new but equal delegate, which
                // C# delegate removal matches by target and method.
                ImportFilterItem.FortschrittsMeldung += new NdFortschrittsMeldung(StatusGeaendert);
                // The logging group opened here is closed with VorgangErmittelt after the query,
                // so the entries of one fetch are grouped together.
                LoggingGruppeAnlegen(NeVorgangStatus.VorgangSetzen);
                try
                {
                    (Model as NcExportFilterBuchungenModel).BuchungenAbrufen(pFilterwerte);
                }
                catch (Exception ex)
                {
                    NcEnvironment.Log.Error(Vorgang, ex, Automatisiert, ex.Message);
                }
                finally
                {
                    LoggingGruppeAbschliessen(NeVorgangStatus.VorgangErmittelt);

                    ImportFilterItem.FortschrittsMeldung -= new NdFortschrittsMeldung(StatusGeaendert);

                    // The view is checked for null before the status display is ended, since this
                    // runs on the worker thread after the fetch.
                    if (this.View != null)
                    {
                        View.StatusAnzeigeBeenden();
                    }
                }
            });

            VorgangAlt.Start();
        }

        /// <summary>
        ///     Überträgt die dem Exportfilter zugeordneten Buchungen ins Importinterface.
        /// </summary>
        protected void BuchungenUebertragen(List<NiToBuchung> pBuchungenTos)
        {            
            // The task group depends on the mode; the queued work is the same in both cases.
            NiTaskGroup lTaskGroup = null;

            if (Automatisiert)
            {
                lTaskGroup = AutomatischeFilterTaskGroup;
            }
            else
            {
                lTaskGroup = ManuelleFilterTaskGroup;
            }

            // The task name joins VorgangsArt with the interface, group and item names of both
            // sides. For example, VorgangsArt Art, export side A, G1, X and import side B, G2, Y
            // give ArtÜbertragen:A*G1*X->B*G2*Y. The task is kept in Task, runs at high priority,
            // takes no parameter and returns null.
            Task = lTaskGroup.QueTask(
              String.Format("{0}Übertragen:{1}*{2}*{3}->{4}*{5}*{6}",
                          VorgangsArt, ExportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                          ExportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ExportInterfaceItem.Name,
                          ImportInterfaceItem.InterfaceItemGroup.Interface.InterfaceName,
                          ImportInterfaceItem.InterfaceItemGroup.InterfaceItemGroupName, ImportInterfaceItem.Name),
              delegate(object pParameter)
            {
                if (this.View != null)
                {
                    View.StatusTextAnzeigen(Texte.ID_11);
                }

                ImportFilterItem.FortschrittsMeldung += new NdFortschrittsMeldung(StatusGeaendert);

                LoggingGruppeAnlegen(NeVorgangStatus.DatenUebertragungStart);
                // The finally block closes the logging group, detaches the progress handler and
                // ends the status display even if the import throws, so no handler stays attached
                // after a failed transfer.
                try
                {
                    BuchungenImportieren(pBuchungenTos);
                }
                finally
                {
                    LoggingGruppeAbschliessen(NeVorgangStatus.DatenUebertragungEnde);

                    ImportFilterItem.FortschrittsMeldung -= new NdFortschrittsMeldung(StatusGeaendert);

                    if (this.View != null)
                    {
                        View.StatusAnzeigeBeenden();
                    }
                }

                return null;
            }, null, NeTaskPrioritaet.Hoch);
        }

        /// <summary>
        ///     Importiert die Buchungen in den Import-Filter.
        /// </summary>
        /// <param name="pBuchungen">
        ///  Die zu importierenden Buchungen.
        /// </param>
        protected virtual void BuchungenImportieren(List<NiToBuchung> pBuchungen)
        {
            NiBuchungenImportFilter lImportFilter = (ImportFilterItem as NiBuchungenImportFilter);
            IList<NiToBuchung> lImportierteBuchungen = new List<NiToBuchung>();

            // An empty list skips the import entirely, and the summary below then reports 0 of 0.
            if (pBuchungen.Count > 0)
            {
                try
                {
                    // Post-processing receives only the bookings the import filter returns, not
                    // the full input.
                    lImportierteBuchungen = lImportFilter.BuchungenImportieren(pBuchungen, false);
                    ImportierteBuchungenWeiterverarbeiten(lImportierteBuchungen);
                }
                catch (NexWarnException exWarn)
                {
                    // Warnings and other exceptions are logged and not rethrown.
                    // lImportierteBuchungen then stays the empty list created above.
                    NcEnvironment.Log.Warn(Vorgang, exWarn, Automatisiert, exWarn.Message);
                }
                catch (Exception ex)
                {
                    NcEnvironment.Log.Error(Vorgang, ex, Automatisiert, ex.Message);
                }
            }

            // Only manual runs log the summary, with the imported count first and the given count
            // second; for example, an import of 5 bookings that throws logs 0 of 5.
            if (!Automatisiert)
            {
                NcEnvironment.Log.Info(
                   Vorgang, Automatisiert, Texte.ID_58, lImportierteBuchungen.Count, pBuchungen.Count);
            }
        }

        /// <summary>
        ///     Methode zur Nachverarbeitung der importierten Buchungen, d. h. Ausführung benutzerdefinierter Aktionen.
        /// </summary>
        /// <param name="pImportierteBuchungen">
        ///     Die importierten Buchungen.
        /// </param>
        protected virtual void ImportierteBuchungenWeiterverarbeiten(IList<NiToBuchung> pImportierteBuchungen)
        {

        }
    }
}
