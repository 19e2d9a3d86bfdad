/*
 * The wizard of an export filter: its pages are the item settings its export and import filter
 * offer (ItemBezogeneEinstellungen), each created for the filter's job.
 */
using System.Collections.Generic;
using System.Linq;
using GalmeVio.Filter;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.GUI.Wizard;

namespace GalmeVio.Framework.Filter.Export.Wizard
{
    public class NcExportFilterWizardModel : NcWizardModel
    {
        public NcExportFilterModel ExportFilterModel { get; private set; }

        public NcExportFilterWizardModel(NcExportFilterModel pExportFilterModel)
        {
            ExportFilterModel = pExportFilterModel;
            NcExportFilterController xExport = (NcExportFilterController)pExportFilterModel.ExportFilter;
            IEnumerable<KeyValuePair<string, NdItemEinstellungErzeugen>> xSeiten = xExport.ItemBezogeneEinstellungen;
            if (xExport.ImportFilterItem != null)
                xSeiten = xSeiten.Concat(xExport.ImportFilterItem.ItemBezogeneEinstellungen);
            WizardZustaende = xSeiten.Select(s => s.Value(s.Key, pExportFilterModel.ImportFilter, pExportFilterModel.ExportFilter, pExportFilterModel.Vorgang))
                .OfType<NcFilterItemEinstellung>().ToList();
        }
    }

    /// <summary>
    /// Der Assistent für die Einstellungen eines Exportfilters, zu dessen Model.
    /// </summary>
    public class NcExportFilterWizardController : NcWizardController
    {
        public NcExportFilterWizardController(NcExportFilterModel pModel)
        {
            mModel = new NcExportFilterWizardModel(pModel);
            mView = new NcWizardView(mModel);
            Initialisieren();
        }
    }
}
