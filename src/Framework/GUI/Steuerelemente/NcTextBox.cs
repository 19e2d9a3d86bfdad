/*
 * A text box that, once created outside the designer, shows its own tooltip, can be shown,
 * disabled or hidden by the central rights check, and sends help requests to the central help
 * handler. All settings are plain properties. OnCreateControl reads them only once, so later
 * changes do not reach the tooltip or the rights check. The Selbsthaltend flag, HelpID and
 * EmbeddedHelpIDs are only stored here and are not read in this class.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcTextBox : TextBox, NiRechteVerwaltedControl, NiToolTipControl, NiSelbsthaltendControl, NiControl, NiHelpControl
    {
        private bool mSelbsthaltend = false;

        # region Eigenschaften
        /// <summary>
        /// Each instance owns a separate ToolTip component, filled once in OnCreateControl with the
        /// title and text below.
        /// </summary>
        protected ToolTip mToolTip = new ToolTip();

        [DefaultValue("")]
        [Browsable(true)]
        [Description("Legt den Titel für den ToolTip fest.")]
        [Category("GalmeVio")]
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
        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt fest, ob die Rechte aktiviert sind.")]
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

        private string mToolTipTitle = string.Empty;
        private string mToolTipText = string.Empty;

        [DefaultValue(false)]
        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt fest, ob ein Steuerelement 'Selbsthaltend' ist oder nicht.")]
        public bool Selbsthaltend
        {
            get
            {
                return mSelbsthaltend;
            }
            set
            {
                mSelbsthaltend = value;
            }
        }

        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID
        {
            get;
            set;
        }

        [Category("GalmeVio")]
        [Browsable(true)]
        [Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs
        {
            get;
            set;
        }

        #endregion

        #region Konstruktur
        public NcTextBox()
            : base()
        {
        }

        /// <summary>
        /// Registering with the container makes the container dispose this box together with its
        /// other components.
        /// </summary>
        public NcTextBox(System.ComponentModel.IContainer container)
            : base()
        {
            container.Add(this);
        }
        #endregion

        #region Methoden
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Tooltip, rights check and help subscription depend on runtime services, so a
            // designer instance skips all of them.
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

                    // Check key is the form's full type name, "->" and the control name; e.g. a
                    // box txtName on form MyApp.CustomerForm gives "MyApp.CustomerForm->txtName".
                    string sAktuellesFormular = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());

                    status = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, sAktuellesFormular);

                    // Only three results change the control: aktiv forces it visible, disabled
                    // turns it off without touching visibility, and inaktiv hides it. Any other
                    // result leaves the designed state unchanged.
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
                // F1 on the box goes to the central help handler, which can read HelpID and
                // EmbeddedHelpIDs through NiHelpControl.
                this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
            }
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mToolTip.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Hilfsroutinen und Enumerationen
        /// <summary>
        /// States compared against the result of the rights check; the numbers are only the enum's
        /// underlying values.
        /// </summary>
        private enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30,
        }
        #endregion
    }
}
