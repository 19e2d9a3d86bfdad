/*
 * Exercises scheduled automation in two parts. The first checks when a schedule counts as due. The
 * second follows a full automatic run, from switching a process on in the automation grid through
 * to the written target file and the log entry. The row type is reached by its name through
 * reflection, and Zeile creates such a row holding a process. Zeitplan wraps that row in a
 * schedule through a non-public constructor. The second method also reads the model's private row
 * list and calls ZeitplanSpeichern by reflection, and it needs the full-version scope and a main
 * window around it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Filter.Automatisierung;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class AutomatisierungTests
    {
        /// <summary>
        /// Flags for the non-public instance members reached by reflection below.
        /// </summary>
        private const BindingFlags Intern = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Die Zeile eines automatischen Vorgangs (eine interne Klasse) mit ihrem Vorgang.</summary>
        private static object Zeile(NiVorgang pVorgang)
        {
            // The type is looked up by full name in the assembly that defines NcZeitplan; a wrong
            // name makes GetType return null, and the next line then throws.
            Type xTyp = typeof(NcZeitplan).Assembly.GetType("GalmeVio.Framework.Filter.Automatisierung.NcToAutomatischerVorgang");
            // true allows a non-public parameterless constructor.
            object xZeile = Activator.CreateInstance(xTyp, true);
            xTyp.GetProperty("Vorgang").SetValue(xZeile, pVorgang, null);
            return xZeile;
        }

        private static NcZeitplan Zeitplan(object pZeile)
        {
            // Picks the non-public instance constructor that takes the row as its only argument.
            return (NcZeitplan)Activator.CreateInstance(typeof(NcZeitplan), Intern, null, new[] { pZeile }, null);
        }

        [Fact]
        public void ZeitplanIstNurZuSeinenZeitenFaellig()
        {
            NcZeitplan plan = Zeitplan(Zeile(new NcVorgang("ZeitplanTest", "Zeitplantest", GalmeVio.Common.Enumerations.NeVorgangsArten.Artikel_Auslesen)));
            // The interval is 15 minutes between 08:00 and 18:00; start and end carry the date
            // 2011 while the checks use 2026, so the due results below show that only the time of
            // day is compared.
            plan.Intervall = 15;
            plan.StartZeitIntervall = new DateTime(2011, 1, 1, 8, 0, 0);
            plan.EndZeitIntervall = new DateTime(2011, 1, 1, 18, 0, 0);
            // 21 December 2026 is a Monday.
            DateTime montag = new DateTime(2026, 12, 21);
            Assert.True(plan.IstFaellig(montag.AddHours(10), null));
            // The last run was at 09:50 and it is now 10:00; 10 minutes is less than the 15-minute
            // interval, so the plan is not due, while at 10:05 the full 15 minutes have passed.
            Assert.False(plan.IstFaellig(montag.AddHours(10), montag.AddHours(9).AddMinutes(50)));
            Assert.True(plan.IstFaellig(montag.AddHours(10).AddMinutes(5), montag.AddHours(9).AddMinutes(50)));
            // 19:00 lies after the 18:00 end.
            Assert.False(plan.IstFaellig(montag.AddHours(19), null));

            plan.AusfuehrungsArt = NeAusfuehrungsArten.Woechentlich;
            // Weekday "1" is matched by the Monday above.
            plan.WochenTage = new List<string> { "1" };
            plan.StartZeitpunkte = new List<string> { "06:30" };
            // Monday at 07:00, after 06:30, with the last run the day before, is due. A run at
            // 06:31 already covered today's 06:30 start; at 06:00 the start has not come; Tuesday
            // is not listed.
            Assert.True(plan.IstFaellig(montag.AddHours(7), montag.AddDays(-1)));
            Assert.False(plan.IstFaellig(montag.AddHours(7), montag.AddHours(6).AddMinutes(31)));
            Assert.False(plan.IstFaellig(montag.AddHours(6), null));
            Assert.False(plan.IstFaellig(montag.AddDays(1).AddHours(7), null));

            // Weekday and start time from the weekly case stay set; the 28th is also a Monday, and
            // 07:00 is after 06:30.
            plan.AusfuehrungsArt = NeAusfuehrungsArten.Monatlich;
            plan.AusfuehrungsArtMonatlich = NeAusfuehrungsArtenMonatlich.Wochen;
            plan.Monate = new List<string> { "12" };
            plan.Wochen = new List<string> { "4" };
            // The 21st is not in week 4 but the 28th is, which fits weeks counted in blocks of
            // seven from the 1st: (21 − 1) / 7 + 1 = 3 and (28 − 1) / 7 + 1 = 4. Monday-based
            // weeks would put the 21st into week 4, since December 2026 starts on a Tuesday.
            Assert.False(plan.IstFaellig(montag.AddHours(7), null));
            Assert.True(plan.IstFaellig(montag.AddDays(7).AddHours(7), null));
        }

        [Fact]
        public void EingeschalteterVorgangLaeuftBeiFaelligemZeitplanAutomatischDurch()
        {
            // Clears output from earlier runs so the line count below refers to this run only.
            File.Delete(NcArtikelSysteme.ZielDatei);
            using (Vorgaenge.Vollversion())
            using (new NcHauptfenster())
            {
                NcAutomatisierungsModel model = NcAutomatisierungsModel.Handle;
                // Another process is added first, so the grid has a row besides the one under test
                // and the single-selection check at the end has something to rule out.
                model.VorgangHinzufuegen(NcArtikelSysteme.VorgangErstellen("AutomatikVorher", "Automatik vorher"), new NcExportFilter());
                NcVorgang vorgang = NcArtikelSysteme.VorgangErstellen("AutomatikTest", "Automatiktest");
                NcExportFilterController automatisch = null;
                // The delegate builds the export and import pair whenever the filter is created
                // and stores the export in automatisch, which stays null until the automation
                // creates the filter.
                model.VorgangHinzufuegen(vorgang, new NcExportFilter
                {
                    ExportFilterErstellenDelegate = (v, a) =>
                    {
                        var export = new NcQuelleArtikelExportController(v, a);
                        new NcZielArtikelImportController(v, export);
                        return automatisch = export;
                    }
                });
                NcAutomatisierungsView ansicht = model.ViewErstellen();
                // The private row list is read by reflection; the row for this process is the last
                // one, since it was added last.
                var zeilen = (System.Collections.IList)typeof(NcAutomatisierungsModel).GetProperty("AutomatischeVorgaenge", Intern).GetValue(model, null);
                object zeile = zeilen[zeilen.Count - 1];
                NcZeitplan plan = Zeitplan(zeile);
                bool neuGefuellt = false;
                // This becomes true only through a change event raised once this row's status is
                // Beendet.
                model.AutomatischeVorgaengeGeandertEvent += () => neuGefuellt = zeile.GetType().GetProperty("Status").GetValue(zeile, null).Equals(NeAutomatisierungsStatus.Beendet);
                // Saves a schedule built around the row through the private ZeitplanSpeichern.
                typeof(NcAutomatisierungsModel).GetMethod("ZeitplanSpeichern", Intern).Invoke(model, new object[] { plan });

                // The process is not switched on yet, so checking the schedules creates no filter.
                model.Pruefen(DateTime.Now);
                Assert.Null(automatisch);

                // Der Schalter in der Spalte "Aktiviert" der Ansicht schaltet den Vorgang ein.
                ansicht.dgvAutomatisierung.ClearSelection();
                ansicht.dgvAutomatisierung.Rows[zeilen.Count - 1].Selected = true;
                ansicht.dgvAutomatisierung.Rows[zeilen.Count - 1].Cells["Aktiviert"].Value = true;
                // A fresh NcPropAutomatisierung on the process reads the setting back, so the grid
                // change reached the stored properties.
                Assert.True(new NcPropAutomatisierung(vorgang).Aktiviert);

                model.Pruefen(DateTime.Now);
                // The filter now exists and was created by the automation, as Automatisiert shows.
                Assert.True(automatisch.Automatisiert);
                // The run ends on its own; this waits up to ten seconds for the row status
                // Beendet.
                Assert.True(SpinWait.SpinUntil(() => zeile.GetType().GetProperty("Status").GetValue(zeile, null).Equals(NeAutomatisierungsStatus.Beendet), 10000));
                Assert.Equal(3, File.ReadAllLines(NcArtikelSysteme.ZielDatei).Length);
                // Die Ansicht wird mit jedem Statuswechsel neu gefüllt; der gewählte Vorgang bleibt allein ausgewählt.
                Assert.True(SpinWait.SpinUntil(() => neuGefuellt, 10000));
                // Exactly one row is selected, and it is still this process's row.
                Assert.Equal(zeilen.Count - 1, ansicht.dgvAutomatisierung.SelectedRows.Cast<System.Windows.Forms.DataGridViewRow>().Single().Index);
                // The log file sits in a log folder beside the entry assembly; each line ends with
                // the process description and the message, separated by a tab.
                string protokoll = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), "log", "Automatisierung.log");
                Assert.Contains(File.ReadAllLines(protokoll), z => z.EndsWith("Automatiktest\tAutomatisierung beendet"));
            }
        }
    }
}
