/*
 * Extends the Windows Forms panel so that, when it is first created at run time, it applies its
 * tooltip, can ask the central rights check whether to show, hide or disable itself, and hooks F1
 * help requests to the shared help handler. All of this happens once in OnCreateControl, so the
 * designer-set properties must be in place before the control is created. OnControlAngezeigt
 * passes a shown notice down to direct children that accept such notices. The leave checks and the
 * key hook are neutral defaults for subclasses to override.
 */
using System.Windows.Forms;
using System.Drawing.Design;                       
using System.ComponentModel;
using System.ComponentModel.Design;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework.GUI;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcPanel : System.Windows.Forms.Panel, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl, NiBenachrichtigungsControl
    {
        /// <summary>
        /// Read only in OnCreateControl, so setting it after the control has been created does not
        /// trigger a rights check.
        /// </summary>
        private bool mRechteAktiviert = false;
        /// <summary>
        /// Each panel has its own tooltip. It receives the title and text once, when the control is
        /// created, so later changes to ToolTipTitle or ToolTipText are not shown.
        /// </summary>
        protected System.Windows.Forms.ToolTip mToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Key of the right to check. It is passed to PruefeRecht together with the form-and-name
        /// string built in OnCreateControl.
        /// </summary>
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
        [Browsable(true), Category("GalmeVio"), DefaultValue("leer"), Description("Legt die OnlineHelpID fest unter der die Hilfe gesucht wird.")]
        public string OnlineHelpID { get; set; }
        /// <summary>
        /// Hidden from designer serialization, so a value entered in the property grid is not
        /// written into the form's generated code.
        /// </summary>
        [Browsable(true), Category("GalmeVio"), Description("Legt die neue OnlineHelp ID fest unter der die Hilfe gesucht wird."), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string OnlineHelpIDXYZ { get; set; }

        #endregion

        public NcPanel()
        {
        }

        /// <summary>
        /// Lets designer-generated code register the panel in the form's components container. The
        /// container must not be null.
        /// </summary>
        public NcPanel(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // DesignMode alone is false in constructors and for nested controls in the designer,
            // so the license usage mode is checked as well. At design time no tooltip, rights
            // check or help handler is set up.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            // With the default empty text, no tip appears.
            mToolTip.ToolTipTitle = mToolTipTitle;
            mToolTip.SetToolTip(this, mToolTipText);

            // ****************************************************
            // * Wenn das Recht verwendet werden soll
            // ****************************************************
            if (mRechteAktiviert == true)
            {
                NeRechteStatusEnum xRechteErgebnis = 0;
                // Builds the identity sent to the rights check from the form's full type name and
                // the control's Name, joined by '->'. For example, form Demo.Kunden and panel
                // pnlAdresse give 'Demo.Kunden->pnlAdresse'. FindForm must return a form at this
                // point.
                string xSteuerelement = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());
                // Only the three known results change the panel: aktiv makes it visible, disabled
                // leaves visibility alone and turns input off, and inaktiv hides it. aktiv does
                // not set Enabled back to true, and any other result leaves the panel as it was.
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
        /// Forwards the notice one level down only. A nested child that also implements
        /// NiBenachrichtigungsControl, such as another NcPanel, passes it further itself. An
        /// override that skips the base call stops the notice here.
        /// </summary>
        public virtual void OnControlAngezeigt()
        {
            if (this.Controls != null)
            {
                foreach (Control xControl in this.Controls)
                {
                    if (xControl is NiBenachrichtigungsControl)
                        ((NiBenachrichtigungsControl)xControl).OnControlAngezeigt();
                }
            }
        }

        /// <summary>
        /// The base version always returns true. Subclasses override it to answer otherwise.
        /// </summary>
        public virtual bool BeforeControlVerlassen()
        {
            return true;
        }

        /// <summary>
        /// Ignores pSpeichernAbfragen and returns true.
        /// </summary>
        public virtual bool BeforeControlVerlassen(bool pSpeichernAbfragen)
        {
            return true;
        }

        /// <summary>
        /// Empty hook. Nothing in this class subscribes it to a key event.
        /// </summary>
        public virtual void KeyDownEvent(object sender, KeyEventArgs e)
        { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The result of PruefeRecht is compared against these values: 10, 20 and 30. Because the
        /// enum is private, each control class declares its own copy.
        /// </summary>
        private enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30
        }
    }
}
