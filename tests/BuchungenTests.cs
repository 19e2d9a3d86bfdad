/*
 * Covers bank postings in three parts. The first checks how identification numbers are taken from
 * a posting's purpose text. The second checks how assigning and unassigning move postings between
 * two sorted lists. The third runs a full posting run, from reading the source file to writing the
 * target file, and also a failed read. Before it starts, it writes two orders into the order
 * system's target file, and the postings are then matched to those order numbers. The number
 * search, fetch and transfer are non-public and called by reflection, and the fetch runs on a
 * thread that is joined before the model is read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Framework.Filter.Export.Buchungen;
using GalmeVio.Framework.Filter.Import.Buchungen;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class BuchungenTests
    {
        private static NcToBuchung Buchung(string pDatum, string pName, string pVerwendungszweck)
        {
            // DateTime.Parse reads the yyyy-MM-dd strings used here regardless of culture.
            return new NcToBuchung { Datum = DateTime.Parse(pDatum), Name = pName, Verwendungszweck = pVerwendungszweck };
        }

        [Fact]
        public void IdentifikationsNrSindZiffernfolgenOhneDatumUndZeitUndTrefferDesMusters()
        {
            // The number search works here with all three constructor arguments null.
            var model = new NcZielBuchungenModel(null, null, null);
            // The private method is declared on the base NcBuchungenImportFilterModel and invoked
            // on the derived model.
            MethodInfo suchen = typeof(NcBuchungenImportFilterModel).GetMethod("IdentifikationsNrErmitteln", BindingFlags.NonPublic | BindingFlags.Instance);
            NiToBuchung buchung = Buchung("2026-12-22", "Anna", "Rechnung B-1001 vom 18.12.2026 um 12.30 Uhr");
            // With the pattern B-\d+ the result lists the digit run 1001, the same with its minus
            // sign (-1001) and the pattern hit B-1001; the date 18.12.2026 and the time 12.30 add
            // nothing.
            Assert.Equal(new[] { "1001", "-1001", "B-1001" }, (IList<string>)suchen.Invoke(model, new object[] { buchung, false, true, true, true, @"B-\d+" }));
            // With the last two flags false and no pattern, the whole purpose text is the only
            // candidate.
            Assert.Equal(new[] { buchung.Verwendungszweck }, (IList<string>)suchen.Invoke(model, new object[] { buchung, false, true, false, false, null }));
            NiToBuchung datum = Buchung("2026-12-22", "Clara", "Zahlung vom 10.01.2027 und 20.01.2027 zu 1001");
            // Both dates, 10.01.2027 and 20.01.2027, are skipped, leaving only 1001.
            Assert.Equal(new[] { "1001" }, (IList<string>)suchen.Invoke(model, new object[] { datum, false, true, true, false, null }));
        }

        [Fact]
        public void ZuordnenUndAufhebenVerschiebenSortiertUndLoesenDenAuftrag()
        {
            var model = new NcQuelleBuchungenModel(null, null, null, false);
            int geaendert = 0;
            // Counts change events from both lists together.
            model.NichtZugeordneteBuchungenGeandertEvent += () => geaendert++;
            model.ZugeordneteBuchungenGeandertEvent += () => geaendert++;
            NiToBuchung spaet = Buchung("2026-12-23", "Anna", "x"), frueh = Buchung("2026-12-22", "Bernd", "y"), gleich = Buchung("2026-12-22", "Anton", "z");
            spaet.Auftrag = new NcToBestellung { AuftragsNr = "B-1" };

            model.BuchungenZuordnungAufheben(new List<NiToBuchung> { spaet, frueh, gleich });
            // Sorted by date, then by name for equal dates: Anton and Bernd on the 22nd, in that
            // order, before Anna on the 23rd.
            Assert.Equal(new[] { gleich, frueh, spaet }, model.NichtZugeordneteBuchungen);
            // Unassigning clears the order reference.
            Assert.Null(spaet.Auftrag);

            // The second argument is null; the third method shows that a posting assigned this way
            // carries no order.
            model.BuchungenZuordnen(new List<NiToBuchung> { spaet, frueh }, null);
            // The assigned list is sorted the same way, and the moved postings leave the
            // unassigned list; across both calls the events fire three times.
            Assert.Equal(new[] { frueh, spaet }, model.ZugeordneteBuchungen);
            Assert.Equal(new[] { gleich }, model.NichtZugeordneteBuchungen);
            Assert.Equal(3, geaendert);
        }

        [Fact]
        public void BuchungsvorgangOrdnetNachVerwendungszweckZuUndBuchtDieZugeordneten()
        {
            // WriteAllLines fails if the folder does not exist, so the folder is created first;
            // the two lines give the orders B-1001 and B-1002.
            Directory.CreateDirectory(Path.GetDirectoryName(NcBestellungenSysteme.ZielDatei));
            File.WriteAllLines(NcBestellungenSysteme.ZielDatei, new[] { "B-1001;2026-12-18;;;2;neu", "B-1002;2026-12-20;;;1;neu" });
            // Clears output from earlier runs so the final comparison sees only this run.
            File.Delete(NcBuchungenSysteme.ZielDatei);
            using (new NcHauptfenster())
            {
                var export = new NcQuelleBuchungenController(NcBuchungenSysteme.VorgangErstellen("BuchungenTest", "Buchungstest"), false);
                new NcZielBuchungenImportController(export.Vorgang, export);
                MethodInfo abrufen = typeof(NcExportFilterBuchungenController).GetMethod("BuchungenAbrufen", BindingFlags.NonPublic | BindingFlags.Instance);
                // The private fetch is started with no parameters; it runs on the thread held in
                // VorgangAlt, which is joined before the results are read.
                abrufen.Invoke(export, new object[] { new Dictionary<string, string>() });
                export.VorgangAlt.Join();
                // The model sits in the non-public Model property of the base
                // NcExportFilterController.
                var model = (NcExportFilterBuchungenModel)typeof(GalmeVio.Filter.Export.NcExportFilterController).GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(export, null);
                // Two postings are matched to the orders from the file, and T-503 finds no match.
                Assert.Equal(new[] { "B-1001", "B-1002" }, model.ZugeordneteBuchungen.Select(b => b.Auftrag.AuftragsNr));
                Assert.Equal(new[] { "T-503" }, model.NichtZugeordneteBuchungen.Select(b => b.TransaktionsID));

                // Ohne Auftrag zurück zugeordnet trägt T-502 keine Auftragsnummer mehr und wird nicht gebucht.
                NiToBuchung aufgehoben = model.ZugeordneteBuchungen[1];
                // Unassigning and then assigning with null leaves the posting in the assigned
                // list, but with neither an order nor an order number.
                model.BuchungenZuordnungAufheben(new List<NiToBuchung> { aufgehoben });
                model.BuchungenZuordnen(new List<NiToBuchung> { aufgehoben }, null);
                Assert.Null(aufgehoben.Auftrag);
                Assert.Null(aufgehoben.AuftragsNr);

                // All three postings are passed; the file afterwards holds only T-501, so the
                // posting without an order number and the unassigned T-503 are not written.
                typeof(NcExportFilterBuchungenController).GetMethod("BuchungenUebertragen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(export, new object[] { model.ZugeordneteBuchungen.Concat(model.NichtZugeordneteBuchungen).ToList() });
                // The transfer runs as a task; this waits up to ten seconds for it to end.
                Assert.True(SpinWait.SpinUntil(() => export.Task.Beendet, 10000));
                Assert.StartsWith("Buchung_ImportÜbertragen", export.Task.Name);
                // Fields: transaction id; date; amount with a dot; order number.
                Assert.Equal(new[] { "T-501;2026-12-22;129.63;B-1001" }, File.ReadAllLines(NcBuchungenSysteme.ZielDatei));

                // Scheitert der Abruf an der Quelle, wird der Fehler protokolliert, statt das Programm zu beenden.
                File.Move(NcBuchungenSysteme.QuellDatei, NcBuchungenSysteme.QuellDatei + ".weg");
                // The source file is renamed so the fetch fails; the finally block puts it back
                // even if an assertion fails, so later tests and runs find it.
                try
                {
                    abrufen.Invoke(export, new object[] { new Dictionary<string, string>() });
                    export.VorgangAlt.Join();
                    // The error entry mentions the missing Buchungen.csv; ToArray takes a copy of
                    // the entries before searching them.
                    Assert.Contains(NcEnvironment.Log.LoggingEintraege.ToArray(), e => e.Level == NeLoggingLevel.ERROR && e.Text.Contains("Buchungen.csv"));
                }
                finally
                {
                    File.Move(NcBuchungenSysteme.QuellDatei + ".weg", NcBuchungenSysteme.QuellDatei);
                }
            }
        }
    }
}
