/*
 * Stand-ins for the two outside systems of the article jobs, which cannot be had: the source (a
 * shop or ERP the articles come from) and the target (the system they are transferred into).
 * The source reads its articles from the data file Artikel.csv beside the program (shipped in
 * stubs/); the target writes every article it receives, with the fields its transfer mask lets
 * through, to Ziel/Artikel.csv in the data folder and answers whether an article number is
 * already there. They are the concrete subclasses of the abstract export and import filters;
 * Registrieren creates the article export job and the article update job, joins each export
 * filter to its import filter and so puts both jobs into the main menu and into the automation.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Artikel;
using GalmeVio.Filter.Artikel.Export;
using GalmeVio.Filter.Artikel.ExportUpdate;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Filter.Artikel.Import;
using GalmeVio.Framework.Filter.Artikel.ImportUpdate;
using GalmeVio.Framework.Filter.Automatisierung;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.Filter.Export.Wizard;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Interface;

namespace GalmeVio.Stubs
{
    public static class NcArtikelSysteme
    {
        public static readonly NcSystem Quelle = new NcSystem("Quelle", "Quellsystem (Datei)");
        public static readonly NcSystem Ziel = new NcSystem("Ziel", "Zielsystem (Datei)");

        public static string QuellDatei
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(NcArtikelSysteme).Assembly.Location), "Artikel.csv"); }
        }

        public static string ZielDatei
        {
            get { return Path.Combine(NcEnvironment.DatenVerzeichnis, "Ziel", "Artikel.csv"); }
        }

        /// <summary>
        /// Legt den Artikelexport und das Artikelupdate an und trägt beide ins Hauptmenü ein.
        /// </summary>
        public static void Registrieren()
        {
            VorgangAnlegen(VorgangErstellen("ArtikelExport", "Artikel exportieren"), (v, a) =>
            {
                NcQuelleArtikelExportController xExport = new NcQuelleArtikelExportController(v, a);
                new NcZielArtikelImportController(v, xExport);
                return xExport;
            });
            VorgangAnlegen(VorgangErstellen("ArtikelUpdate", "Artikel aktualisieren"), (v, a) =>
            {
                NcQuelleArtikelExportUpdateController xExport = new NcQuelleArtikelExportUpdateController(v, a);
                new NcZielArtikelImportUpdateController(v, xExport);
                return xExport;
            });
        }

        /// <summary>
        /// Legt den Vorgang mit pErstellen für das Hauptmenü an und nimmt ihn in die Automatisierung
        /// auf, die ihn mit pErstellen automatisiert erzeugt.
        /// </summary>
        public static void VorgangAnlegen(NiVorgang pVorgang, NdNeuenExportFilterErstellen pErstellen)
        {
            pErstellen(pVorgang, false);
            NcAutomatisierungsModel.Handle.VorgangHinzufuegen(pVorgang, new NcExportFilter
            {
                VorgangsArt = pVorgang.VorgangsArt, Filtername = pVorgang.Bezeichnung, ExportFilterErstellenDelegate = pErstellen,
            });
        }

        public static NcVorgang VorgangErstellen(string pName, string pBezeichnung, NeVorgangsArten pVorgangsArt = NeVorgangsArten.Artikel_Auslesen)
        {
            return new NcVorgang(pName, pBezeichnung, pVorgangsArt)
            {
                ExportInterface = Quelle, ExportInterfaceItemGroup = Quelle, ExportInterfaceItem = Quelle,
                ImportInterface = Ziel, ImportInterfaceItemGroup = Ziel, ImportInterfaceItem = Ziel,
            };
        }

        /// <summary>
        /// Liest die Artikel der Quelldatei: je Zeile ArtikelNr;Bezeichnung;EAN;Nettopreis;Steuersatz.
        /// </summary>
        public static List<NiToArtikel> ArtikelLesen()
        {
            List<NiToArtikel> xArtikel = new List<NiToArtikel>();
            foreach (string xZeile in File.ReadAllLines(QuellDatei).Skip(1).Where(z => z.Trim().Length > 0))
            {
                string[] xFelder = xZeile.Split(';');
                NcToArtikel xTo = new NcToArtikel
                {
                    ArtikelNr = xFelder[0], Bezeichnung = xFelder[1], EAN = xFelder[2],
                    Nettopreis = double.Parse(xFelder[3], CultureInfo.InvariantCulture),
                    Steuersatz = double.Parse(xFelder[4], CultureInfo.InvariantCulture),
                };
                xTo.Bruttopreis = Math.Round(xTo.Nettopreis * (1 + xTo.Steuersatz / 100), 2);
                xTo.Tk.ArtikelNr = xTo.Tk.Bezeichnung = xTo.Tk.EAN = NeToMemberStatus.Gueltig;
                xTo.Tk.Nettopreis = xTo.Tk.Bruttopreis = xTo.Tk.Steuersatz = NeToMemberStatus.Gueltig;
                xArtikel.Add(xTo);
            }
            return xArtikel;
        }

        /// <summary>
        /// Beide Seiten führen Artikelnummer und Bezeichnung als Pflicht, EAN und Preis wahlweise.
        /// </summary>
        public static NiTkMaske TkMaskeErstellen(NiVorgang pVorgang, bool pAutomatisiert)
        {
            return new NcTkArtikelMaske(pVorgang, pAutomatisiert)
            {
                ArtikelNr = NeTkMaske.Pflicht, Bezeichnung = NeTkMaske.Pflicht,
                EAN = NeTkMaske.Optional, Standardpreis = NeTkMaske.Optional,
            };
        }

        /// <summary>
        /// Ein Artikel ohne Bezeichnung kann nicht übertragen werden.
        /// </summary>
        public static void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
        {
            foreach (NiToArtikel xTo in pArtikelTos.Where(a => string.IsNullOrEmpty(a.Bezeichnung)))
                xTo.Tk.Plausibilitaet.Pruefergebnisse.Add(new NcPruefergebnis(NePlausibel.PruefungFehlgeschlagen, "Der Artikel hat keine Bezeichnung."));
        }

        public static bool ArtikelVorhanden(NiToArtikel pToArtikel)
        {
            return File.Exists(ZielDatei) && File.ReadLines(ZielDatei).Any(z => z.Split(';')[0] == pToArtikel.ArtikelNr);
        }

        /// <summary>
        /// Schreibt je Artikel eine Zeile in die Zieldatei; Felder, die die Transfermaske nicht
        /// durchlässt, bleiben leer. Artikel ohne Bezeichnung werden nicht übernommen.
        /// </summary>
        public static List<NiToArtikel> ArtikelSchreiben(List<NiToArtikel> pArtikelTos, string pAktion)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ZielDatei));
            List<NiToArtikel> xGeschrieben = new List<NiToArtikel>();
            using (StreamWriter xZiel = new StreamWriter(ZielDatei, true))
            {
                foreach (NiToArtikel xTo in pArtikelTos.Where(a => !string.IsNullOrEmpty(a.Bezeichnung)))
                {
                    xZiel.WriteLine(string.Join(";", xTo.ArtikelNr, xTo.Bezeichnung,
                        xTo.Tk.EAN == NeToMemberStatus.Gueltig ? xTo.EAN : "",
                        xTo.Tk.Nettopreis == NeToMemberStatus.Gueltig ? xTo.Nettopreis.ToString(CultureInfo.InvariantCulture) : "",
                        pAktion));
                    xGeschrieben.Add(xTo);
                }
            }
            return xGeschrieben;
        }
    }

    /// <summary>
    /// Ein angebundenes System, zugleich seine einzige Schnittstellengruppe und Schnittstelle.
    /// </summary>
    public class NcSystem : NiInterface, NiInterfaceItemGroup, NiInterfaceItem
    {
        public NcSystem(string pName, string pBezeichnung)
        {
            InterfaceName = InterfaceItemGroupName = Name = pName;
            InterfaceBezeichnung = InterfaceItemGroupBezeichnung = pBezeichnung;
        }

        public string InterfaceName { get; private set; }
        public string InterfaceBezeichnung { get; private set; }
        public NiInterface Interface { get { return this; } }
        public string InterfaceItemGroupName { get; private set; }
        public string InterfaceItemGroupBezeichnung { get; private set; }
        public string Name { get; private set; }
        public NiInterfaceItemGroup InterfaceItemGroup { get { return this; } }
        public List<NiHersteller> Hersteller { get { return new List<NiHersteller>(); } }
        public List<NiLieferant> Lieferanten { get { return new List<NiLieferant>(); } }
        public List<NiArtikelKategorie> ArtikelKategorien { get { return new List<NiArtikelKategorie>(); } }
        public List<NiEinheit> Einheiten { get { return new List<NiEinheit>(); } }
        public List<NiSteuersatz> Steuersaetze { get { return new List<NiSteuersatz>(); } }
        public List<NiVersandart> Versandarten { get { return new List<NiVersandart>(); } }
        public List<NiZahlungsart> Zahlungsarten { get { return new List<NiZahlungsart>(); } }
        public List<GalmeVio.Filter.Kunden.NiKundenGruppe> KundenGruppen { get { return new List<GalmeVio.Filter.Kunden.NiKundenGruppe>(); } }
    }

    public class NcQuelleArtikelExportController : NcExportFilterArtikelController
    {
        /// <summary>
        /// Bietet die Seite mit den Feldern automatischer Läufe als Einstellung des Vorgangs an.
        /// </summary>
        public NcQuelleArtikelExportController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
            ItemBezogeneEinstellungen["Automatisierung"] = NcIEAutomatisierung.IEAutomatisierungErstellen;
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleArtikelExportModel xModel = new NcQuelleArtikelExportModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportFilterArtikelView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleArtikelExportModel : NcExportFilterArtikelModel
    {
        public NcQuelleArtikelExportModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        public override void ArtikelAbrufen(IDictionary<string, string> pFilterwerte)
        {
            ArtikelAbgerufen(NcArtikelSysteme.ArtikelLesen());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return NcArtikelSysteme.TkMaskeErstellen(Vorgang, Automatisiert);
        }
    }

    public class NcQuelleArtikelExportUpdateController : NcExportUpdateFilterArtikelController
    {
        public NcQuelleArtikelExportUpdateController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleArtikelExportUpdateModel xModel = new NcQuelleArtikelExportUpdateModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportUpdateFilterArtikelView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleArtikelExportUpdateModel : NcExportUpdateFilterArtikelModel
    {
        public NcQuelleArtikelExportUpdateModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        /// <summary>
        /// Für ein Update kommen nur die Artikel in Frage, die im Zielsystem schon stehen.
        /// </summary>
        public override void ArtikelAbrufen(IDictionary<string, string> pFilterwerte)
        {
            ArtikelAbgerufen(NcArtikelSysteme.ArtikelLesen().Where(NcArtikelSysteme.ArtikelVorhanden).ToList());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return NcArtikelSysteme.TkMaskeErstellen(Vorgang, Automatisiert);
        }
    }

    public class NcZielArtikelImportController : NcImportFilterArtikelController
    {
        public NcZielArtikelImportController(NiVorgang pVorgang, NcExportFilterArtikelController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielArtikelImportModel(Vorgang, this, ExportFilter);
            base.Initialisierung();
        }
    }

    public class NcZielArtikelImportModel : NcImportFilterArtikelModel
    {
        public NcZielArtikelImportModel(NiVorgang pVorgang, NiFilterItem pImportFilter, NiFilterItem pExportFilter)
            : base(pVorgang, pImportFilter, pExportFilter)
        {
        }

        public override bool ArtikelVorhanden(NiToArtikel pToArtikel)
        {
            return NcArtikelSysteme.ArtikelVorhanden(pToArtikel);
        }

        public override void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
        {
            NcArtikelSysteme.Plausibilitaetspruefung(pArtikelTos);
        }

        public override List<NiToArtikel> ArtikelImportieren(List<NiToArtikel> pArtikelTos)
        {
            FortschrittMelden("Artikel werden ins Zielsystem geschrieben...");
            return NcArtikelSysteme.ArtikelSchreiben(pArtikelTos.Where(a => !ArtikelVorhanden(a)).ToList(), "neu");
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return NcArtikelSysteme.TkMaskeErstellen(Vorgang, Automatisiert);
        }
    }

    public class NcZielArtikelImportUpdateController : NcImportUpdateFilterArtikelController
    {
        public NcZielArtikelImportUpdateController(NiVorgang pVorgang, NcExportUpdateFilterArtikelController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielArtikelImportUpdateModel(Vorgang, this, ExportFilter);
            base.Initialisierung();
        }
    }

    public class NcZielArtikelImportUpdateModel : NcImportUpdateFilterArtikelModel
    {
        public NcZielArtikelImportUpdateModel(NiVorgang pVorgang, NiFilterItem pImportFilter, NiFilterItem pExportFilter)
            : base(pVorgang, pImportFilter, pExportFilter)
        {
        }

        public override bool ArtikelVorhanden(NiToArtikel pToArtikel)
        {
            return NcArtikelSysteme.ArtikelVorhanden(pToArtikel);
        }

        public override void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
        {
            NcArtikelSysteme.Plausibilitaetspruefung(pArtikelTos);
        }

        public override List<NiToArtikel> ArtikelUpdaten(List<NiToArtikel> pArtikelTos)
        {
            return NcArtikelSysteme.ArtikelSchreiben(pArtikelTos.Where(ArtikelVorhanden).ToList(), "aktualisiert");
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return NcArtikelSysteme.TkMaskeErstellen(Vorgang, Automatisiert);
        }
    }
}
