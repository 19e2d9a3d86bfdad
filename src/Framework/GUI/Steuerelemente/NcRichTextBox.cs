/*
 * Extends the Windows Forms rich text box with the shared run-time setup. When the control is
 * first created, it applies its tooltip, can ask the central rights check whether to show, hide or
 * disable the box, and hooks F1 help requests to the shared help handler. A Selbsthaltend flag is
 * carried for the NiSelbsthaltendControl interface. Every setting is read once at creation, so it
 * must be assigned before the control is created.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;                       
using System.ComponentModel;
using System.ComponentModel.Design;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcRichTextBox : System.Windows.Forms.RichTextBox, NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, NiControl, NiHelpControl
    {
        /// <summary>
        /// Only stored for the NiSelbsthaltendControl interface. Nothing in this class reads it.
        /// </summary>
        private bool mSelbsthaltend = false;
        private bool mRechteAktiviert = false;
        /// <summary>
        /// Each text box has its own tooltip. Title and text are copied in only at creation, so
        /// later changes to the properties are not shown.
        /// </summary>
        protected System.Windows.Forms.ToolTip mToolTip = new System.Windows.Forms.ToolTip();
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
        [Browsable(true), Category("GalmeVio"), DefaultValue(false), Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht.")]
        public bool Selbsthaltend
        {
            get { return mSelbsthaltend; }
            set { mSelbsthaltend = value; }
        }
        [Browsable(true), Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs { get; set; }

        #endregion

        public NcRichTextBox()
        {
        }

        /// <summary>
        /// Adds the text box to the designer components container, which must not be null.
        /// </summary>
        public NcRichTextBox(IContainer container)
        {
            container.Add(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Only DesignMode is checked. At design time the tooltip, rights and help setup below
            // is skipped.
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
                // control's Name. For example, 'Demo.Kunden->rtbNotiz'. FindForm must return a
                // form here.
                string xSteuerelement = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());
                // aktiv shows the box, disabled blocks input but keeps it visible, and inaktiv
                // hides it. aktiv does not turn Enabled back on, and any other result leaves the
                // box as it was.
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
        /// Only calls the base, which raises LostFocus. This class adds nothing around it.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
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
