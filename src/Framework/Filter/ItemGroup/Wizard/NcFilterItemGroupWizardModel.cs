/*
 * Wizard for an interface group. The model uses the group's setting pages that are
 * NcFilterItemEinstellung as its wizard states, and the view is the standard wizard view with its
 * own title.
 */
using System.Linq;
using GalmeVio.Filter;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.GUI.Wizard;

namespace GalmeVio.Framework.Filter.ItemGroup.Wizard
{
    /// <summary>
    /// Der Assistent einer Schnittstellengruppe zeigt ihre Einstellungsseiten.
    /// </summary>
    public class NcFilterItemGroupWizardModel : NcWizardModel
    {
        public NiFilterItemGroup FilterItemGroup { get; private set; }

        public NcFilterItemGroupWizardModel(NiFilterItemGroup pFilterItemGroup)
        {
            FilterItemGroup = pFilterItemGroup;
            // OfType drops pages of any other NiFilterItemEinstellung type, and an empty group
            // gives an empty list.
            WizardZustaende = pFilterItemGroup.Einstellungen.OfType<NcFilterItemEinstellung>().ToList();
        }
    }

    public class NcFilterItemGroupWizardView : NcWizardView
    {
        public NcFilterItemGroupWizardView(NcFilterItemGroupWizardModel pModel)
            : base(pModel)
        {
            Text = "Schnittstellengruppe einrichten";
        }
    }
}
