/*
 * Extends the Windows Forms picture box with the same run-time setup as the other controls here.
 * When the control is first created, it applies its tooltip, can ask the central rights check
 * whether to show, hide or disable itself, and hooks F1 help requests to the shared help handler.
 * The designer-set properties are read only at that moment, so they must be set before creation.
 */
using System.Windows.Forms;
using System.Drawing.Design;                       
using System.ComponentModel;
using System.ComponentModel.Design;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcPictureBox : System.Windows.Forms.PictureBox, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl
    {
        /// <summary>
        /// Each picture box has its own tooltip. Title and text are copied in once, in
        /// OnCreateControl, so later property changes are not shown.
        /// </summary>
        protected System.Windows.Forms.ToolTip mToolTip = new System.Windows.Forms.ToolTip();
        private bool mRechteAktiviert = false;
        private string mRechteVerwaltung = string.Empty;
        private string mToolTipTitle = "";
        private string mToolTipText = "";

        #region "Eigenschaften"

        [Browsable(true), Category("GalmeVio"), DefaultValue(""), Description("Legt den Titel für den ToolTip fest.")]
        public string ToolTipTitle
        {
            get { return mToolTipTitle; }
            set { mToolTipTitle = value; }
        }
        [Browsable(true), Category("GalmeVio"), DefaultValue(""), Description("Legt den Text für den ToolTip fest.")]
        public string ToolTipText
        {
            get { return mToolTipText; }
            set { mToolTipText = value; }
        }
        [Browsable(true), Category("GalmeVio"), DefaultValue(""), Description("Legt die Rechte für das Steuerelement fest.")]
        public string RechteVerwaltung
        {
            get { return mRechteVerwaltung; }
            set { mRechteVerwaltung = value; }
        }
        [Browsable(true), Category("GalmeVio"), DefaultValue(false), Description("Legt fest, ob die Rechte aktiviert sind.")]
        public bool RechteAktiviert
        {
            get { return mRechteAktiviert; }
            set { mRechteAktiviert = value; }
        }
        [Browsable(true), Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs { get; set; }

        #endregion

        public NcPictureBox()
        {
        }

        /// <summary>
        /// Registers the control in a designer components container, which must not be null.
        /// </summary>
        public NcPictureBox(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Only DesignMode is checked here, unlike NcPanel, which also checks the license usage
            // mode.
            if (this.DesignMode)
                return;

            mToolTip.ToolTipTitle = mToolTipTitle;
            mToolTip.SetToolTip(this, mToolTipText);

            // ****************************************************
            // * Wenn das Recht verwendet werden soll
            // ****************************************************
            if (mRechteAktiviert == true)
            {
                NeRechteStatusEnum xRechteErgebnis = 0;
                // Identity for the rights check: the form's full type name, '->', then the
                // control's Name. For example, 'Demo.Kunden->picLogo'. FindForm must return a form
                // here.
                string xSteuerelement = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());
                // aktiv shows the control, disabled turns input off without hiding it, and inaktiv
                // hides it. aktiv does not re-enable the control, and any other result changes
                // nothing.
                xRechteErgebnis = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, xSteuerelement);
                // ** aktiv
                if (xRechteErgebnis == NeRechteStatusEnum.aktiv)
                    this.Visible = true;
                // ** disabled ist verwendbar
                if (xRechteErgebnis == NeRechteStatusEnum.disabled)
                    this.Enabled = false;
                // ** ungültig
                if (xRechteErgebnis == NeRechteStatusEnum.inaktiv)
                    this.Visible = false;
            }

            // ********************
            // *   >> Hilfe
            // ********************
            // * Das Handle für die HELP_REQUESTED Event von diesem Steuerelement wird bei der Hilfe eingetragen.
            // * Jedes F1 in der Anwendung kommt über diesen Weg zur Hilfe.
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(NcEnvironment.Hilfe.HilfeEventHandler);
        }

        /// <summary>
        /// Private copy of the result values 10, 20 and 30 that PruefeRecht is compared against.
        /// </summary>
        private enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
