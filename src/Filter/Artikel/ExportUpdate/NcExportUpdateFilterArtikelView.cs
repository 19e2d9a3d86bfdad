/*
 * Serves as the article-update variant of the export view. The model-taking constructor binds the
 * data grid to the model's Vorgang under the instance name "Artikelupdate" and does not call
 * InitializeComponent. The two buttons are created only by the parameterless constructor.
 */
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.Freifelder;
using GalmeVio.Framework.General.ThreadPool;

namespace GalmeVio.Filter.Artikel.ExportUpdate
{
    public partial class NcExportUpdateFilterArtikelView : NcExportBaseFilterArtikelView
    {
        #region Konstruktor
        public NcExportUpdateFilterArtikelView(NcExportUpdateFilterArtikelModel pModel)
            : base(pModel)
        {
            this.dgvDaten.Vorgang = pModel.Vorgang;
            this.dgvDaten.VorgangInstanz = "Artikelupdate";
        }

        public NcExportUpdateFilterArtikelView()
        {
            InitializeComponent();
        }
        #endregion // Konstruktor
    }
}
