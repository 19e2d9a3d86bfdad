/*
 * Tests for the stored settings and the settings pages of the main window. A new
 * NcPropEinstellungen is expected to show what an earlier instance assigned, with defaults until
 * then. The Datenbank and Allgemein pages are expected to write their controls back when
 * BeforeControlVerlassen allows leaving. The tests share the settings file and Windows Forms
 * state, so parallel runs are turned off below.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalmeVio.Framework.Einstellungen;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.Steuerelemente;
using Xunit;

// Mono's Windows Forms must not be driven from two test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalmeVio.Tests
{
    public class EinstellungenTests
    {
        [Fact]
        public void EinstellungGiltMitVorgabeBisSieGespeichertIst()
        {
            // Deleting the file first means the next assertion sees the default Taskbar rather
            // than a value left by an earlier run.
            File.Delete(NcEinstellungen.Datei);
            NcPropEinstellungen einstellungen = new NcPropEinstellungen();
            Assert.Equal(NeProgrammMinimierungsArten.Taskbar, einstellungen.MinimierungsArt);
            einstellungen.MinimierungsArt = NeProgrammMinimierungsArten.Tray;
            // A fresh instance already shows Tray, so assigning the property must persist it at
            // once, with no separate save call.
            Assert.Equal(NeProgrammMinimierungsArten.Tray, new NcPropEinstellungen().MinimierungsArt);
            // The interval is never set in this test, so a fresh instance must give 90 as its
            // default after the file was deleted.
            Assert.Equal(90, new NcPropEinstellungen().TransferHistorieBereinigungsintervallInTagen);
        }

        [Fact]
        public void SeiteSpeichertAenderungenBeimVerlassenUndLehntLeereTageAb()
        {
            using (NcHauptfenster fenster = new NcHauptfenster())
            {
                NcTabStripControl mitte = (NcTabStripControl)fenster.Mitte;
                // Clicking the first menu item is expected to open the settings pages in the
                // middle tab strip, where TabControlAbrufen can then find the page named
                // Datenbank.
                fenster.MainMenuStrip.Items[0].PerformClick();
                NcDatenbank datenbank = (NcDatenbank)mitte.TabControlAbrufen("Datenbank");
                TextBox tage = (TextBox)datenbank.Controls.Find("etxtAnzahlDerTage", true).Single();
                ((CheckBox)datenbank.Controls.Find("cbAutomatischeBereinigung", true).Single()).Checked = true;
                tage.Text = "45";
                // True means leaving is allowed, and leaving also saves 45, which the next fresh
                // instance reads back.
                Assert.True(datenbank.BeforeControlVerlassen(false));
                Assert.Equal(45, new NcPropEinstellungen().TransferHistorieBereinigungsintervallInTagen);

                // The page is shown again before the next edit, as when the user returns to it.
                datenbank.OnControlAngezeigt();
                tage.Text = "";
                // An empty day count must block leaving and leave the stored 45 unchanged.
                Assert.False(datenbank.BeforeControlVerlassen(false));
                Assert.Equal(45, new NcPropEinstellungen().TransferHistorieBereinigungsintervallInTagen);
                // Die Seite bleibt offen: nach dem Speichern per Knopf gehen weitere Änderungen beim Verlassen nicht verloren.
                tage.Text = "30";
                // The save button's handler is private on the base class NcFilterItemEinstellung,
                // so reflection invokes it with a null sender.
                typeof(NcFilterItemEinstellung).GetMethod("btnSpeichern_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(datenbank, new object[] { null, EventArgs.Empty });
                Assert.Equal(30, new NcPropEinstellungen().TransferHistorieBereinigungsintervallInTagen);
                tage.Text = "60";
                // After a save by button, a later change to 60 must still be written when the page
                // is left.
                Assert.True(datenbank.BeforeControlVerlassen(false));
                Assert.Equal(60, new NcPropEinstellungen().TransferHistorieBereinigungsintervallInTagen);

                // The general page is checked the same way: choosing Rechts for the tab placement
                // and leaving must move the tabs of the middle strip.
                NcAllgemeineEinstellungen allgemein = (NcAllgemeineEinstellungen)mitte.TabControlAbrufen("Allgemein");
                allgemein.OnControlAngezeigt();
                ((NcComboBox)allgemein.Controls.Find("cbxPlatzierungReiter", true).Single()).SetSelectedEnumEintrag(NePlatzierungReiter.Rechts);
                Assert.True(allgemein.BeforeControlVerlassen(false));
                Assert.Equal(NePlatzierungReiter.Rechts, mitte.PlatzierungReiter);
            }
        }
    }
}
