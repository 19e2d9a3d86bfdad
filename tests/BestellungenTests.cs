/*
 * Checks the order export between the sample order systems. It covers the order of the fetched
 * orders, their text forms, and the fees and credits shown in the detail grids of the export view.
 * It also checks that a transfer writes only while the full-version scope is open. Detailzeile
 * drives the view through two private methods: it first selects the order as the detail element,
 * then fetches the grid for a named list and reads its first row. The view is taken from the
 * controller's non-public View property.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Filter.Bestellungen;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class BestellungenTests
    {
        /// <summary>
        /// Zeigt den Auftrag in den Details der Ansicht und gibt aus der ersten Zeile der Liste pListe
        /// Bezeichnung und Bruttobetrag mit ihren Spaltentiteln zurück.
        /// </summary>
        private static string Detailzeile(object pAnsicht, NiToBestellung pAuftrag, string pListe)
        {
            // Runs first so that the grid read next belongs to this order.
            typeof(NcExportBaseFilterAuftraegeView).GetMethod("DetailElementSelektiert", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pAnsicht, new object[] { new NcDetailElementToBestellung(pAuftrag) });
            // DetailAnsichtControlAbrufen is declared on the base view
            // NcExportFilterDatenAuswahlView and returns the grid for the named list; its
            // DataSource is cast to DataTable, so a grid bound to anything else would throw here.
            var tabelle = (DataTable)((DataGridView)typeof(NcExportFilterDatenAuswahlView).GetMethod("DetailAnsichtControlAbrufen", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pAnsicht, new object[] { pListe })).DataSource;
            // Only columns whose names end in Bezeichnung or Brutto count, each given as caption,
            // space and the value in row 0; for the fee list this gives "Gebühr Nachnahme, Brutto
            // 5.95". An empty table makes Rows[0] throw.
            return string.Join(", ", tabelle.Columns.Cast<DataColumn>().Where(c => c.ColumnName.EndsWith("Bezeichnung") || c.ColumnName.EndsWith("Brutto")).Select(c => c.Caption + " " + tabelle.Rows[0][c]));
        }

        [Fact]
        public void BestellexportSortiertNachDatumUndUebertraegtNurMitKontingent()
        {
            // Clears output from earlier runs, which the File.Exists check below relies on.
            File.Delete(NcBestellungenSysteme.ZielDatei);
            using (new NcHauptfenster())
            {
                // The controller runs without the full-version scope until the second transfer
                // below.
                var export = new NcQuelleBestellungenExportController(NcBestellungenSysteme.VorgangErstellen("BestellTest", "Bestelltest"), false);
                new NcZielBestellungenImportController(export.Vorgang, export);
                List<NiToBestellung> auftraege = Vorgaenge.Ausfuehren<NiToBestellung>(export, "AuftraegeAbrufen", new Dictionary<string, string>(), "AuftraegeAbgerufenEvent");
                Assert.Equal(new[] { "B-1001", "B-1002", "B-1003" }, auftraege.Select(a => a.AuftragsNr));
                Assert.Equal("Auftrag: B-1001", new NcDetailElementToBestellung(auftraege[0]).ToString());
                // The position text uses the passed number 2 as its prefix, not the list index 1.
                Assert.Equal("2. Position: A-400 - ", new NcDetailElementToBestellPosition(auftraege[0].Positionen[1], 2).ToString());
                Assert.Equal(new[] { "Versandkosten" }, auftraege[1].Gebuehren.Select(g => g.Bezeichnung));
                // The non-public View property is declared on NcExportFilterController;
                // Detailzeile works on the object it returns.
                object ansicht = typeof(NcExportFilterController).GetProperty("View", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(export, null);
                Assert.Equal(new[] { "Gebühr Nachnahme, Brutto 5.95", "Gutschrift Treuebonus, Brutto 10" },
                             new[] { "Gebuehrenliste", "Gutschriftenliste" }.Select(l => Detailzeile(ansicht, auftraege[0], l)));

                // Ohne Kunden der Lizenz lässt die Rechteverwaltung keine Übertragung zu.
                Vorgaenge.Ausfuehren<NiToBestellung>(export, "AuftraegeUebertragen", auftraege, "AuftraegeAbgerufenEvent");
                // The target file is not even created.
                Assert.False(File.Exists(NcBestellungenSysteme.ZielDatei));

                // Only the second transfer runs inside the full-version scope, which ends right
                // after this call.
                using (Vorgaenge.Vollversion())
                    Vorgaenge.Ausfuehren<NiToBestellung>(export, "AuftraegeUebertragen", auftraege, "AuftraegeAbgerufenEvent");
                // Fields are separated by semicolons and dates are written as year-month-day;
                // B-1003 is not written.
                Assert.Equal(new[] { "B-1001;2026-12-18;Anna Huber, Rosenheim;Huber Lager, Rosenheim;2;neu", "B-1002;2026-12-20;Bernd Kaiser, Starnberg;Bernd Kaiser, Starnberg;1;neu" },
                             File.ReadAllLines(NcBestellungenSysteme.ZielDatei));
                // A warning naming the order that was left out, B-1003, is logged.
                Assert.Contains(NcEnvironment.Log.LoggingEintraege, e => e.Level == NeLoggingLevel.WARN && e.Nachricht.Contains("B-1003"));
            }
        }
    }
}
