/*
 * View for the order-update transfer, built on the shared order transfer view. Its designer part
 * adds a fetch button and a transfer button to the inherited button bar. The constructor that
 * takes a model hands setup to the base view and tags the inherited data grid; the parameterless
 * one runs only the designer setup.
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

namespace GalmeVio.Framework.Filter.Bestellungen.ExportUpdate
{
	public partial class NcExportUpdateFilterAuftraegeView :  NcExportBaseFilterAuftraegeView
	{
		/// <summary>
		/// Passes the model to the base view, then binds the grid to the model's process.
		/// </summary>
		public NcExportUpdateFilterAuftraegeView(NcExportUpdateFilterAuftraegeModel pModel) : base(pModel)
		{
			dgvDaten.Vorgang = pModel.Vorgang;
			// The instance key "Bestellupdate" sets this grid apart from the plain order view,
			// which uses "Bestellungen" for the same process.
			dgvDaten.VorgangInstanz = "Bestellupdate";
		}

		/// <summary>
		/// Parameterless constructor that builds the controls from the designer part.
		/// </summary>
		public NcExportUpdateFilterAuftraegeView()
        {
            InitializeComponent();
        }

	}
}
