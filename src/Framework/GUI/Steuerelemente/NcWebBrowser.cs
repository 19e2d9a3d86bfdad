/*
 * A web browser control that, once created outside the designer, shows its own tooltip. When
 * rights are activated, the central rights check decides whether it is shown, disabled or hidden.
 * Unlike the text box and tree view here, it has no help IDs and does not subscribe to the help
 * handler. Tooltip title, text and rights key are plain properties that are read only at creation.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcWebBrowser : WebBrowser, NiRechteVerwaltedControl, NiToolTipControl, NiControl
    {
        #region Eigenschaften
        /// <summary>
        /// Each instance owns a separate ToolTip component, filled once in OnCreateControl.
        /// </summary>
        protected ToolTip mToolTip = new ToolTip();

        [DefaultValue("")]
        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt den Titel für den ToolTip fest.")]
        public string ToolTipTitle
        {
            get
            {
                return mToolTipTitle;
            }
            set
            {
                mToolTipTitle = value;
            }
        }

        [Description("Legt den Text für den ToolTip fest.")]
        [Browsable(true)]
        [DefaultValue("")]
        [Category("GalmeVio")]
        public string ToolTipText
        {
            get
            {
                return mToolTipText;
            }
            set
            {
                mToolTipText = value;
            }
        }

        /// <summary>
        /// Rights key passed to the rights check; it is only used when RechteAktiviert is true.
        /// </summary>
        private string mRechteVerwaltung = string.Empty;
        [Browsable(true)]
        [DefaultValue("")]
        [Description("Legt die Rechte für das Steuerelement fest.")]
        [Category("GalmeVio")]
        public string RechteVerwaltung
        {
            get
            {
                return mRechteVerwaltung;
            }
            set
            {
                mRechteVerwaltung = value;
            }
        }

        private bool mRechteAktiviert = false;
        [DefaultValue(false)]
        [Browsable(true)]
        [Description("Legt fest, ob die Rechte aktiviert sind.")]
        [Category("GalmeVio")]
        public bool RechteAktiviert
        {
            get
            {
                return mRechteAktiviert;
            }
            set
            {
                mRechteAktiviert = value;
            }
        }

        private string mToolTipTitle = "";
        private string mToolTipText = "";
        #endregion

        #region Konstruktoren
        public NcWebBrowser()
            : base()
        {
        }

        /// <summary>
        /// Registering with the container makes the container dispose this browser together with
        /// its other components.
        /// </summary>
        public NcWebBrowser(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);
        }
        #endregion

        #region Methoden
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Tooltip and rights check depend on runtime services, so a designer instance skips
            // them.
            if (this.DesignMode == false)
            {
                //----------------------------------------------
                //ToolTip initialisieren
                //----------------------------------------------
                mToolTip.ToolTipTitle = mToolTipTitle;
                mToolTip.SetToolTip(this, mToolTipText);

                //----------------------------------------------
                //Rechteverwaltung abprüfen
                //----------------------------------------------
                if (mRechteAktiviert == true)
                {
                    NeRechteStatusEnum status = NeRechteStatusEnum.aktiv;

                    // Check key is the form's full type name, "->" and the control name, the same
                    // format as the other controls here.
                    string sAktuellesFormular = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());

                    status = (NeRechteStatusEnum)GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, sAktuellesFormular);

                    // aktiv forces the browser visible, disabled turns it off without touching
                    // visibility, and inaktiv hides it. Any other result leaves it as designed.
                    if (status == NeRechteStatusEnum.aktiv)
                    {
                        this.Visible = true;
                    }

                    if (status == NeRechteStatusEnum.disabled)
                    {
                        this.Enabled = false;
                    }

                    if (status == NeRechteStatusEnum.inaktiv)
                    {
                        this.Visible = false;
                    }
                }
            }
        }
        #endregion
        #region Hilfsroutinen und Enumerationen
        /// <summary>
        /// States compared against the result of the rights check.
        /// </summary>
        private enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30,
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
