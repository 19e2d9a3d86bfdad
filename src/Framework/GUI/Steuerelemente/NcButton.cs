/*
 * Windows Forms button with the designer-set tooltip and help IDs of the other Nc controls. When
 * it is first created at run time, it applies its tooltip and sends its F1 requests to the shared
 * help handler.
 */
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcButton : Button, NiToolTipControl, NiHelpControl
    {
        protected ToolTip mToolTip = new ToolTip();

        public NcButton()
        {
        }

        public NcButton(IContainer container)
        {
            container.Add(this);
        }

        [Browsable(true), Category("GalmeVio"), DefaultValue(""), Description("Legt den Titel für den ToolTip fest.")]
        public string ToolTipTitle { get; set; } = "";
        [Browsable(true), Category("GalmeVio"), DefaultValue(""), Description("Legt den Text für den ToolTip fest.")]
        public string ToolTipText { get; set; } = "";
        [Browsable(true), Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (DesignMode)
                return;
            mToolTip.ToolTipTitle = ToolTipTitle;
            mToolTip.SetToolTip(this, ToolTipText);
            HelpRequested += new HelpEventHandler(NcEnvironment.Hilfe.HilfeEventHandler);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
