/*
 * Checks the article side of the program: fetching articles from the sample source system in
 * GalmeVio.Stubs and transferring them to its target file, price adjustment by profile, and how
 * two article masks combine. The first method needs the full-version scope and a main window open
 * around the whole run. It fires each step by name through Vorgaenge.Ausfuehren, which takes the
 * step name, its argument and an event name and returns a list of articles. The other two methods
 * build a process object directly and work only on stored properties and controllers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Artikel;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class ArtikelTests
    {
        [Fact]
        public void ArtikelexportHoltArtikelUndSchreibtDieGewaehltenPlausiblenInsZiel()
        {
            // Removes output from earlier runs so the final comparison sees only lines written
            // here; File.Delete does nothing if the file is absent.
            File.Delete(NcArtikelSysteme.ZielDatei);
            using (Vorgaenge.Vollversion())
            {
                using (new NcHauptfenster())
                {
                    NiVorgang vorgang = NcArtikelSysteme.VorgangErstellen("ArtikelTest", "Artikeltest");
                    NcQuelleArtikelExportController export = new NcQuelleArtikelExportController(vorgang, false);
                    // The import controller receives the same process and the export controller;
                    // the new object is not stored anywhere here.
                    new NcZielArtikelImportController(vorgang, export);
                    List<NiToArtikel> abgerufen = Vorgaenge.Ausfuehren<NiToArtikel>(export, "ArtikelAbrufen", new Dictionary<string, string>(), "ArtikelAbgerufenEvent");
                    Assert.Equal(4, abgerufen.Count);
                    // Exactly one of the four fetched articles, A-300, carries plausibility check
                    // results.
                    Assert.Equal(new[] { "A-300" }, abgerufen.Where(a => a.Tk.Plausibilitaet.Pruefergebnisse.Any()).Select(a => a.ArtikelNr));

                    // Passes only the first three fetched articles; the target file afterwards
                    // holds two lines, so not every passed article is written.
                    Vorgaenge.Ausfuehren<NiToArtikel>(export, "ArtikelUebertragen", abgerufen.Take(3).ToList(), "ArtikelAbgerufenEvent");
                    // Each line is number;name;EAN;price;status, with the price written with a dot
                    // and without trailing zeros (89, 49.9).
                    Assert.Equal(new[] { "A-100;Wanderhose;4001234567890;49.9;neu", "A-200;Regenjacke;4001234567891;89;neu" }, File.ReadAllLines(NcArtikelSysteme.ZielDatei));
                }
            }
        }

        [Fact]
        public void PreisprofilWaehltDenErstenPassendenBereichUndRundet()
        {
            NcVorgang vorgang = new NcVorgang("PreisTest", "Preistest", NeVorgangsArten.Artikel_Auslesen);
            // A profile object without an id holds the list of profiles, id to description; this
            // registers profile 1 as Aufschlag, which PreisProfileLaden returns at the end.
            new NcPropArtikelPreisanpassung(vorgang).PreisProfile = new Dictionary<string, string> { { "1", "Aufschlag" } };
            NcPropArtikelPreisanpassung profil = new NcPropArtikelPreisanpassung(vorgang, "1");
            // Range 1 covers prices up to 20 and range 2 starts at 15 with no upper limit, so the
            // two overlap from 15 to 20; range 1 keeps the default increase kind, and range 2 adds
            // euros.
            profil.PreisbereichBis1 = 20;
            profil.PreisErhoehung1 = 10;
            profil.RundungsArt1 = NePreisRundungsArten.x_99;
            profil.PreisBereichAb2 = 15;
            profil.PreisbereichUnbegrenzt2 = true;
            profil.PreisErhoehung2 = 5;
            profil.PreisErhoehungArt2 = NePreisErhoehungsArten.Euro;

            NcArtikelPreisanpassungController preise = new NcArtikelPreisanpassungController(vorgang);
            // 20 lies in both ranges, and 21.99 rather than 25 (20 + 5 euros) shows that range 1
            // is used; this fits 10 percent giving 22, which x_99 rounding turns into 21.99.
            Assert.Equal(21.99, preise.PreisAnpassen(20, 1), 2);
            // 30 lies only in range 2: 30 + 5 euros = 35, and no rounding is set for that range.
            Assert.Equal(35, preise.PreisAnpassen(30, 1), 2);
            // The three-argument overload, with 25 in the middle, gives 25 for the same price and
            // profile.
            Assert.Equal(25, preise.PreisAnpassen(30, 25, 1), 2);
            // Profile id -1 leaves the price unchanged, while the unregistered id 7 raises
            // NexException.
            Assert.Equal(30, preise.PreisAnpassen(30, -1), 2);
            Assert.Throws<NexException>(() => preise.PreisAnpassen(30, 7));
            Assert.Equal("Aufschlag", preise.PreisProfileLaden().Single().ProfilBezeichnung);
        }

        [Fact]
        public void MaskenkonfiguratorNimmtNurWasBeideSeitenKoennenUndPflichtDesZiels()
        {
            NcVorgang vorgang = new NcVorgang("MaskenTest", "Maskentest", NeVorgangsArten.Artikel_Auslesen);
            // Gewicht is set only on the export mask; the import mask leaves it at its default.
            NcTkArtikelMaske export = new NcTkArtikelMaske(vorgang, false) { EAN = NeTkMaske.Optional, Gewicht = NeTkMaske.Optional, ArtikelNr = NeTkMaske.Pflicht };
            NcTkArtikelMaske import = new NcTkArtikelMaske(vorgang, false) { EAN = NeTkMaske.Pflicht, ArtikelNr = NeTkMaske.Optional };
            NcTkArtikelMaske ergebnis = (NcTkArtikelMaske)new NcTkMaskenKonfigurator(vorgang).TKMaskeKonfigurieren(export, import, false);
            // EAN is optional at the source and mandatory at the target, and the result keeps the
            // target's Pflicht; ArtikelNr is mandatory at the source and optional at the target,
            // and the result is optional; Gewicht, not set on the import mask, comes out
            // NichtUnterstuetzt.
            Assert.Equal(NeTkMaske.Pflicht, ergebnis.EAN);
            Assert.Equal(NeTkMaske.Optional, ergebnis.ArtikelNr);
            Assert.Equal(NeTkMaske.NichtUnterstuetzt, ergebnis.Gewicht);
        }
    }
}
