/*
 * Extends the Windows Forms radio button with the shared run-time setup. When the control is first
 * created, it applies its tooltip, can ask the central rights check whether to show, hide or
 * disable the button, and hooks F1 help requests to the shared help handler. It also carries a
 * Selbsthaltend flag for the NiSelbsthaltendControl interface. All settings are read once at
 * creation, so they must be set before the control is created.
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
    public class NcRadioButton : System.Windows.Forms.RadioButton, NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, NiControl, NiHelpControl
    {
        /// <summary>
        /// Only stored for the NiSelbsthaltendControl interface. Nothing in this class reads it.
        /// </summary>
        private bool mSelbsthaltend = false;
        private bool mRechteAktiviert = false;
        /// <summary>
        /// Each radio button has its own tooltip. Title and text are applied only in
        /// OnCreateControl, so changes made afterwards are not shown.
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
        [Browsable(true), Category("GalmeVio"), DefaultValue(false), Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht.")]
        public bool Selbsthaltend
        {
            get { return mSelbsthaltend; }
            set { mSelbsthaltend = value; }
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

        public NcRadioButton()
        {
        }

        /// <summary>
        /// Adds the button to the designer components container, which must not be null.
        /// </summary>
        public NcRadioButton(IContainer container)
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
                // control's Name. For example, 'Demo.Kunden->rbPrivat'. FindForm must return a
                // form here.
                string xSteuerelement = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());
                // aktiv shows the button, disabled greys it out but keeps it visible, and inaktiv
                // hides it. aktiv does not re-enable a disabled button, and any other result
                // leaves it unchanged.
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
        /// Only calls the base, which raises CheckedChanged. This class adds nothing around it.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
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
