/*
 * Extends the Windows Forms split container with the shared tooltip, rights and F1 help setup,
 * which runs once in OnCreateControl, and with an optional one-time splitter placement by ratio.
 * The placement is driven by Resize events, which only the constructor taking a container
 * subscribes. On each resize until placement succeeds, the handler looks for an enclosing NcForm
 * and, if the ratio is enabled, sets SplitterDistance from the current Height. The notification
 * and leave-check members are fixed defaults and do not reach the controls inside the two panels.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;                       
using System.ComponentModel;
using System.ComponentModel.Design;
using GalmeVio.Common.Framework;
using GalmeVio.Framework.General;
using GalmeVio.Common.Framework.GUI;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcSplitContainer : System.Windows.Forms.SplitContainer, NiRechteVerwaltedControl, NiToolTipControl, NiControl, NiHelpControl, NiBenachrichtigungsControl
    {
        private bool mRechteAktiviert = false;
        /// <summary>
        /// Each split container has its own tooltip. Title and text are applied only in
        /// OnCreateControl, so later changes are not shown.
        /// </summary>
        protected System.Windows.Forms.ToolTip mToolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Defaults to ZweiDrittelEinDrittel, the first enum member, when never set.
        /// </summary>
        protected NeSplitterVerhaeltnis mSplitterVerhaeltnis;
        protected bool mSplitterVerhaeltnisVerwenden = false;
        /// <summary>
        /// Becomes true only after a ratio has been applied without an exception. Until then, every
        /// Resize tries again.
        /// </summary>
        private bool mInitialisiert = false;
        private string mRechteVerwaltung = string.Empty;
        private string mToolTipTitle = "";
        private string mToolTipText = "";
        /// <summary>
        /// Share of the height at which the splitter is placed: two thirds, three fifths or one
        /// half.
        /// </summary>
        public enum NeSplitterVerhaeltnis
        {
            ZweiDrittelEinDrittel, DreiFuenftelZweiFuenftel, HalbHalb
        }

        #region "Eigenschaften"

        [Browsable(true), Category("GalmeVio"), Description("Legt fest ob die Größenanpassung per Splitterverhältnis verwendet werden soll.")]
        public bool SplitterVerhaeltnisVerwenden
        {
            get { return mSplitterVerhaeltnisVerwenden; }
            set { mSplitterVerhaeltnisVerwenden = value; }
        }
        [Browsable(true), Category("GalmeVio"), Description("Legt fest in welchem Verhältnis der Splitter standardmäßig positioniert werden soll.")]
        public NeSplitterVerhaeltnis SplitterVerhaeltnis
        {
            get { return mSplitterVerhaeltnis; }
            set { mSplitterVerhaeltnis = value; }
        }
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
        public bool RechteAktiviert { get { return mRechteAktiviert; } set { mRechteAktiviert = value; } }
        [Browsable(true), Category("GalmeVio"), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID { get; set; }
        [Browsable(true), Category("GalmeVio"), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs { get; set; }
        #endregion

        public NcSplitContainer()
        {
        }

        /// <summary>
        /// Only this constructor subscribes the ratio handler, so a split container built with the
        /// parameterless constructor never has its splitter placed by ratio. Returning on
        /// DesignMode skips both adding to the container and subscribing.
        /// </summary>
        public NcSplitContainer(IContainer container)
        {
            if (this.DesignMode)
                return;

            container.Add(this);
            this.Resize += new EventHandler(this.SplitContainerHandleCreatedEventHandler);
        }

        /// <summary>
        /// Empty and not virtual, so a shown notice stops here and does not reach controls inside
        /// Panel1 or Panel2.
        /// </summary>
        public void OnControlAngezeigt()
        {
        }

        /// <summary>
        /// Always returns true and cannot be overridden.
        /// </summary>
        public bool BeforeControlVerlassen()
        {
            return true;
        }

        public bool BeforeControlVerlassen(bool pSpeichernAbfragen)
        {
            return true;
        }

        /// <summary>
        /// Runs on each Resize until mInitialisiert is set. After that, it returns at once.
        /// </summary>
        private void SplitContainerHandleCreatedEventHandler(object sender, EventArgs e)
        {
            if (mInitialisiert)
                return;

            // Walks up the parent chain to the first NcForm. If none is found yet, for example
            // while the container is not placed on such a form, it returns without marking itself
            // initialised, so a later resize tries again.
            Control xKnotenParent = this.Parent;
            NcForm xForm = null;
            while (xKnotenParent != null)
            {
                if (xKnotenParent is NcForm)
                {
                    xForm = xKnotenParent as NcForm;
                    break;
                }
                xKnotenParent = xKnotenParent.Parent;
            }
            if (xForm == null)
                return;

            // When the ratio is switched off, nothing is placed and mInitialisiert stays false, so
            // the parent walk repeats on every resize.
            if (mSplitterVerhaeltnisVerwenden)
            {
                // Setting SplitterDistance can throw when the value violates the panels' minimum
                // sizes. The exception is swallowed and mInitialisiert stays false, so the next
                // resize tries again.
                try
                {
                    switch (mSplitterVerhaeltnis)
                    {
                        case NeSplitterVerhaeltnis.ZweiDrittelEinDrittel:
                            // Integer division happens first. For example, Height 301 gives 301/3
                            // = 100, times 2 = 200. The other cases give 301/5*3 = 180 and 301/2 =
                            // 150.
                            this.SplitterDistance = (this.Height / 3) * 2;
                            break;
                        case NeSplitterVerhaeltnis.DreiFuenftelZweiFuenftel:
                            this.SplitterDistance = (this.Height / 5) * 3;
                            break;
                        case NeSplitterVerhaeltnis.HalbHalb:
                            this.SplitterDistance = (this.Height / 2);
                            break;
                    }
                    // Reached only if the assignment did not throw.
                    mInitialisiert = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Empty hook. Nothing in this class subscribes it to a key event.
        /// </summary>
        public virtual void KeyDownEvent(object sender, KeyEventArgs e)
        { }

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
                // control's Name. For example, 'Demo.Kunden->splHaupt'. FindForm must return a
                // form here.
                string xSteuerelement = string.Format("{0}->{1}", this.FindForm().GetType().FullName.ToString(), this.Name.ToString());
                // aktiv shows the container, disabled blocks input in it and both panels while
                // keeping it visible, and inaktiv hides it. aktiv does not re-enable, and any
                // other result changes nothing.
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
