/*
 * A checkbox drawn as a fixed 20x20 icon button that shows help text in a tooltip. Hovering or
 * clicking toggles it. When it is unchecked, OnClick highlights it and shows the text from
 * HilfeTextErmitteln for a time based on its word count; when it is checked, OnClick unchecks it,
 * hides the tooltip and restores the parent's colors. At creation, outside the designer, the
 * button hides itself if it has no embedded help IDs or no help text. NcHilfeExport uses Nummer,
 * ScreenLocation, NummerierungSetzen and NummerierungEntfernen to swap in numbered icons for
 * screenshots and to restore the plain icon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.General;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.GUI.Steuerelemente;
using System.ComponentModel;

namespace WindowsFormsApplication20
{
    public class NcHelpButton : CheckBox, NiHelpControl{
        /// <summary>
        /// Position in the page's reading order, set by NummerierungSetzen. It stays 0 until then
        /// and keeps its value after NummerierungEntfernen.
        /// </summary>
        private int mNummer;
        private Point mScreenLocation;
        /// <summary>
        /// One tooltip per button, reused for every display. OnClick applies its settings each time
        /// the help opens.
        /// </summary>
        private ToolTip mToolTip = new ToolTip();
        #region Eigenschaften
        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID
        {
            set;
            get;
        }
        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs
        {
            set;
            get;
        }

        [DefaultValue("leer")]
        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt die OnlineHelpID fest unter der die Hilfe gesucht wird.")]

        public string OnlineHelpID
        {
            set;
            get;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        [Category("GalmeVio")]
        [Description("Legt die neue OnlineHelp ID fest unter der die Hilfe gesucht wird.")]

        public string OnlineHelpIDXYZ
        {
            set;
            get;
        }

        public int Nummer
        {
            get { return mNummer; }
        }

        /// <summary>
        /// Converts Location from parent client coordinates to screen coordinates, so buttons in
        /// different containers can be ordered against each other. Without a parent it reports
        /// (0,0).
        /// </summary>
        public Point ScreenLocation
        {
            get
            {
                if (this.Parent != null)
                {
                    return this.Parent.PointToScreen(this.Location);
                }
                else
                {
                    return new Point(0, 0);
                }
            }
        }
        #endregion

        #region Konstruktor

        public NcHelpButton()
        {
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Closes open help when a subscribed control is clicked. OnClick(null) takes the checked
        /// branch, which returns before the argument is ever used.
        /// </summary>
        private void ParentOnClickEventHandler(object sender , EventArgs e)
        {
            if( Checked)
            {
                this.OnClick(null);
            }
        }
        #endregion
        #region Methoden

        /// <summary>
        /// Subscribes ParentOnClickEventHandler to pParentControl and every control below it. It
        /// stops at this button, so the button's own clicks are not routed through the handler.
        /// </summary>
        private void RekursivControlsOnClickAnmelden(Control pParentControl)
        {
            if (pParentControl == null || pParentControl == this )
            {
                return;
            }

            pParentControl.Click += new EventHandler(ParentOnClickEventHandler);
            if ( pParentControl.Controls != null && pParentControl.Controls.Count > 0)
            {
                foreach (Control control in pParentControl.Controls)
                {
                    RekursivControlsOnClickAnmelden(control);
                }
            }
        }

        /// <summary>
        /// Entering with the mouse runs the click logic, so hovering alone opens the help.
        /// </summary>
        protected override void OnMouseEnter(EventArgs eventargs) {
            this.OnClick(eventargs);
            base.OnMouseEnter(eventargs);
        }

        protected override void OnMouseLeave(EventArgs eventargs) {
            // Acts only when the help is open, so leaving after a click has already closed it does
            // not reopen it.
            if (Checked) { this.OnClick(eventargs); }
            base.OnMouseLeave(eventargs);
        }

        protected override void OnClick(EventArgs e) {
            // Open state: uncheck, hide the tooltip, give the button the parent's background so
            // the highlight disappears, and move focus to the parent. Returning here skips
            // base.OnClick, so Checked is not toggled back.
            if (Checked) {
                Checked = false;
                mToolTip.Hide(this);
                this.BackColor = this.Parent.BackColor;
                this.FlatAppearance.MouseOverBackColor = this.Parent.BackColor;
                this.FlatAppearance.MouseDownBackColor = this.Parent.BackColor;

                if (this.Parent != null) { this.Parent.Focus(); }
                return;
            }


            // Closed state: highlights the button with the same fixed color that OnCreateControl
            // sets for hover and press.
            this.BackColor = Color.FromArgb(181, 207, 112);
            this.FlatAppearance.MouseOverBackColor = Color.FromArgb(181, 207, 112);
            this.FlatAppearance.MouseDownBackColor = Color.FromArgb(181, 207, 112);

            // Animation, fading and delays are switched off so the tooltip appears at once.
            this.mToolTip.UseAnimation = false;
            this.mToolTip.UseFading = false;
            this.mToolTip.AutomaticDelay = 0;
            this.mToolTip.AutoPopDelay = 0;
            this.mToolTip.IsBalloon = false;
            this.mToolTip.BackColor = Color.AliceBlue;
            this.mToolTip.ToolTipTitle = "Hilfe";

            string mHilfeText = HilfeTextErmitteln();
            // Display time is a third of a second per space-separated word. For example, 30 words
            // give 10 * 1000 = 10000 ms, while an empty text still counts as one word and gives
            // about 333 ms. Words joined only by line breaks count as one.
            int mAnzahlWoerter = mHilfeText.Split(' ').Length;
            int mAnzeigeDauer = Convert.ToInt32(((mAnzahlWoerter / 3.0) * 1000.0));

            // The offset (Width, Height) places the tooltip at the button's lower right corner.
            this.mToolTip.Show(mHilfeText, this, this.Width, this.Height, mAnzeigeDauer);
            // CheckBox.OnClick toggles Checked when AutoCheck is on, which is the default. The
            // button is then in the open state, so the next click or mouse leave takes the branch
            // above.
            base.OnClick(e);
        }

        protected override void OnCreateControl() {
            base.OnCreateControl();

            // Forces the look after creation, overriding designer settings: no text, button
            // appearance, flat style without a border and a centered help icon.
            this.Text = string.Empty;
            this.Appearance = Appearance.Button;
            this.BackgroundImage = GalmeVio.Framework.Properties.Resources.HilfeButton_16x16;
            this.BackgroundImageLayout = ImageLayout.Center;
            this.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            this.FlatAppearance.MouseOverBackColor = Color.FromArgb(181, 207, 112);
            this.FlatAppearance.MouseDownBackColor = Color.FromArgb(181, 207, 112);


            // At run time, a button with no embedded help IDs or an empty help text is hidden. In
            // the designer it stays visible so it can still be placed.
            if (!this.DesignMode)
            {
                if ((this.EmbeddedHelpIDs == null || this.EmbeddedHelpIDs.Length <= 0 || string.IsNullOrEmpty(HilfeTextErmitteln())))
                {
                    this.Visible = false;
                }

            }
            if (this.Parent == null) { return; }

            Control parent = this.Parent;
            while (parent != null)
            {
                if( parent is UserControl || parent is Form )
                {
                    break;
                }
                parent = parent.Parent;
            }
        }

        /// <summary>
        /// Fetches the text for EmbeddedHelpIDs from NcEnvironment.Hilfe in the Hintergrund format
        /// and passes it through NcTextHelper.WordWrap with 60. It is called on creation, on every
        /// opening click, on reset and on export, so the text is fetched anew each time.
        /// </summary>
        internal string HilfeTextErmitteln()
        {
            string mHelpText = string.Empty;
            mHelpText = NcEnvironment.Hilfe.EmbeddedHilfeAbrufen(EmbeddedHelpIDs, NeEmbeddedHilfeAusgabeFormate.Hintergrund);

            mHelpText = NcTextHelper.WordWrap(mHelpText, 60);
            return mHelpText;
        }

        protected override void OnResize(EventArgs e){
            // Every resize snaps the size back to 20 by 20. Setting an unchanged size raises no
            // new Resize, so this does not loop.
            this.Size = new Size(20, 20);
            base.OnResize(e);
        }

        /// <summary>
        /// Stores the number and, for 1 to 20, swaps in the numbered icon and shows the button even
        /// if OnCreateControl hid it. For any other number the background image stays cleared and
        /// visibility is left unchanged.
        /// </summary>
        public void NummerierungSetzen(int pNummer)
        {
            mNummer = pNummer;
            this.BackgroundImage = null;
            Image mHilfeSymbol = null;
            // Case labels with leading zeros are ordinary decimal in C#, so 010 is ten.
            switch(pNummer)
            {
                case 001: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe1_16x16;                break;
                case 002: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe2_16x16;                break;
                case 003: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe3_16x16;                break;
                case 004: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe4_16x16;                break;
                case 005: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe5_16x16;                break;
                case 006: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe6_16x16;                break;
                case 007: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe7_16x16;                break;
                case 008: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe8_16x16;                break;
                case 009: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe9_16x16;                break;
                case 010: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe10_16x16;                break;
                case 011: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe11_16x16;                break;
                case 012: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe12_16x16;                break;
                case 013: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe13_16x16;                break;
                case 014: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe14_16x16;                break;
                case 015: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe15_16x16;                break;
                case 016: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe16_16x16;                break;
                case 017: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe17_16x16;                break;
                case 018: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe18_16x16;                break;
                case 019: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe19_16x16;                break;
                case 020: mHilfeSymbol = GalmeVio.Framework.Properties.Resources.Hilfe20_16x16;                break;
            }
            if ( mHilfeSymbol == null ) { return; }
            this.BackgroundImage = mHilfeSymbol;
            this.Visible = true;
        }

        /// <summary>
        /// Restores the plain icon and reapplies the hide rule from OnCreateControl, so buttons
        /// shown only for numbering are hidden again.
        /// </summary>
        public void NummerierungEntfernen()
        {
            this.BackgroundImage = GalmeVio.Framework.Properties.Resources.HilfeButton_16x16;

            if (!this.DesignMode)
            {
                if ((this.EmbeddedHelpIDs == null || this.EmbeddedHelpIDs.Length <= 0 || string.IsNullOrEmpty(HilfeTextErmitteln())))
                {
                    this.Visible = false;
                }

            }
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
