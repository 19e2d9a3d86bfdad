/*
 * Tests the logger behind NcEnvironment.Log. START and FINALLY status reports for a process frame
 * a group in the main window's NcLogTree, and entries written in between land in that group.
 * Automated reports go to Automatisierung.log, which rolls over daily. Private logger fields are
 * read and set through reflection. The concurrency test runs two processes on worker threads, each
 * fed by a BlockingCollection. Each entry must then go to the group of the process whose thread
 * wrote it.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.Steuerelemente.LogTree;
using log4net;
using Xunit;

namespace GalmeVio.Tests
{
    public class LoggingTests
    {
        /// <summary>
        /// This article export process is shared by the tests. Its display name is what the group
        /// headers and the automation log show.
        /// </summary>
        private static readonly NcVorgang mVorgang = new NcVorgang("ArtikelExport", "Artikel exportieren", NeVorgangsArten.Artikel_Auslesen);

        /// <summary>
        /// Reports a status for mVorgang at time pZeit. START opens its log group and FINALLY
        /// closes it. With pAutomatisiert set, the report is also written to Automatisierung.log.
        /// </summary>
        private static void Melden(NeVorgangStatus pStatus, bool pAutomatisiert, DateTime pZeit)
        {
            NcEnvironment.Log.VorgangStatusMelden(new NcLoggingGruppe { Vorgang = mVorgang, Status = pStatus, Automatisiert = pAutomatisiert, TimeStamp = pZeit });
        }

        /// <summary>
        /// Reads the private ILog field named pFeld from the logger and returns its log4net logger
        /// name, so the tests can compare it with entry texts.
        /// </summary>
        private static string LoggerName(string pFeld)
        {
            return ((ILog)typeof(NcLogger).GetField(pFeld, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(NcEnvironment.Log)).Logger.Name;
        }

        /// <summary>
        /// Führt pSchritt auf dem Thread pThread aus, der die Schritte eines Vorgangs nacheinander abarbeitet.
        /// </summary>
        private static void AufThread(BlockingCollection<Action> pThread, Action pSchritt)
        {
            // The caller blocks until the worker has run the step. Steps on the two threads
            // therefore run strictly in the order written, while each one still runs on its own
            // thread.
            using (ManualResetEventSlim xFertig = new ManualResetEventSlim())
            {
                pThread.Add(() => { pSchritt(); xFertig.Set(); });
                xFertig.Wait();
            }
        }

        [Fact]
        public void LogAnsichtZeigtEintraegeUnterIhremVorgang()
        {
            using (NcHauptfenster fenster = new NcHauptfenster())
            {
                // The main window holds the log view as a direct child control.
                NcLogTree ansicht = fenster.Controls.OfType<NcLogTree>().Single();
                Melden(NeVorgangStatus.START, false, DateTime.Now);
                NcEnvironment.Log.Warn(false, "Im Vorgang {0}", 1);
                NcEnvironment.Log.Debug(false, "Nur zur Fehlersuche");
                Melden(NeVorgangStatus.FINALLY, false, DateTime.Now);
                NcEnvironment.Log.Info(false, "Danach");

                // Only the last two rows are checked, because rows written before this test may
                // still be in the view.
                ListViewItem[] zeilen = ansicht.Items.Cast<ListViewItem>().Skip(ansicht.Items.Count - 2).ToArray();
                // Column 2 holds the formatted message, so {0} with 1 gives Im Vorgang 1. The
                // Debug entry must not appear without the service right.
                Assert.Equal(new[] { "Im Vorgang 1", "Danach" }, zeilen.Select(z => z.SubItems[2].Text));
                // The entry written between START and FINALLY is grouped under the process name,
                // and the entry after FINALLY has no group.
                Assert.StartsWith("Artikel exportieren", zeilen[0].Group.Header);
                Assert.Null(zeilen[1].Group);

                // Mit dem Service-Recht zeigt die Ansicht DEBUG-Einträge, wie die Liste des Loggers sie behält.
                FieldInfo service = typeof(NcLogger).GetField("mServiceMode", BindingFlags.NonPublic | BindingFlags.Instance);
                service.SetValue(NcEnvironment.Log, NeRechteStatus.ERLAUBT);
                NcEnvironment.Log.Debug(false, "Mit Service-Recht");
                // The field is reset to null right away, so later tests again run without the
                // service right.
                service.SetValue(NcEnvironment.Log, null);
                Assert.Equal("Mit Service-Recht", ansicht.Items[ansicht.Items.Count - 1].SubItems[2].Text);
            }
        }

        [Fact]
        public void ZweiVorgaengeZugleichSchreibenInIhreEigeneGruppe()
        {
            using (NcHauptfenster fenster = new NcHauptfenster())
            {
                NcLogTree ansicht = fenster.Controls.OfType<NcLogTree>().Single();
                // Each collection is the step queue of one worker thread. Background threads
                // cannot keep the test process alive.
                var artikel = new BlockingCollection<Action>();
                var kunden = new BlockingCollection<Action>();
                foreach (var vorgang in new[] { artikel, kunden })
                    new Thread(() => { foreach (Action schritt in vorgang.GetConsumingEnumerable()) schritt(); }) { IsBackground = true }.Start();
                NcVorgang kundenVorgang = new NcVorgang("KundenExport", "Kunden exportieren", NeVorgangsArten.Kunde_Export);

                AufThread(artikel, () => Melden(NeVorgangStatus.START, false, DateTime.Now));
                AufThread(kunden, () => NcEnvironment.Log.VorgangStatusMelden(new NcLoggingGruppe { Vorgang = kundenVorgang, Status = NeVorgangStatus.START, TimeStamp = DateTime.Now }));
                AufThread(artikel, () => NcEnvironment.Log.Info(false, "Artikel übertragen"));
                AufThread(kunden, () => NcEnvironment.Log.Info(false, "Kunden übertragen"));
                AufThread(kunden, () => NcEnvironment.Log.VorgangStatusMelden(new NcLoggingGruppe { Vorgang = kundenVorgang, Status = NeVorgangStatus.FINALLY, TimeStamp = DateTime.Now }));
                AufThread(artikel, () => NcEnvironment.Log.Info(false, "Artikel fertig"));
                // Completing the queues ends the workers' loops. DoEvents then runs pending window
                // messages, such as view updates from those threads, before the rows are read.
                artikel.CompleteAdding();
                kunden.CompleteAdding();
                Application.DoEvents();

                ListViewItem[] zeilen = ansicht.Items.Cast<ListViewItem>().Skip(ansicht.Items.Count - 3).ToArray();
                Assert.Equal(new[] { "Artikel übertragen", "Kunden übertragen", "Artikel fertig" }, zeilen.Select(z => z.SubItems[2].Text));
                // Each header is cut at " (" so only the process name is compared. Kunden
                // übertragen was written while both groups were open and must still land under the
                // customer process.
                Assert.Equal(new[] { "Artikel exportieren", "Kunden exportieren", "Artikel exportieren" }, zeilen.Select(z => z.Group.Header.Substring(0, z.Group.Header.IndexOf(" ("))));
            }
        }

        [Fact]
        public void LoggerWaehltLoggerNachAutomatisierungUndWirftFormatfehler()
        {
            // Automated and manual calls use different log4net loggers, and each entry's text
            // contains the name of the logger that was used.
            NcEnvironment.Log.Warn(true, "Automatisch");
            Assert.Contains(LoggerName("mLoggerAutomatisiert"), NcEnvironment.Log.LoggingEintraege.Last().Text);
            NcEnvironment.Log.Warn(false, "Von Hand");
            Assert.Contains(LoggerName("mLogger"), NcEnvironment.Log.LoggingEintraege.Last().Text);
            Assert.NotEqual(LoggerName("mLogger"), LoggerName("mLoggerAutomatisiert"));
            // Without the service right a Debug entry is not kept in the list, so the last entry
            // is still Von Hand.
            NcEnvironment.Log.Debug(false, "Ohne Service-Recht nicht in der Liste");
            Assert.Equal("Von Hand", NcEnvironment.Log.LoggingEintraege.Last().Nachricht);
            // The format string refers to index 1 but only one argument is given, so formatting
            // fails and the FormatException reaches the caller.
            Assert.Throws<FormatException>(() => NcEnvironment.Log.Error(new Exception("x"), false, "Wert {1}", 5));
        }

        [Fact]
        public void AutomatisierungsLogWirdTaeglichArchiviertUndNachSiebenTagenGeloescht()
        {
            string ordner = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "log");
            string datei = Path.Combine(ordner, "Automatisierung.log");
            // Der Logger legt beim Erzeugen den Ordner neben dem Programm an.
            Assert.NotNull(NcEnvironment.Log);
            Assert.True(Directory.Exists(ordner));
            // Logs from earlier runs are removed so the archive and deletion checks see only the
            // files made here.
            foreach (string alt in Directory.GetFiles(ordner, "Automatisierung.log*"))
                File.Delete(alt);
            File.WriteAllText(datei, "gestern\n");
            // Dating the current log to yesterday makes the next automated write roll it over into
            // an archive named with yesterday's date.
            File.SetLastWriteTime(datei, DateTime.Now.AddDays(-1));
            File.WriteAllText(datei + ".alt", "");
            // The .alt file is dated midnight eight days ago, beyond the seven-day limit, so the
            // rollover must delete it.
            File.SetLastWriteTime(datei + ".alt", DateTime.Now.Date.AddDays(-8));

            // Fixed report times make the written lines exact. Each line is a tab-separated
            // timestamp, process name and start or end text.
            Melden(NeVorgangStatus.START, true, new DateTime(2026, 12, 24, 8, 0, 0));
            Melden(NeVorgangStatus.FINALLY, true, new DateTime(2026, 12, 24, 8, 5, 0));

            Assert.False(File.Exists(datei + ".alt"));
            // The archive name is the log name plus yesterday's date in yyyy-MM-dd form, and the
            // archive holds the old content unchanged.
            Assert.Equal("gestern\n", File.ReadAllText(datei + "." + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")));
            Assert.Equal(new[] { "2026-12-24 08:00:00\tArtikel exportieren\tAutomatisierung gestartet", "2026-12-24 08:05:00\tArtikel exportieren\tAutomatisierung beendet" }, File.ReadAllLines(datei));
        }
    }
}
