/*
 * The main window: the main menu with the settings, the automation and the jobs at the top, the
 * centre area where a job's view or the settings pages show, below it the log view, and the status
 * display at the foot. On creation it registers itself in NcEnvironment as GUIForm, Design and
 * EinstellungenDesign, and its menu as HauptMenue. It follows the program settings: tab placement,
 * starting minimised, and minimising to the tray.
 */
using System;
using System.Windows.Forms;
using GalmeVio.Framework.Einstellungen;
using GalmeVio.Framework.Filter.Automatisierung;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.HauptMenue;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.GUI.Steuerelemente.LogTree;

namespace GalmeVio.Framework.GUI.Design
{
    public class NcHauptfenster : NcForm, NiDesign
    {
        private readonly NcDesignBereich mMitte = new NcDesignBereich();
        private readonly NcStatusAnzeige mStatusAnzeige = new NcStatusAnzeige();
        private readonly NcMenueleiste mMenueleiste = new NcMenueleiste { Dock = DockStyle.Top, LayoutStyle = ToolStripLayoutStyle.Flow };
        private readonly NotifyIcon mTrayIcon = new NotifyIcon();
        private readonly NcLogTree mLogTree = new NcLogTree { Dock = DockStyle.Bottom, Height = 150 };

        public NcHauptfenster()
        {
            Text = Application.ProductName;
            Size = new System.Drawing.Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(mMitte);
            Controls.Add(new Splitter { Dock = DockStyle.Bottom });
            Controls.Add(mLogTree);
            Controls.Add(mStatusAnzeige);
            Controls.Add(mMenueleiste);
            MainMenuStrip = mMenueleiste;
            KeyPreview = true;

            NcEnvironment.GUIForm = this;
            NcEnvironment.Design = this;
            NcEnvironment.EinstellungenDesign = this;
            NcEnvironment.HauptMenue = new NcHauptMenue(mMenueleiste);

            NcItem xEinstellungen = new NcItem("Einstellungen", "Einstellungen");
            xEinstellungen.Click += EinstellungenOnClick;
            mMenueleiste.AddItem(xEinstellungen);
            NcItem xAutomatisierung = new NcItem("Automatisierung", "Automatisierung");
            xAutomatisierung.Click += AutomatisierungOnClick;
            mMenueleiste.AddItem(xAutomatisierung);

            mTrayIcon.Icon = Icon;
            mTrayIcon.Text = Text;
            mTrayIcon.DoubleClick += (sender, e) => { Show(); WindowState = FormWindowState.Normal; mTrayIcon.Visible = false; };
            EinstellungenUebernehmen();
            if (NcEnvironment.ProgrammEinstellungen.MinimiertStarten)
                WindowState = FormWindowState.Minimized;
        }

        public NiDesignBereich Mitte
        {
            get { return mMitte; }
        }

        public NiStatusAnzeige StatusAnzeige
        {
            get { return mStatusAnzeige; }
        }

        /// <summary>
        /// Übernimmt die Programm-Einstellungen, die das Fenster betreffen.
        /// </summary>
        public void EinstellungenUebernehmen()
        {
            mMitte.PlatzierungReiter = NcEnvironment.ProgrammEinstellungen.PlatzierungReiter;
        }

        /// <summary>
        /// Zeigt die Einstellungsseiten in der Mitte, sobald die angezeigte Seite verlassen werden darf.
        /// </summary>
        private void EinstellungenOnClick(object sender, EventArgs e)
        {
            if (!mMitte.BeforeControlVerlassen())
                return;
            mMitte.ClearAllControls();
            NcProgrammEinstellungen.EinstellungenErzeugen();
            NcProgrammEinstellungen.EinstellungenLaden();
        }

        /// <summary>
        /// Zeigt die automatischen Vorgänge und ihre Zeitpläne in der Mitte.
        /// </summary>
        private void AutomatisierungOnClick(object sender, EventArgs e)
        {
            if (!mMitte.BeforeControlVerlassen())
                return;
            mMitte.ClearAllControls();
            mMitte.AddTab("Automatisierung", "Automatisierung").Control = NcAutomatisierungsModel.Handle.ViewErstellen();
        }

        /// <summary>
        /// Gibt Tasten an die angezeigte Einstellungsseite weiter (Alt+S exportiert ihre Hilfeseite).
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            NcFilterItemEinstellung xSeite = mMitte.TabControlAbrufen(mMitte.SelectedTab) as NcFilterItemEinstellung;
            if (xSeite != null)
                xSeite.KeyDownEvent(this, e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            e.Cancel = !mMitte.BeforeControlVerlassen();
            base.OnFormClosing(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (WindowState == FormWindowState.Minimized && NcEnvironment.ProgrammEinstellungen.MinimierungsArt == NeProgrammMinimierungsArten.Tray)
            {
                mTrayIcon.Visible = true;
                Hide();
            }
        }
    }
}
