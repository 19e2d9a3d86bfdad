/*
 * Windows Forms base control that, once its handle is created at runtime, applies the designer-set
 * tooltip, adjusts its own visibility or enabled state from a rights check, and routes F1 help to
 * the environment's help handler. The designer properties only store values, and OnCreateControl
 * reads them then, so they must be set before the control is created. In design mode none of this
 * runs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows;

using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcUserControl : UserControl, NiRechteVerwaltedControl,NiToolTipControl, NiControl, NiHelpControl
    {
        /// <summary>
        /// One ToolTip per control instance; it receives its title and text only in
        /// OnCreateControl.
        /// </summary>
        protected ToolTip mToolTip = new ToolTip();
        
        [DefaultValue("")]
        [Category("GalmeVio")]
        [Description("Legt den Titel für den ToolTip fest.")]
        [Browsable(true)]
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
        
        [DefaultValue("")]
        [Browsable(true)]
        [Description("Legt den Text für den ToolTip fest.")]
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

        private string mRechteVerwaltung = string.Empty;
        private string mToolTipTitle="";
        private string mToolTipText="";
        [Browsable(true)]
        [DefaultValue("")]
        [Description("Legt die Rechte für das Steuerelement fest.")]
        [Category("GalmeVio")]
        public string RechteVerwaltung
        {
            get { return mRechteVerwaltung; }
            set { mRechteVerwaltung = value; }
        }

        private bool mRechteAktiviert = false;
        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt fest, ob die Rechte aktiviert sind.")]
        [DefaultValue(false)]
        public bool RechteAktiviert
        {
            get { return mRechteAktiviert; }
            set { mRechteAktiviert = value; }
        }
        
        public NcUserControl() : base() { }
        /// <summary>
        /// Adding the control to the container ties its disposal to the container's.
        /// </summary>
        public NcUserControl(IContainer container) : base()
        {
            container.Add(this);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            // Returning here keeps the designer from running rights checks and help wiring, which
            // depend on NcEnvironment.
            if (this.DesignMode)
            {
                return;
            }

            //ToolTip eintragen
            mToolTip.ToolTipTitle = mToolTipTitle;
            mToolTip.SetToolTip(this, mToolTipText);

            // When rights are off, Visible and Enabled stay as designed.
            if (mRechteAktiviert)
            {
                NeRechteStatusEnum lRechteStatus = new NeRechteStatusEnum();

                // The key combines the hosting form's full type name and the control name, for
                // example "Ns.HauptForm->ucDatenbank", so the control must already sit on a form.
                string lFormName = String.Format("{0}->{1}",
                    this.FindForm().GetType().FullName.ToString(),
                    this.Name.ToString());

                lRechteStatus = (NeRechteStatusEnum)NcEnvironment.Rechteverwaltung.PruefeRecht(mRechteVerwaltung, lFormName);

                // aktiv forces Visible to true, disabled clears Enabled and leaves visibility
                // alone, and inaktiv hides the control; any other returned value leaves both
                // untouched.
                if (lRechteStatus == NeRechteStatusEnum.aktiv)
                {
                    this.Visible= true;
                }

                if (lRechteStatus == NeRechteStatusEnum.disabled)
                {
                    this.Enabled = false;
                }

                if (lRechteStatus == NeRechteStatusEnum.inaktiv)
                {
                    this.Visible = false;
                }
            }

            //Helpsystem
            this.HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
        }

        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public virtual string HelpID {get;set;}

        [Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        [Category("GalmeVio")]
        [Browsable(true)]
        public virtual string[] EmbeddedHelpIDs {get;set;}

        #region Enums
        /// <summary>
        /// The explicit values 10, 20 and 30 fix each state's number regardless of declaration
        /// order.
        /// </summary>
        private enum NeRechteStatusEnum
        {
            aktiv = 10,
            inaktiv = 20,
            disabled = 30
        }
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NcUserControl
            // 
            this.Name = "NcUserControl";
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                mToolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
