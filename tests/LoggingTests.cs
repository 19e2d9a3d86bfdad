using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.Steuerelemente.LogTree;
using Xunit;

namespace GalmeVio.Tests
{
    public class LoggingTests
    {
        private static readonly NcVorgang mVorgang = new NcVorgang("ArtikelExport", "Artikel exportieren", NeVorgangsArten.Artikel_Auslesen);

        private static void Melden(NeVorgangStatus pStatus, bool pAutomatisiert, DateTime pZeit)
        {
            NcEnvironment.Log.VorgangStatusMelden(new NcLoggingGruppe { Vorgang = mVorgang, Status = pStatus, Automatisiert = pAutomatisiert, TimeStamp = pZeit });
        }

        [Fact]
        public void LogAnsichtZeigtEintraegeUnterIhremVorgang()
        {
            using (NcHauptfenster fenster = new NcHauptfenster())
            {
                NcLogTree ansicht = fenster.Controls.OfType<NcLogTree>().Single();
                Melden(NeVorgangStatus.START, false, DateTime.Now);
                NcEnvironment.Log.Warn(false, "Im Vorgang {0}", 1);
                NcEnvironment.Log.Debug(false, "Nur zur Fehlersuche");
                Melden(NeVorgangStatus.FINALLY, false, DateTime.Now);
                NcEnvironment.Log.Info(false, "Danach");

                ListViewItem[] zeilen = ansicht.Items.Cast<ListViewItem>().Skip(ansicht.Items.Count - 2).ToArray();
                Assert.Equal(new[] { "Im Vorgang 1", "Danach" }, zeilen.Select(z => z.SubItems[2].Text));
                Assert.StartsWith("Artikel exportieren", zeilen[0].Group.Header);
                Assert.Null(zeilen[1].Group);
            }
        }

        [Fact]
        public void LoggerWaehltLoggerNachAutomatisierungUndWirftFormatfehler()
        {
            NcEnvironment.Log.Warn(true, "Automatisch");
            Assert.Contains("OscWareAutomatisierungsLog", NcEnvironment.Log.LoggingEintraege.Last().Text);
            NcEnvironment.Log.Warn(false, "Von Hand");
            Assert.Contains("OscWareHauptLog", NcEnvironment.Log.LoggingEintraege.Last().Text);
            NcEnvironment.Log.Debug(false, "Ohne Service-Recht nicht in der Liste");
            Assert.Equal("Von Hand", NcEnvironment.Log.LoggingEintraege.Last().Nachricht);
            Assert.Throws<FormatException>(() => NcEnvironment.Log.Error(new Exception("x"), false, "Wert {1}", 5));
        }

        [Fact]
        public void AutomatisierungsLogWirdTaeglichArchiviertUndNachSiebenTagenGeloescht()
        {
            string ordner = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "log");
            string datei = Path.Combine(ordner, "Automatisierung.log");
            Directory.CreateDirectory(ordner);
            foreach (string alt in Directory.GetFiles(ordner, "Automatisierung.log*"))
                File.Delete(alt);
            File.WriteAllText(datei, "gestern\n");
            File.SetLastWriteTime(datei, DateTime.Now.AddDays(-1));
            File.WriteAllText(datei + ".alt", "");
            File.SetLastWriteTime(datei + ".alt", DateTime.Now.Date.AddDays(-8));

            Melden(NeVorgangStatus.START, true, new DateTime(2026, 12, 24, 8, 0, 0));
            Melden(NeVorgangStatus.FINALLY, true, new DateTime(2026, 12, 24, 8, 5, 0));

            Assert.False(File.Exists(datei + ".alt"));
            Assert.Equal("gestern\n", File.ReadAllText(datei + "." + DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd")));
            Assert.Equal(new[] { "2026-12-24 08:00:00\tArtikel exportieren\tAutomatisierung gestartet", "2026-12-24 08:05:00\tArtikel exportieren\tAutomatisierung beendet" }, File.ReadAllLines(datei));
        }
    }
}
