/*
 * Serves as the article export view whose fetch and transfer events the controller subscribes to
 * in interactive mode. The model-taking constructor binds the data grid to the model's Vorgang
 * under the instance name "Artikel" and does not call InitializeComponent. The parameterless
 * constructor only runs the designer set-up, which creates the fetch and transfer buttons.
 */
using System.Resources;
using System.Windows.Forms;

using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Filter.Freifelder;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.ThreadPool;

namespace GalmeVio.Filter.Artikel.Export
{
    public partial class NcExportFilterArtikelView : NcExportBaseFilterArtikelView
    {
        #region Konstruktor
        public NcExportFilterArtikelView(NcExportFilterArtikelModel pModel)
            : base(pModel)
        {
            // The grid receives the Vorgang from the model passed in, so the model must already
            // carry it when the view is built.
            this.dgvDaten.Vorgang = pModel.Vorgang;
            this.dgvDaten.VorgangInstanz = "Artikel";
        }

        public NcExportFilterArtikelView()
        {
            InitializeComponent();
        }
        #endregion // Konstruktor
    }
}
