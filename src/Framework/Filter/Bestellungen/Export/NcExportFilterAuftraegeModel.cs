/*
 * Abstract model for the plain order export. It adds no members of its own and only forwards the
 * process, export filter, import filter and automated flag to NcExportBaseFilterAuftraegeModel.
 * The controller casts its Model to this type to call AuftraegeAbrufen and to subscribe to
 * AuftraegeAbgerufenEvent, both inherited from that base.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Uebersetzungen;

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
