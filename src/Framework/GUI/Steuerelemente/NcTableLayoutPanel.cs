/*
 * Table layout panel that, when created outside the designer, applies its configured tooltip, asks
 * the rights service which state it should take and hooks into the application help. The tooltip
 * and rights settings are only stored by their properties and take effect in OnCreateControl, so
 * changes made after creation are not applied.
 */
using System.Windows.Forms;
using System.ComponentModel;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Dieser Panel ist eine Spezialisierung der von Microsoft gestellten TableLayoutPanel.
    /// Es liefert zusätzlich die Möglichkeit ToolTip-Text anzuzeigen sowie die Rechteverwaltung 
    /// einzusetzen.
    /// </summary>
    public class NcTableLayoutPanel : TableLayoutPanel, NiRechteVerwaltedControl,
                                      NiToolTipControl, NiControl, NiHelpControl
    {
        #region"Variablendeklaration"
        /// <summary>
        /// Each panel has its own ToolTip instance, filled from ToolTipTitle and ToolTipText at
        /// creation.
        /// </summary>
        protected ToolTip mToolTip = new ToolTip();
        string mRechteVerwaltung = string.Empty;
        string mToolTipTitle = "";
        string mToolTipText = "";
        bool mRechteAktiviert = false;
        #endregion

        [Category("GalmeVio")]
        [Description("Legt den Titel für den ToolTip fest.")]
        [Browsable(true)]
        [DefaultValue("")]
        public string ToolTipTitle
        {
            get { return mToolTipTitle; }
            set { mToolTipTitle = value; }
        }

        [Category("GalmeVio")]
        [Description("Legt den Text für den ToolTip fest.")]
        [Browsable(true)]
        [DefaultValue("")]
        public string ToolTipText
        {
            get { return mToolTipText; }
            set { mToolTipText = value; }
        }

        [Category("GalmeVio")]
        [Description("Legt die Rechte für das Steuerelement fest.")]
        [Browsable(true)]
        [DefaultValue("")]
        public string RechteVerwaltung
        {
            get { return this.mRechteVerwaltung; }
            set { this.mRechteVerwaltung = value; }
        }

        [Category("GalmeVio")]
        [Description("Legt fest, ob die Rechte aktiviert sind.")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool RechteAktiviert
        {
			get { return mRechteAktiviert; }
        	set { mRechteAktiviert = value; }
        }

        [Browsable(true)]
        [Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        [Category("GalmeVio")]
        public string HelpID { get; set; }

        [Browsable(true)]
        [Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        [Category("GalmeVio")]
        public string[] EmbeddedHelpIDs { get; set; }

        public NcTableLayoutPanel()
            : base()
        {
        }

        /// <summary>
        /// Registers the panel in the given container so it is disposed along with that container.
        /// </summary>
        public NcTableLayoutPanel(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The numeric values must match what PruefeRecht returns, because its result is cast
        /// straight into this enum.
        /// </summary>
        enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

			if (DesignMode)
				return;
			
            // die zusätzlichen Tooltips gesetzt / (befüllt) 
            this.mToolTip.ToolTipTitle = mToolTipTitle;
            this.mToolTip.SetToolTip(this, mToolTipText);

            // die Rechteverwaltung aktiviert / (Visible und Enabled angepasst)
            NeRechteStatusEnum status = NcTableLayoutPanel.NeRechteStatusEnum.aktiv;

            // The rights key is the full type name of the owning form plus the panel's Name, e.g.
            // "App.KundenForm->tlpAdresse", so the panel must already sit on a form at this point.
            string CompleteControlName = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());

            status = (NcTableLayoutPanel.NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, CompleteControlName);

            // aktiv forces visibility, disabled only disables and inaktiv hides; any other
            // returned value leaves Visible and Enabled as they were. aktiv does not re-enable a
            // panel that is already disabled.
            if (status == NcTableLayoutPanel.NeRechteStatusEnum.aktiv)
            {
                this.Visible = true;
            }
            if (status == NcTableLayoutPanel.NeRechteStatusEnum.disabled)
            {
                this.Enabled = false;
            }
            if (status == NcTableLayoutPanel.NeRechteStatusEnum.inaktiv)
            {
                this.Visible = false;
            }

            //register in the help provider;
            this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler; ;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
