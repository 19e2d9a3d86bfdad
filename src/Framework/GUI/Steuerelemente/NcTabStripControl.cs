/*
 * Tab control made of a custom tab strip and a content panel that shows the control of one tab at
 * a time. Each NcTab ties a name and caption to a strip button and a content control, and tabs are
 * looked up by Name throughout. Every selection, whether by click, by TabHinzufuegen or by
 * SelectTab, goes through TabStripButton_Click. It finds the tab for the strip's selected button,
 * notifies the outgoing controls and swaps the panel contents. The strip's placement follows
 * PlatzierungReiter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Common.Framework.GUI;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    public class NcTab
    {
        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Visibility is stored on the strip button, so this property only works after
        /// TabHinzufuegen has assigned TabStripButton.
        /// </summary>
        public bool Visible
        {
            set { this.TabStripButton.Visible = value; }
            get { return this.TabStripButton.Visible; }
        }
        public Control Control { get; set; }
        internal NcTabStripButton TabStripButton { get; set; }
    }

    public class NcTabStripControl : UserControl
    {
        #region "Designerteil"
        private System.ComponentModel.IContainer components;
        private NcTabStrip tsTabStrip;
        private NcPanel pnlTab;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tsTabStrip = new NcTabStrip();
            this.pnlTab = new NcPanel(this.components);
            this.SuspendLayout();
            // 
            // tsTabStrip
            // 
            this.tsTabStrip.BackColor = System.Drawing.Color.FromArgb(181, 207, 112);
            this.tsTabStrip.DrawBoarderIfNotSelected = true;
            this.tsTabStrip.FlipButtons = false;
            this.tsTabStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tsTabStrip.HotTextColor = System.Drawing.SystemColors.ControlText;
            this.tsTabStrip.HoverBackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.tsTabStrip.Location = new System.Drawing.Point(0, 0);
            this.tsTabStrip.Name = "tsTabStrip";
            this.tsTabStrip.RenderStyle = System.Windows.Forms.ToolStripRenderMode.Custom;
            this.tsTabStrip.SelectedBackgroundColor = System.Drawing.SystemColors.Control;
            this.tsTabStrip.SelectedFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.tsTabStrip.SelectedTab = null;
            this.tsTabStrip.SelectedTextColor = System.Drawing.Color.FromArgb(159, 40, 20);
            this.tsTabStrip.Size = new System.Drawing.Size(800, 25);
            this.tsTabStrip.TabIndex = 0;
            this.tsTabStrip.UnselectedBackgroundColor = System.Drawing.Color.FromArgb(218, 231, 184);
            this.tsTabStrip.UseVisualStyles = false;
            // 
            // pnlTab
            // 
            this.pnlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTab.EmbeddedHelpIDs = null;
            this.pnlTab.HelpID = null;
            this.pnlTab.Location = new System.Drawing.Point(0, 25);
            this.pnlTab.Name = "pnlTab";
            this.pnlTab.Size = new System.Drawing.Size(800, 474);
            this.pnlTab.TabIndex = 1;
            // 
            // NcTabStripControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlTab);
            this.Controls.Add(this.tsTabStrip);
            this.Name = "NcTabStripControl";
            this.Size = new System.Drawing.Size(800, 499);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Returns the live list, not a copy; tabs added to it directly get no strip button.
        /// </summary>
        public List<NcTab> Tabs
        {
            get
            {
                return this.mTabs;
            }
        }
        private List<NcTab> mTabs = new List<NcTab>();

        private GalmeVio.Framework.Einstellungen.NePlatzierungReiter mPlatzierungReiter = GalmeVio.Framework.Einstellungen.NePlatzierungReiter.Oben;
        public GalmeVio.Framework.Einstellungen.NePlatzierungReiter PlatzierungReiter
        {
            get
            {
                return mPlatzierungReiter;
            }
            set
            {
                // Re-docks the strip only when the placement actually changes.
                if (value != mPlatzierungReiter)
                {
                    mPlatzierungReiter = value;
                    // Ausrichtung der Tabs anpassen
                    TabAusrichtungAendern();
                }
            }

        }
        /// <summary>
        /// Name of the selected strip button, which TabHinzufuegen sets to the tab name; empty when
        /// nothing is selected.
        /// </summary>
        public string SelectedTab
        {
            get
            {
                if (tsTabStrip.SelectedTab == null)
                {
                    return string.Empty;
                }
                return tsTabStrip.SelectedTab.Name;
            }
        }
        public NcTabStripControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Also called directly with null arguments after SelectedTab is set in code, so it reads
        /// the selection from the strip rather than from sender.
        /// </summary>
        private void TabStripButton_Click(object sender, EventArgs e)
        {
            if (this.tsTabStrip.SelectedTab == null)
            {
                return;
            }
            NcTab tabToShow = mTabs.Where(t => t.TabStripButton == this.tsTabStrip.SelectedTab).FirstOrDefault();
            if (tabToShow == null)
            {
                return;
            }
            // informiere alle, dass nicht mehr angezeigt wird
            foreach (Control ctrl in this.pnlTab.Controls)
            {
                if (ctrl is NiBenachrichtigungsControl)
                {
                    (ctrl as NiBenachrichtigungsControl).BeforeControlVerlassen(false);
                }
            }
            // Clearing removes the previous content from the panel but does not dispose it, so the
            // NcTab still holds it and can show it again.
            this.pnlTab.Controls.Clear();
            // A tab without content leaves the panel empty.
            if (tabToShow.Control == null)
            {
                return;
            }
            // The new control is notified before it is added to the panel.
            if (tabToShow.Control is NiBenachrichtigungsControl)
            {
                (tabToShow.Control as NiBenachrichtigungsControl).OnControlAngezeigt();
            }
            this.pnlTab.Controls.Add(tabToShow.Control);
        }
        /// <summary>
        /// Fügt einen neuen Tab im Tabcontrol hinzu
        /// </summary>
        /// <param name="pName">Name des Tabs</param>
        /// <param name="pText">Text des Tabs (im Tabcontrol)</param>
        /// <param name="pControl">das Control, welches im Tab angezeigt werden soll</param>
        public void TabHinzufuegen(string pName, string pText, Control pControl)
        {
            // Uses the aktiv plausibility state.
            TabHinzufuegen(pName, pText, pControl, NePlausibel.aktiv);
        }
        /// <summary>
        /// Fügt einen neuen Tab im Tabcontrol hinzu
        /// </summary>
        /// <param name="pName">Name des Tabs</param>
        /// <param name="pText">Text des Tabs (im Tabcontrol)</param>
        /// <param name="pControl">das Control, welches im Tab angezeigt werden soll</param>
        public void TabHinzufuegen(string pName, string pText, Control pControl, NePlausibel pPlausibel)
        {
            // Names are unique: adding an existing name only replaces the stored Text and Control.
            // The button caption, plausibility state and the panel's current content stay as they
            // are until the tab is shown again.
            NcTab tab = mTabs.Where(t => t.Name == pName).FirstOrDefault();
            if (tab == null)
            {
                tab = new NcTab();
                tab.Name = pName;
                tab.Text = pText;
                tab.Control = pControl;
                tab.TabStripButton = new NcTabStripButton(pText);
                tab.TabStripButton.Name = pName;
                tab.TabStripButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
                tab.TabStripButton.TextAlign = ContentAlignment.MiddleLeft;
                tab.TabStripButton.Click += new EventHandler(TabStripButton_Click);
                // Plausibilität neu
                tab.TabStripButton.Plausibel = pPlausibel;
                this.tsTabStrip.Items.Add(tab.TabStripButton);
                mTabs.Add(tab);
                // A new tab is selected and shown at once, so after several adds the last one
                // added is displayed.
                this.tsTabStrip.SelectedTab = tab.TabStripButton;
                this.TabStripButton_Click(null, null);
            }
            else
            {
                tab.Text = pText;
                tab.Control = pControl;
            }

        }
        /// <summary>
        /// Entfernt einen eingefügten Tab (alle Tabs, die ein konfigurerbaren Namen haben,können hier entfernt werden)
        /// </summary>
        /// <param name="pName"></param>
        public void TabEntfernen(string pName)
        {
            NcTab entferntenTab = mTabs.Where(t => t.Name == pName).FirstOrDefault();
            if (entferntenTab != null)
            {
                // Unhooks the click handler so the removed button no longer drives selection. The
                // panel is not cleared here, so if this tab was displayed its control stays
                // visible.
                entferntenTab.TabStripButton.Click -= TabStripButton_Click;
                if (this.tsTabStrip.Items.Contains(entferntenTab.TabStripButton))
                {
                    this.tsTabStrip.Items.Remove(entferntenTab.TabStripButton);
                }
                mTabs.Remove(entferntenTab);
            }
        }
        /// <summary>
        /// Entfernt ALLE Tabs incl. Reiter im Tabcontrol und inhalte (feste und konfigurierbare Steuerelemente)
        /// </summary>
        public void AlleTabsEntfernen()
        {
            // Iterates over a copy because TabEntfernen removes from mTabs.
            foreach (NcTab tab in this.mTabs.ToArray().ToList())
            {
                this.TabEntfernen(tab.Name);
            }
            // Clears the content that TabEntfernen leaves on the panel.
            this.pnlTab.Controls.Clear();
        }
        /// <summary>
        /// gibt das Control zurück, welches einem Tabnamen im Tabcontrol zugeordnet ist
        /// </summary>
        /// <param name="pName">Name des Tabs zu dem das Control zugeordnet ist</param>
        /// <returns>das Control zum Tabnamen als Control</returns>
        public Control TabControlAbrufen(string pName)
        {
            NcTab tab = mTabs.Where(t => t.Name == pName).FirstOrDefault();
            if (tab != null)
            {
                return tab.Control;
            }
            return null;
        }

        public void SelectTab(string pName)
        {
            NcTab sTab = this.mTabs.Where(t => t.Name == pName).FirstOrDefault();
            // An unknown name falls back to the first tab; with no tabs nothing happens.
            if (sTab == null && this.mTabs.Count > 0)
            {
                sTab = this.mTabs[0];
            }
            if (sTab != null)
            {
                this.tsTabStrip.SelectedTab = sTab.TabStripButton;
                this.TabStripButton_Click(null, null);
            }
        }

        /// <summary>
        /// ändert die Ausrichtung in Abhängigkeit von <see cref="PlatzierungReiter"/>
        /// </summary>
        private void TabAusrichtungAendern()
        {
            // Only Oben and Rechts are handled, and FlipButtons is set to true for the right-hand
            // strip; other placements leave the strip as it was.
            switch (mPlatzierungReiter)
            {
                case GalmeVio.Framework.Einstellungen.NePlatzierungReiter.Oben:
                    this.tsTabStrip.Dock = DockStyle.Top;
                    this.tsTabStrip.FlipButtons = false;
                    break;
                case GalmeVio.Framework.Einstellungen.NePlatzierungReiter.Rechts:
                    this.tsTabStrip.Dock = DockStyle.Right;
                    this.tsTabStrip.FlipButtons = true;
                    break;
            }
        }
    }
}
