using GalmeVio.Filter.Export;
using GalmeVio.Framework.GUI.WizardNeu;

namespace GalmeVio.Framework.Filter.Export.Wizard
{
    /// <summary>
    /// Der Assistent für die Einstellungen eines Exportfilters, zu dessen Model.
    /// </summary>
    public class NcExportFilterWizardController : NiWizard
    {
        private readonly NcExportFilterModel mModel;

        public NcExportFilterWizardController(NcExportFilterModel pModel)
        {
            mModel = pModel;
        }
    }
}
