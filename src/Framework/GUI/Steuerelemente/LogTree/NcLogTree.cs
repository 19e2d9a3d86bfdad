/*
 * The log view of the main window: one row per log entry that the logger's list keeps (DEBUG only
 * with the Service right) with the columns time, level and message, grouped under the run of the
 * job that logged it: a job's START report opens its group, its FINALLY report closes it; a job
 * reports both and logs its entries on its own task thread, so the runs are kept per thread. It
 * shows the entries logged before it was created and then follows NcEnvironment.Log, whose events
 * come on any thread; rows are added on the control's own thread. A click on a column header
 * raises ColumnClicked and sorts the rows by that column, a second click on it reverses the order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.GUI.Steuerelemente.LogTree
{
    public class NcLogTree : ListView
    {
        private readonly List<NcLogTreeColumn> mSpalten = new List<NcLogTreeColumn>
        {
            new NcLogTreeColumn("Zeit", 130, e => e.TimeStamp.ToString("yyyy-MM-dd HH:mm:ss")),
            new NcLogTreeColumn("Level", 60, e => e.Level.ToString()),
            new NcLogTreeColumn("Meldung", 700, e => e.Nachricht),
        };
        private readonly Dictionary<int, ListViewGroup> mLaufendeVorgaenge = new Dictionary<int, ListViewGroup>();
        private int mSortierSpalte = -1;
        private bool mAbsteigend;

        public event EventHandler<NcTreeColumnEventArgs> ColumnClicked;

        public NcLogTree()
        {
            View = View.Details;
            FullRowSelect = true;
            foreach (NcLogTreeColumn xSpalte in mSpalten)
                Columns.Add(xSpalte.Titel, xSpalte.Breite);
            foreach (NiLoggingEintrag xEintrag in NcEnvironment.Log.LoggingEintraege.ToArray())
                NeuerEintrag(xEintrag);
            NcEnvironment.Log.NeuerLoggingEintragEvent += NeuerEintrag;
            NcEnvironment.Log.NeuerLoggingVorgangEvent += NeuerVorgang;
        }

        private void NeuerEintrag(NiLoggingEintrag pEintrag)
        {
            if (!NcEnvironment.Log.EintragAufnehmen(pEintrag))
                return;
            int xThread = Thread.CurrentThread.ManagedThreadId;
            Ausfuehren(() =>
            {
                ListViewGroup xGruppe;
                mLaufendeVorgaenge.TryGetValue(xThread, out xGruppe);
                ListViewItem xZeile = new ListViewItem(mSpalten.ConvertAll(s => s.Wert(pEintrag)).ToArray(), xGruppe);
                xZeile.ToolTipText = pEintrag.Text;
                Items.Add(xZeile);
            });
        }

        private void NeuerVorgang(NiLoggingGruppe pGruppe)
        {
            int xThread = Thread.CurrentThread.ManagedThreadId;
            Ausfuehren(() =>
            {
                if (pGruppe.Status == NeVorgangStatus.START)
                    mLaufendeVorgaenge[xThread] = Groups.Add(null, string.Format("{0} ({1:dd.MM.yyyy HH:mm:ss})", pGruppe.Vorgang.Bezeichnung, pGruppe.TimeStamp));
                else if (pGruppe.Status == NeVorgangStatus.FINALLY)
                    mLaufendeVorgaenge.Remove(xThread);
            });
        }

        private void Ausfuehren(Action pAktion)
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
                BeginInvoke(pAktion);
            else
                pAktion();
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            base.OnColumnClick(e);
            if (ColumnClicked != null)
                ColumnClicked(this, new NcTreeColumnEventArgs(mSpalten[e.Column]));
            mAbsteigend = e.Column == mSortierSpalte && !mAbsteigend;
            mSortierSpalte = e.Column;
            ListViewItemSorter = new NcZeilenVergleich(e.Column, mAbsteigend);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                NcEnvironment.Log.NeuerLoggingEintragEvent -= NeuerEintrag;
                NcEnvironment.Log.NeuerLoggingVorgangEvent -= NeuerVorgang;
            }
            base.Dispose(disposing);
        }

        private class NcZeilenVergleich : IComparer
        {
            private readonly int mSpalte;
            private readonly bool mAbsteigend;

            public NcZeilenVergleich(int pSpalte, bool pAbsteigend)
            {
                mSpalte = pSpalte;
                mAbsteigend = pAbsteigend;
            }

            public int Compare(object x, object y)
            {
                int xErgebnis = string.Compare(((ListViewItem)x).SubItems[mSpalte].Text, ((ListViewItem)y).SubItems[mSpalte].Text, StringComparison.CurrentCulture);
                return mAbsteigend ? -xErgebnis : xErgebnis;
            }
        }
    }
}
