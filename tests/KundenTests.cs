/*
 * Runs the customer export and its update variant against the stub customer systems, then checks
 * the target file and the log. Ausfuehren wraps the shared helper with the event name
 * KundenAbgerufenEvent. Each call therefore waits for the controller's task and returns the
 * customer list that the model reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class KundenTests
    {
        private static List<NiToKunde> Ausfuehren(NcExportFilterController pExport, string pMethode, object pArgument)
        {
            return Vorgaenge.Ausfuehren<NiToKunde>(pExport, pMethode, pArgument, "KundenAbgerufenEvent");
        }

        [Fact]
        public void KundenexportUndUpdateSchreibenVollstaendigeKundenUndWarnenBeiUnvollstaendigen()
        {
            // Deleting the target file first makes the line checks below depend only on this run.
            File.Delete(NcKundenSysteme.ZielDatei);
            using (new NcHauptfenster())
            {
                var export = new NcQuelleKundenExportController(NcKundenSysteme.VorgangErstellen("KundenTest", "Kundentest"), false);
                // Creating the import controller pairs it with the export's process; the instance
                // itself is not kept.
                new NcZielKundenImportController(export.Vorgang, export);
                List<NiToKunde> kunden = Ausfuehren(export, "KundenAbrufen", new Dictionary<string, string>());
                Assert.Equal(4, kunden.Count);

                Ausfuehren(export, "KundenUebertragen", new List<NiToKunde> { kunden[0], kunden[2] });
                Assert.Equal(new[] { "Bergsport GmbH;Anna;Huber;Talweg 3;83022;Rosenheim;anna.huber@example.org;neu" }, File.ReadAllLines(NcKundenSysteme.ZielDatei));
                Assert.Contains(NcEnvironment.Log.LoggingEintraege, e => e.Level == NeLoggingLevel.WARN && e.Nachricht.Contains("clara@example.org"));

                var update = new NcQuelleKundenExportUpdateController(NcKundenSysteme.VorgangErstellen("KundenUpdateTest", "Kundenupdatetest"), false);
                new NcZielKundenImportUpdateController(update.Vorgang, update);
                List<NiToKunde> vorhanden = Ausfuehren(update, "KundenAbrufen", new Dictionary<string, string>());
                // The update run fetches only the customer already written. Sending it again must
                // append a line ending in ;aktualisiert.
                Assert.Equal(new[] { "anna.huber@example.org" }, vorhanden.Select(k => k.KundenAdresse.Emailadresse));
                Ausfuehren(update, "KundenUebertragen", vorhanden);
                Assert.EndsWith(";aktualisiert", File.ReadAllLines(NcKundenSysteme.ZielDatei).Last());
            }
        }
    }
}
