using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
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
            List<NiToKunde> xAbgerufen = null;
            object xModel = typeof(NcExportFilterController).GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pExport, null);
            EventInfo xEreignis = xModel.GetType().GetEvent("KundenAbgerufenEvent");
            Action<List<NiToKunde>> xMerken = k => xAbgerufen = k;
            Delegate xHandler = Delegate.CreateDelegate(xEreignis.EventHandlerType, xMerken.Target, xMerken.Method);
            xEreignis.AddEventHandler(xModel, xHandler);
            pExport.GetType().GetMethod(pMethode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pExport, new[] { pArgument });
            Assert.True(SpinWait.SpinUntil(() => pExport.Task != null && pExport.Task.Beendet, 10000));
            xEreignis.RemoveEventHandler(xModel, xHandler);
            return xAbgerufen;
        }

        [Fact]
        public void KundenexportUndUpdateSchreibenVollstaendigeKundenUndWarnenBeiUnvollstaendigen()
        {
            File.Delete(NcKundenSysteme.ZielDatei);
            using (new NcHauptfenster())
            {
                var export = new NcQuelleKundenExportController(NcKundenSysteme.VorgangErstellen("KundenTest", "Kundentest"), false);
                new NcZielKundenImportController(export.Vorgang, export);
                List<NiToKunde> kunden = Ausfuehren(export, "KundenAbrufen", new Dictionary<string, string>());
                Assert.Equal(4, kunden.Count);

                Ausfuehren(export, "KundenUebertragen", new List<NiToKunde> { kunden[0], kunden[2] });
                Assert.Equal(new[] { "Bergsport GmbH;Anna;Huber;Talweg 3;83022;Rosenheim;anna.huber@example.org;neu" }, File.ReadAllLines(NcKundenSysteme.ZielDatei));
                Assert.Contains(NcEnvironment.Log.LoggingEintraege, e => e.Level == NeLoggingLevel.WARN && e.Nachricht.Contains("clara@example.org"));

                var update = new NcQuelleKundenExportUpdateController(NcKundenSysteme.VorgangErstellen("KundenUpdateTest", "Kundenupdatetest"), false);
                new NcZielKundenImportUpdateController(update.Vorgang, update);
                List<NiToKunde> vorhanden = Ausfuehren(update, "KundenAbrufen", new Dictionary<string, string>());
                Assert.Equal(new[] { "anna.huber@example.org" }, vorhanden.Select(k => k.KundenAdresse.Emailadresse));
                Ausfuehren(update, "KundenUebertragen", vorhanden);
                Assert.EndsWith(";aktualisiert", File.ReadAllLines(NcKundenSysteme.ZielDatei).Last());
            }
        }
    }
}
