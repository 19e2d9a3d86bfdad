/*
 * Checks parts of program start. The licence check must reject each key tried and grant no rights.
 * The main menu must list an added process and open its view in the middle tab strip. A
 * thread-pool task group must start queued tasks by priority and log their failures.
 */
using GalmeVio.Common.Enumerations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;
using Xunit;

namespace GalmeVio.Tests
{
    public class StartTests
    {
        [Fact]
        public void LizenzPruefungLehntJedenSchluesselAbUndGibtKeineRechte()
        {
            NcRechteverwaltung.Handle.Initialisieren();
            Assert.False(NcRechteverwaltung.Handle.PruefeSchluessel("ABCD-1234"));
            Assert.False(NcRechteverwaltung.Handle.PruefeSchluessel(string.Empty));
            Assert.Null(NcRechteverwaltung.Handle.Kunde);
            // With no customer set, any right query is expected to return InActiv.
            Assert.Equal(NeRechteStatus.InActiv, NcRechteverwaltung.Handle.PruefeRecht("Artikel", "Test"));
        }

        [Fact]
        public void HauptfensterZeigtVorgangImMenueUndSeineAnsichtInDerMitte()
        {
            using (NcHauptfenster fenster = new NcHauptfenster())
            {
                NcMenueleiste leiste = (NcMenueleiste)fenster.MainMenuStrip;
                NcVorgang vorgang = new NcVorgang("ArtikelExport", "Artikel exportieren", NeVorgangsArten.Artikel_Auslesen);
                Panel ansicht = new Panel();
                NcEnvironment.HauptMenue.AddVorgang(vorgang, ansicht);
                // An item bound to the right Gesperrt must stay out of the menu because no rights
                // are granted, which is why only three items are expected.
                leiste.AddItem(new NcItem("Gesperrt") { RechteVerwaltung = "Gesperrt" });
                Assert.Equal(new[] { "Einstellungen", "Automatisierung", "Artikel exportieren" }, leiste.Items.Cast<ToolStripItem>().Select(i => i.Text));

                // Index 2 is the process item. Clicking it must show the panel given to AddVorgang
                // under the process ID ArtikelExport.
                leiste.Items[2].PerformClick();
                Assert.Same(ansicht, ((NcTabStripControl)fenster.Mitte).TabControlAbrufen("ArtikelExport"));

                NcEnvironment.HauptMenue.RemoveVorgang(vorgang);
                // Removing the process leaves only the two fixed items.
                Assert.Equal(2, leiste.Items.Count);
            }
        }

        [Fact]
        public void TaskGruppeStartetWichtigsteZuerstUndLogtFehler()
        {
            // The test expects this group to start its tasks one at a time, so the first task
            // holds back the others until sperre is set.
            NiTaskGroup gruppe = NcEnvironment.ThreadPool.TaskGroupErzeugen("Test", 1);
            ManualResetEvent sperre = new ManualResetEvent(false);
            List<string> reihenfolge = new List<string>();
            gruppe.QueTask("Blockiert", p => sperre.WaitOne(), null, NeTaskPrioritaet.kLazy);
            // Niedrig is queued before Hoch but with lower priority, so Hoch must start first once
            // the blocking task ends.
            NiTask niedrig = gruppe.QueTask("Niedrig", p => { reihenfolge.Add("Niedrig"); throw new InvalidOperationException("kaputt"); }, null, NeTaskPrioritaet.kLazy);
            gruppe.QueTask("Hoch", p => { reihenfolge.Add("Hoch"); return null; }, null, NeTaskPrioritaet.Hoch);
            sperre.Set();
            // Waiting for Niedrig, which runs last, also covers Hoch. Its exception must not
            // escape and must show up in the log as kaputt.
            SpinWait.SpinUntil(() => niedrig.Beendet, 5000);
            Assert.Equal(new[] { "Hoch", "Niedrig" }, reihenfolge);
            Assert.Contains(NcEnvironment.Log.LoggingEintraege, e => e.Text.Contains("kaputt"));
        }
    }
}
