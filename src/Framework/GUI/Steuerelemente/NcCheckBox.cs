/*
 * Windows Forms check box with the designer-set help IDs of the other Nc controls. When it is first
 * created at run time, it sends its F1 requests to the shared help handler.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcCheckBox : CheckBox, NiHelpControl
    {
        [Browsable(true), Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!DesignMode)
                HelpRequested += new HelpEventHandler(NcEnvironment.Hilfe.HilfeEventHandler);
        }
    }
}
