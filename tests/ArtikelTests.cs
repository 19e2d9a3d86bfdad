using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Artikel;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class ArtikelTests
    {
        private static void Warten(NcQuelleArtikelExportController pExport)
        {
            Assert.True(SpinWait.SpinUntil(() => pExport.Task != null && pExport.Task.Beendet, 10000));
        }

        [Fact]
        public void ArtikelexportHoltArtikelUndSchreibtDieGewaehltenPlausiblenInsZiel()
        {
            // Hinter der Lizenzprüfung: eine Vollversion, die allein der Test einsetzt.
            FieldInfo kunde = typeof(NcRechteverwaltung).GetField("mKunde", BindingFlags.NonPublic | BindingFlags.Instance);
            NcKunde vollversion = new NcKunde();
            typeof(NcKunde).GetProperty("LizenzTyp").SetValue(vollversion, NeLizenzTyp.Vollversion, null);
            kunde.SetValue(NcRechteverwaltung.Handle, vollversion);
            File.Delete(NcArtikelSysteme.ZielDatei);
            try
            {
                using (new NcHauptfenster())
                {
                    NiVorgang vorgang = NcArtikelSysteme.VorgangErstellen("ArtikelTest", "Artikeltest");
                    NcQuelleArtikelExportController export = new NcQuelleArtikelExportController(vorgang, false);
                    new NcZielArtikelImportController(vorgang, export);
                    List<NiToArtikel> abgerufen = null;
                    ((NcQuelleArtikelExportModel)typeof(NcQuelleArtikelExportController).GetProperty("Model", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(export, null))
                        .ArtikelAbgerufenEvent += a => abgerufen = a;

                    export.ArtikelAbrufen(new Dictionary<string, string>());
                    Warten(export);
                    Assert.Equal(4, abgerufen.Count);
                    Assert.Equal(new[] { "A-300" }, abgerufen.Where(a => a.Tk.Plausibilitaet.Pruefergebnisse.Any()).Select(a => a.ArtikelNr));

                    export.ArtikelUebertragen(abgerufen.Take(3).ToList());
                    Warten(export);
                    Assert.Equal(new[] { "A-100;Wanderhose;4001234567890;49.9;neu", "A-200;Regenjacke;4001234567891;89;neu" }, File.ReadAllLines(NcArtikelSysteme.ZielDatei));
                }
            }
            finally
            {
                kunde.SetValue(NcRechteverwaltung.Handle, null);
            }
        }

        [Fact]
        public void PreisprofilWaehltDenErstenPassendenBereichUndRundet()
        {
            NcVorgang vorgang = new NcVorgang("PreisTest", "Preistest", NeVorgangsArten.Artikel_Auslesen);
            new NcPropArtikelPreisanpassung(vorgang).PreisProfile = new Dictionary<string, string> { { "1", "Aufschlag" } };
            NcPropArtikelPreisanpassung profil = new NcPropArtikelPreisanpassung(vorgang, "1");
            profil.PreisbereichBis1 = 20;
            profil.PreisErhoehung1 = 10;
            profil.RundungsArt1 = NePreisRundungsArten.x_99;
            profil.PreisBereichAb2 = 15;
            profil.PreisbereichUnbegrenzt2 = true;
            profil.PreisErhoehung2 = 5;
            profil.PreisErhoehungArt2 = NePreisErhoehungsArten.Euro;

            NcArtikelPreisanpassungController preise = new NcArtikelPreisanpassungController(vorgang);
            Assert.Equal(21.99, preise.PreisAnpassen(20, 1), 2);
            Assert.Equal(35, preise.PreisAnpassen(30, 1), 2);
            Assert.Equal(25, preise.PreisAnpassen(30, 25, 1), 2);
            Assert.Equal(30, preise.PreisAnpassen(30, -1), 2);
            Assert.Throws<NexException>(() => preise.PreisAnpassen(30, 7));
            Assert.Equal("Aufschlag", preise.PreisProfileLaden().Single().ProfilBezeichnung);
        }

        [Fact]
        public void MaskenkonfiguratorNimmtNurWasBeideSeitenKoennenUndPflichtDesZiels()
        {
            NcVorgang vorgang = new NcVorgang("MaskenTest", "Maskentest", NeVorgangsArten.Artikel_Auslesen);
            NcTkArtikelMaske export = new NcTkArtikelMaske(vorgang, false) { EAN = NeTkMaske.Optional, Gewicht = NeTkMaske.Optional, ArtikelNr = NeTkMaske.Pflicht };
            NcTkArtikelMaske import = new NcTkArtikelMaske(vorgang, false) { EAN = NeTkMaske.Pflicht, ArtikelNr = NeTkMaske.Optional };
            NcTkArtikelMaske ergebnis = (NcTkArtikelMaske)new NcTkMaskenKonfigurator(vorgang).TKMaskeKonfigurieren(export, import, false);
            Assert.Equal(NeTkMaske.Pflicht, ergebnis.EAN);
            Assert.Equal(NeTkMaske.Optional, ergebnis.ArtikelNr);
            Assert.Equal(NeTkMaske.NichtUnterstuetzt, ergebnis.Gewicht);
        }
    }
}
