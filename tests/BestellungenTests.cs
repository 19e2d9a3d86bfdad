using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.Bestellungen;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class BestellungenTests
    {
        [Fact]
        public void BestellexportSortiertNachDatumUndUebertraegtNurMitKontingent()
        {
            File.Delete(NcBestellungenSysteme.ZielDatei);
            using (new NcHauptfenster())
            {
                var export = new NcQuelleBestellungenExportController(NcBestellungenSysteme.VorgangErstellen("BestellTest", "Bestelltest"), false);
                new NcZielBestellungenImportController(export.Vorgang, export);
                List<NiToBestellung> auftraege = Vorgaenge.Ausfuehren<NiToBestellung>(export, "AuftraegeAbrufen", new Dictionary<string, string>(), "AuftraegeAbgerufenEvent");
                Assert.Equal(new[] { "B-1001", "B-1002", "B-1003" }, auftraege.Select(a => a.AuftragsNr));
                Assert.Equal("Auftrag: B-1001", new NcDetailElementToBestellung(auftraege[0]).ToString());
                Assert.Equal("2. Position: A-400 - ", new NcDetailElementToBestellPosition(auftraege[0].Positionen[1], 2).ToString());

                // Ohne Kunden der Lizenz lässt die Rechteverwaltung keine Übertragung zu.
                Vorgaenge.Ausfuehren<NiToBestellung>(export, "AuftraegeUebertragen", auftraege, "AuftraegeAbgerufenEvent");
                Assert.False(File.Exists(NcBestellungenSysteme.ZielDatei));

                using (Vorgaenge.Vollversion())
                    Vorgaenge.Ausfuehren<NiToBestellung>(export, "AuftraegeUebertragen", auftraege, "AuftraegeAbgerufenEvent");
                Assert.Equal(new[] { "B-1001;2026-12-18;Anna Huber, Rosenheim;Huber Lager, Rosenheim;2;neu", "B-1002;2026-12-20;Bernd Kaiser, Starnberg;Bernd Kaiser, Starnberg;1;neu" },
                             File.ReadAllLines(NcBestellungenSysteme.ZielDatei));
                Assert.Contains(NcEnvironment.Log.LoggingEintraege, e => e.Level == NeLoggingLevel.WARN && e.Nachricht.Contains("B-1003"));
            }
        }
    }
}
