/*
 * Creates an item-group wizard: the model wraps the given item group, and the view is built on
 * that same model. Initialisieren then wires the two together, which is why both must be assigned
 * before it runs.
 */
using System.Diagnostics.CodeAnalysis;

using GalmeVio.Filter;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.Export.Wizard;
using GalmeVio.Framework.GUI.Wizard;
using GalmeVio.Framework.General;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.WizardNeu;

namespace GalmeVio.Framework.Filter.ItemGroup.Wizard
{
    public class NcFilterItemGroupWizardController : NcWizardController
    {
        internal NcFilterItemGroupWizardController(NiFilterItemGroup pModel)
        {
            mModel = new NcFilterItemGroupWizardModel(pModel);
            mView = new NcFilterItemGroupWizardView((mModel as NcFilterItemGroupWizardModel));
            Initialisieren();
        }
    }
}
