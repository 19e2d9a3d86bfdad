/*
 * Stand-ins for the source and the target system of the order jobs, outside programs that cannot
 * be had. The source reads its orders from Bestellungen.csv beside the program (shipped in
 * stubs/): number, date, the customer's e-mail address (the customer and the invoice address come
 * from Kunden.csv), an optional delivery address, the positions, the fees and the credits. The
 * target appends every order with positions to Ziel/Bestellungen.csv in the data folder, with the
 * delivery and invoice address that NcAdressenHelper chooses, and warns about orders without
 * positions. Registrieren creates the order export job and the order update job.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Bestellungen.Import;
using GalmeVio.Filter.Bestellungen.ImportUpdate;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Kunden;
using GalmeVio.Framework.Filter.Bestellungen.Export;
using GalmeVio.Framework.Filter.Bestellungen.ExportUpdate;
using GalmeVio.Framework.Filter.Import;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Stubs
{
    public static class NcBestellungenSysteme
    {
        public static string QuellDatei
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(NcBestellungenSysteme).Assembly.Location), "Bestellungen.csv"); }
        }

        public static string ZielDatei
        {
            get { return Path.Combine(NcEnvironment.DatenVerzeichnis, "Ziel", "Bestellungen.csv"); }
        }

        /// <summary>
        /// Legt den Bestellexport und das Bestellupdate an und trägt beide ins Hauptmenü ein.
        /// </summary>
        public static void Registrieren()
        {
            NcArtikelSysteme.VorgangAnlegen(VorgangErstellen("BestellungenExport", "Bestellungen exportieren"), (v, a) =>
            {
                NcQuelleBestellungenExportController xExport = new NcQuelleBestellungenExportController(v, a);
                new NcZielBestellungenImportController(v, xExport);
                return xExport;
            });
            NcArtikelSysteme.VorgangAnlegen(VorgangErstellen("BestellungenUpdate", "Bestellungen aktualisieren"), (v, a) =>
            {
                NcQuelleBestellungenExportUpdateController xExport = new NcQuelleBestellungenExportUpdateController(v, a);
                new NcZielBestellungenImportUpdateController(v, xExport);
                return xExport;
            });
        }

        public static NcVorgang VorgangErstellen(string pName, string pBezeichnung)
        {
            return NcArtikelSysteme.VorgangErstellen(pName, pBezeichnung, NeVorgangsArten.Bestellung_Export);
        }

        /// <summary>
        /// Liest die Bestellungen: AuftragsNr;Datum (yyyy-MM-dd);E-Mail des Kunden;Lieferadresse
        /// (Name|Strasse|PLZ|Ort, leer ohne);Positionen (ArtikelNr:Menge:Nettopreis, durch Komma getrennt);
        /// Gebühren und Gutschriften (je Bezeichnung:Steuersatz:Netto:Brutto, durch Komma getrennt).
        /// </summary>
        public static List<NiToBestellung> BestellungenLesen()
        {
            List<NiToKunde> xKunden = NcKundenSysteme.KundenLesen();
            List<NiToBestellung> xBestellungen = new List<NiToBestellung>();
            foreach (string xZeile in File.ReadAllLines(QuellDatei).Skip(1).Where(z => z.Trim().Length > 0))
            {
                string[] xFelder = xZeile.Split(';');
                NcToBestellung xBestellung = new NcToBestellung
                {
                    AuftragsNr = xFelder[0],
                    BestellDatum = DateTime.ParseExact(xFelder[1], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Kunde = xKunden.First(k => k.KundenAdresse.Emailadresse == xFelder[2]),
                    Positionen = new List<NiToBestellPosition>(),
                };
                xBestellung.Rechnungsadresse = xBestellung.Kunde.KundenAdresse;
                xBestellung.Tk.AuftragsNr = xBestellung.Tk.BestellDatum = xBestellung.Tk.Kunde = xBestellung.Tk.Rechnungsadresse = NeToMemberStatus.Gefuellt;
                xBestellung.Kunde.Tk.KundenAdresse = NeToMemberStatus.Gefuellt;
                if (xFelder[3].Length > 0)
                {
                    string[] xLieferung = xFelder[3].Split('|');
                    xBestellung.Lieferadresse = new NcToAdresse { Nachname = xLieferung[0], Strasse = xLieferung[1], PLZ = xLieferung[2], Ort = xLieferung[3], AdressTyp = NeAdressTyp.Lieferadresse };
                    xBestellung.Tk.Lieferadresse = NeToMemberStatus.Gefuellt;
                }
                foreach (string[] xPosition in Eintraege(xFelder[4]))
                {
                    xBestellung.Positionen.Add(new NcToBestellPosition
                    {
                        ArtikelNr = xPosition[0],
                        Menge = Zahl(xPosition[1]),
                        Nettopreis = Zahl(xPosition[2]),
                    });
                }
                if (xBestellung.Positionen.Count > 0)
                    xBestellung.Tk.Positionen = NeToMemberStatus.Gefuellt;
                xBestellung.Gebuehren = Eintraege(xFelder[5]).Select(b => (NiToGebuehr)new NcToGebuehr
                    { Bezeichnung = b[0], Steuersatz = Zahl(b[1]), GebuehrNetto = Zahl(b[2]), GebuehrBrutto = Zahl(b[3]) }).ToList();
                xBestellung.Gutschriften = Eintraege(xFelder[6]).Select(b => (NiToGutschrift)new NcToGutschrift
                    { Bezeichnung = b[0], Steuersatz = Zahl(b[1]), GutschriftNetto = Zahl(b[2]), GutschriftBrutto = Zahl(b[3]) }).ToList();
                xBestellungen.Add(xBestellung);
            }
            return xBestellungen;
        }

        /// <summary>
        /// Die durch Komma getrennten Einträge einer Spalte, jeder in seine durch Doppelpunkt getrennten Werte zerlegt.
        /// </summary>
        private static IEnumerable<string[]> Eintraege(string pSpalte)
        {
            return pSpalte.Split(',').Where(e => e.Length > 0).Select(e => e.Split(':'));
        }

        private static double Zahl(string pWert)
        {
            return double.Parse(pWert, CultureInfo.InvariantCulture);
        }

        public static bool BestellungVorhanden(NiToBestellung pBestellung)
        {
            return File.Exists(ZielDatei) && File.ReadLines(ZielDatei).Any(z => z.Split(';')[0] == pBestellung.AuftragsNr);
        }

        /// <summary>
        /// Schreibt je Bestellung mit Positionen eine Zeile mit Rechnungs- und Lieferadresse und gibt
        /// die geschriebenen zurück; Bestellungen ohne Positionen meldet es als Warnung.
        /// </summary>
        public static List<NiToBestellung> BestellungenSchreiben(NiVorgang pVorgang, List<NiToBestellung> pBestellungen, string pAktion)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ZielDatei));
            List<NiToBestellung> xGeschrieben = new List<NiToBestellung>();
            using (StreamWriter xZiel = new StreamWriter(ZielDatei, true))
            {
                foreach (NiToBestellung xBestellung in pBestellungen)
                {
                    if (xBestellung.Positionen == null || xBestellung.Positionen.Count == 0)
                    {
                        NcEnvironment.Log.Warn(pVorgang, false, "Der Auftrag {0} hat keine Positionen und wurde nicht übernommen.", xBestellung.AuftragsNr);
                        continue;
                    }
                    xZiel.WriteLine(string.Join(";", xBestellung.AuftragsNr, xBestellung.BestellDatum.ToString("yyyy-MM-dd"),
                        Adresse(NcAdressenHelper.RechnungsadresseErmitteln(xBestellung)), Adresse(NcAdressenHelper.LieferadresseErmitteln(xBestellung)),
                        xBestellung.Positionen.Count, pAktion));
                    xGeschrieben.Add(xBestellung);
                }
            }
            return xGeschrieben;
        }

        private static string Adresse(NiToAdresse pAdresse)
        {
            return pAdresse == null ? "" : string.Format("{0} {1}, {2}", pAdresse.Vorname, pAdresse.Nachname, pAdresse.Ort).Trim();
        }
    }

    public class NcQuelleBestellungenExportController : NcExportFilterAuftraegeController
    {
        public NcQuelleBestellungenExportController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleBestellungenExportModel xModel = new NcQuelleBestellungenExportModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportFilterAuftraegeView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleBestellungenExportModel : NcExportFilterAuftraegeModel
    {
        public NcQuelleBestellungenExportModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        public override void AuftraegeAbrufen(IDictionary<string, string> pFilterwerte)
        {
            AuftraegeAbgerufen(NcBestellungenSysteme.BestellungenLesen());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }

    public class NcQuelleBestellungenExportUpdateController : NcExportUpdateFilterAuftraegeController
    {
        public NcQuelleBestellungenExportUpdateController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleBestellungenExportUpdateModel xModel = new NcQuelleBestellungenExportUpdateModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportUpdateFilterAuftraegeView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleBestellungenExportUpdateModel : NcExportUpdateFilterAuftraegeModel
    {
        public NcQuelleBestellungenExportUpdateModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        /// <summary>
        /// Für ein Update kommen nur die Bestellungen in Frage, die im Zielsystem schon stehen.
        /// </summary>
        public override void AuftraegeAbrufen(IDictionary<string, string> pFilterwerte)
        {
            AuftraegeAbgerufen(NcBestellungenSysteme.BestellungenLesen().Where(NcBestellungenSysteme.BestellungVorhanden).ToList());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }

    public class NcZielBestellungenImportController : NcImportFilterController, NiBestellungenImportFilter
    {
        public NcZielBestellungenImportController(NiVorgang pVorgang, NcExportFilterController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielModel(Vorgang, this, ExportFilter);
            base.Initialisierung();
        }

        public List<NiToBestellung> BestellungenImportieren(List<NiToBestellung> pBestellungen, bool pThrowException)
        {
            return NcBestellungenSysteme.BestellungenSchreiben(Vorgang, pBestellungen.Where(b => !NcBestellungenSysteme.BestellungVorhanden(b)).ToList(), "neu");
        }
    }

    public class NcZielBestellungenImportUpdateController : NcImportFilterController, NiBestellungenImportUpdateFilter
    {
        public NcZielBestellungenImportUpdateController(NiVorgang pVorgang, NcExportFilterController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielModel(Vorgang, this, ExportFilter);
            base.Initialisierung();
        }

        public List<NiToBestellung> BestellungenAktuallisieren(List<NiToBestellung> pBestellungen)
        {
            return NcBestellungenSysteme.BestellungenSchreiben(Vorgang, pBestellungen.Where(NcBestellungenSysteme.BestellungVorhanden).ToList(), "aktualisiert");
        }
    }
}
