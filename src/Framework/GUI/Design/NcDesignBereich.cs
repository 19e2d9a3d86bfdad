/*
 * Fills the window centre with one tab strip and serves it both as the tab list and as the
 * property list of a design area, so job views and settings pages take the same path. AddTab and
 * AddProperty first register an empty tab under its id and hand back a small handle. Setting the
 * handle's Control puts that control into the tab, docks it to fill and selects the tab. Leaving
 * is decided by the page of the selected tab, if it implements NiBenachrichtigungsControl.
 */
using System.Windows.Forms;
using GalmeVio.Common.Framework.GUI;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.GUI.Design
{
    /// <summary>
    /// Mittelbereich eines Fensters: jede Ansicht oder Einstellungsseite steht in einem Reiter.
    /// </summary>
    public class NcDesignBereich : NcTabStripControl, NiDesignBereich, NiTabs, NiProperties, NiDesignControl, NiBenachrichtigungsControl
    {
        public NcDesignBereich()
        {
            Dock = DockStyle.Fill;
        }

        NiTabs NiDesignBereich.Tabs
        {
            get { return this; }
        }

        NiProperties NiDesignBereich.Properties
        {
            get { return this; }
        }

        public void ClearAllControls()
        {
            AlleTabsEntfernen();
        }

        public bool ContainsTab(string pId)
        {
            // Matches on the tab's Name only, not on its shown text.
            return Tabs.Exists(t => t.Name == pId);
        }

        public NiTab AddTab(string pId, string pText)
        {
            TabHinzufuegen(pId, pText, null);
            // The handle keeps only id and text; the control itself lives in the tab strip.
            return new NcDesignTab(this, pId, pText);
        }

        public NiProperty AddProperty(string pName, string pText)
        {
            // The cast always holds because AddTab returns an NcDesignTab, which implements
            // NiProperty as well.
            return (NiProperty)AddTab(pName, pText);
        }

        /// <summary>
        /// Zeigt den gewählten Reiter neu, so dass seine Seite OnControlAngezeigt erhält.
        /// </summary>
        public void OnControlAngezeigt()
        {
            SelectTab(SelectedTab);
        }

        /// <summary>
        /// Fragt die angezeigte Seite, ob sie verlassen werden darf (und ob ihre Änderungen gespeichert werden sollen).
        /// </summary>
        public bool BeforeControlVerlassen()
        {
            return BeforeControlVerlassen(true);
        }

        public bool BeforeControlVerlassen(bool pSpeichernAbfragen)
        {
            NiBenachrichtigungsControl xSeite = TabControlAbrufen(SelectedTab) as NiBenachrichtigungsControl;
            // With no page in the selected tab, or a page without NiBenachrichtigungsControl,
            // leaving is allowed.
            return xSeite == null || xSeite.BeforeControlVerlassen(pSpeichernAbfragen);
        }

        private class NcDesignTab : NiTab, NiProperty
        {
            private readonly NcDesignBereich mBereich;
            private readonly string mId;
            private readonly string mText;

            public NcDesignTab(NcDesignBereich pBereich, string pId, string pText)
            {
                mBereich = pBereich;
                mId = pId;
                mText = pText;
            }

            public Control Control
            {
                // Looked up by id on each read, so it gives what the tab holds now rather than a
                // cached value.
                get { return mBereich.TabControlAbrufen(mId); }
                set
                {
                    // Value must not be null; it is sized to fill the tab before it is added.
                    value.Dock = DockStyle.Fill;
                    mBereich.TabHinzufuegen(mId, mText, value);
                    // Selecting right after adding makes the newly filled tab the visible one.
                    mBereich.SelectTab(mId);
                }
            }
        }
    }
}
