/*
 * Base of the program's own windows: a Windows Forms form with help IDs whose F1 requests go to
 * the shared help handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcForm : Form, NiHelpControl
    {
        [Browsable(true), Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
                HelpRequested += new HelpEventHandler(NcEnvironment.Hilfe.HilfeEventHandler);
        }
    }
}
