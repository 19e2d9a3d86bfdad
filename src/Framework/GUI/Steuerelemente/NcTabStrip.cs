/*
 * Draws a ToolStrip as a row of tabs. The strip holds the selected NcTabStripButton, and its
 * private renderer reads the strip's colour, font and border properties each time it paints a
 * button's background and text. Changing SelectedTab repaints the strip. A tab whose check failed
 * gets red text, which overrides the selected and hover colours.
 */
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Reiterleiste aus <see cref="NcTabStripButton"/>: der gewählte Reiter wird mit eigenen Farben
    /// und eigener Schrift gezeichnet, fehlerhafte Reiter mit roter Schrift.
    /// </summary>
    public class NcTabStrip : ToolStrip
    {
        /// <summary>
        /// The tab drawn as selected. The renderer compares items to it by reference, and null
        /// means no tab is drawn as selected.
        /// </summary>
        private NcTabStripButton mSelectedTab;
        private bool mFlipButtons;

        /// <summary>
        /// When false, only the selected tab gets an outline.
        /// </summary>
        public bool DrawBoarderIfNotSelected { get; set; }
        public Color HotTextColor { get; set; }
        public Color HoverBackgroundColor { get; set; }
        public Color SelectedBackgroundColor { get; set; }
        /// <summary>
        /// When null, the selected tab keeps the item's own font.
        /// </summary>
        public Font SelectedFont { get; set; }
        public Color SelectedTextColor { get; set; }
        public Color UnselectedBackgroundColor { get; set; }
        public bool UseVisualStyles { get; set; }
        public ToolStripRenderMode RenderStyle { get; set; }

        /// <summary>
        /// Stellt die Reiter untereinander statt nebeneinander.
        /// </summary>
        public bool FlipButtons
        {
            get { return mFlipButtons; }
            set
            {
                mFlipButtons = value;
                // True stacks the tabs vertically; false lays them out side by side, both with
                // overflow.
                this.LayoutStyle = value ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            }
        }

        public NcTabStripButton SelectedTab
        {
            get { return mSelectedTab; }
            set
            {
                mSelectedTab = value;
                // Colours are chosen at paint time, so the whole strip is invalidated to redraw
                // both the old and the new selected tab.
                this.Invalidate();
            }
        }

        public NcTabStrip()
        {
            this.GripStyle = ToolStripGripStyle.Hidden;
            // The renderer gets the strip itself so it always reads the current colour properties
            // rather than copies.
            this.Renderer = new NcTabStripRenderer(this);
        }

        private class NcTabStripRenderer : ToolStripProfessionalRenderer
        {
            private readonly NcTabStrip mStrip;

            public NcTabStripRenderer(NcTabStrip pStrip)
            {
                mStrip = pStrip;
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                // The selected tab wins over the hover state: a selected tab under the mouse still
                // gets SelectedBackgroundColor.
                Color farbe = e.Item == mStrip.SelectedTab ? mStrip.SelectedBackgroundColor
                    : e.Item.Selected ? mStrip.HoverBackgroundColor : mStrip.UnselectedBackgroundColor;
                // Item graphics are relative to the item, so the fill starts at the origin.
                Rectangle rahmen = new Rectangle(Point.Empty, e.Item.Size);
                using (SolidBrush pinsel = new SolidBrush(farbe))
                {
                    e.Graphics.FillRectangle(pinsel, rahmen);
                }
                if (e.Item == mStrip.SelectedTab || mStrip.DrawBoarderIfNotSelected)
                {
                    // DrawRectangle draws one pixel beyond width and height, so a 100x24 item gets
                    // a 99x23 outline to stay inside the item.
                    rahmen.Width -= 1;
                    rahmen.Height -= 1;
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, rahmen);
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                NcTabStripButton reiter = e.Item as NcTabStripButton;
                // A failed check is tested first, so red text shows even on the selected or
                // hovered tab.
                if (reiter != null && reiter.Plausibel == NePlausibel.PruefungFehlgeschlagen)
                {
                    e.TextColor = Color.Red;
                }
                else if (e.Item == mStrip.SelectedTab)
                {
                    e.TextColor = mStrip.SelectedTextColor;
                    e.TextFont = mStrip.SelectedFont ?? e.TextFont;
                }
                else if (e.Item.Selected)
                {
                    e.TextColor = mStrip.HotTextColor;
                }
                // The base renderer draws the text with whatever colour and font were set above.
                base.OnRenderItemText(e);
            }
        }
    }
}
