/*
 * Abstract model for the plain order export. It adds no members of its own and only forwards the
 * process, export filter, import filter and automated flag to NcExportBaseFilterAuftraegeModel.
 * The controller casts its Model to this type to call AuftraegeAbrufen and to subscribe to
 * AuftraegeAbgerufenEvent, both inherited from that base.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using GalmeVio.Common.Allgemein;
using GalmeVio.Common.Allgemein.Data;
using GalmeVio.Common.Allgemein.Export;
using GalmeVio.Common.Allgemein.Json;
using GalmeVio.Common.Allgemein.Strings;
using GalmeVio.Common.Allgemein.Xml;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Framework.Daten.Datenbereiche;
using GalmeVio.Framework.Daten.Datenbereiche.CustomWords;
using GalmeVio.Framework.Daten.Datenbereiche.FilterDefinitionen;
using GalmeVio.Framework.Daten.Datenbereiche.FilterProtokolle;
using GalmeVio.Framework.Daten.Datenbereiche.Textvorlagen;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.Filter.Export.Handler;
using GalmeVio.Framework.Filter.Kunden.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Dialogformulare;
using GalmeVio.Framework.GUI.Langweilig;
using GalmeVio.Framework.GUI.Langweilig.Windows;
using GalmeVio.Framework.GUI.Messen;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Lizenzieren.Updaten;
using GalmeVio.Framework.Tools;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Framework.Uebersetzungen.Sprache;

namespace GalmeVio.Framework.Filter.Bestellungen.Export
{
    /// <summary>
    /// Concrete order exports derive from this type; the controller expects its model to be one.
    /// </summary>
    public abstract class NcExportFilterAuftraegeModel : NcExportBaseFilterAuftraegeModel
    {
		/// <summary>
		/// Passes all four arguments unchanged to the base model.
		/// </summary>
		public NcExportFilterAuftraegeModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert) : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

    }
}
