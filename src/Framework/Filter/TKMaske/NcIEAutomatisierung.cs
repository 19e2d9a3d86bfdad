/*
 * Settings panel that lets the user choose which fields are transferred in automatic mode. It
 * keeps an export filter and an import filter. EinstellungenLaden has each filter build its
 * transfer mask, merges the two through NcTkMaskenKonfigurator with automation on, and loads the
 * result into the selector. While events are registered, changes are followed through the
 * selector's TextChanged event, and the status is always complete.
 */
using System;
using System.Windows.Forms;

using GalmeVio.Filter;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.GUI.Steuerelemente.TkMaske;

namespace GalmeVio.Framework.Filter.TKMaske
{
    public partial class NcIEAutomatisierung : NcFilterItemEinstellung
    {
        public NcIEAutomatisierung(NiFilterItem pExportFilter, NiFilterItem pImportFilter, NiVorgang pVorgang)
        {
            InitializeComponent();

            // Grunddaten
            this.Vorgang = pVorgang;
            this.ExportFilter = pExportFilter;
            this.ImportFilter = pImportFilter;
        }

        /// <summary>
        /// Ereignisse müssen registriert und deregistriert werden können.
        /// </summary>
        public override void EventsRegistrieren()
        {
            // Subscribing with a new delegate and removing with the method group still matches,
            // because both delegates compare equal by target and method. Registering twice would
            // make the handler run twice.
            tkSelektor.TextChanged += new EventHandler(TextChangedEventHandler);
        }

        /// <summary>
        /// Ereignisse müssen registriert und deregistriert werden können.
        /// </summary>
        public override void EventsDeRegistrieren()
        {
            tkSelektor.TextChanged -= TextChangedEventHandler;
        }       

        /// <summary>
        /// Der Status ist immer Vollständig
        /// </summary>
        public override void StatusErmitteln()
        {
            Status = NeEinstellungenStatus.Vollstaendig;
        }

        public override void EinstellungenLaden()
        {
            // Export + Import TKMasken ermitteln
            NiTkMaske mExportTKMaske = ExportFilter.TkMaskeErstellen();
            NiTkMaske mImportTKMaske = ImportFilter.TkMaskeErstellen();

            NcTkMaskenKonfigurator mTkMaskenKonfigurator = new NcTkMaskenKonfigurator(Vorgang);
            // When the two filters produce masks of different types, the merged mask is null and
            // is passed on as such.
            NiTkMaske mCommonTKMaske = mTkMaskenKonfigurator.TKMaskeKonfigurieren(mExportTKMaske,
                                                                                                     mImportTKMaske,
                                                                                                     true);

            // TKSelektor befüllen.
            tkSelektor.TKMaskeLaden(mCommonTKMaske);
        }
        
        public override void EinstellungenSpeichern()
        {

        }

        /// <summary>
        /// Erzeugt eine ItemElement.
        /// </summary>
        /// <param name="pName">Anlegen des neuen Items</param>
        /// <param name="pVorgang">der aktuelle Vorgang</param>
        /// <returns></returns>
        public static NiFilterItemEinstellung IEAutomatisierungErstellen(string pName, NiFilterItem pImportFilter, NiFilterItem pExportFilter, NiVorgang pVorgang)
        {
            // The factory takes the import filter before the export filter, while the constructor
            // expects export first, so each argument is passed by its meaning rather than its
            // position.
            NiFilterItemEinstellung loReturn = new NcIEAutomatisierung(pExportFilter, pImportFilter, pVorgang);
            loReturn.Name = pName;

            return loReturn;
        }
    }
}
