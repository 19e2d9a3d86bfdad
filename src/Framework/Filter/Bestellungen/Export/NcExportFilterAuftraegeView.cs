/*
 * View for the plain order transfer. Its designer part places a fetch button and a transfer button
 * on the inherited button bar. The controller casts its View to this type and subscribes to
 * AuftraegeAbrufenEvent and AuftraegeUebertragenEvent, whose delegate types come from
 * NcExportBaseFilterAuftraegeView.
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
    public partial class NcExportFilterAuftraegeView : NcExportBaseFilterAuftraegeView
    {
		/// <summary>
		/// Passes the model to the base view, then binds the inherited grid to the model's process.
		/// </summary>
		public NcExportFilterAuftraegeView(NcExportFilterAuftraegeModel pModel) : base(pModel)
        {
			dgvDaten.Vorgang = pModel.Vorgang;
			// The "Bestellungen" key sets this grid apart from the update view's "Bestellupdate"
			// key for the same process.
			dgvDaten.VorgangInstanz = "Bestellungen";
        }

        /// <summary>
        /// Parameterless constructor that builds the controls from the designer part.
        /// </summary>
        public NcExportFilterAuftraegeView()
        {
            InitializeComponent();
        }

    }
}
