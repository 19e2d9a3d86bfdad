/*
 * Stand-ins for the source and the target system of the customer jobs, outside programs that
 * cannot be had. The source reads its customers from Kunden.csv beside the program (shipped in
 * stubs/); the target appends every complete customer it receives to Ziel/Kunden.csv in the data
 * folder, knows a customer by the e-mail address, and refuses a customer without name or town with
 * a warning. Registrieren creates the customer export job and the customer update job, joins each
 * export filter to its import filter and so puts both jobs into the main menu.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Export;
using GalmeVio.Filter.Kunden;
using GalmeVio.Filter.Kunden.Export;
using GalmeVio.Filter.Kunden.ExportUpdate;
using GalmeVio.Filter.Kunden.Import;
using GalmeVio.Filter.Kunden.ImportUpdate;
using GalmeVio.Framework.Filter.Import;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Stubs
{
    public static class NcKundenSysteme
    {
        public static string QuellDatei
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(NcKundenSysteme).Assembly.Location), "Kunden.csv"); }
        }

        public static string ZielDatei
        {
            get { return Path.Combine(NcEnvironment.DatenVerzeichnis, "Ziel", "Kunden.csv"); }
        }

        /// <summary>
        /// Legt den Kundenexport und das Kundenupdate an und trägt beide ins Hauptmenü ein.
        /// </summary>
        public static void Registrieren()
        {
            NcArtikelSysteme.VorgangAnlegen(VorgangErstellen("KundenExport", "Kunden exportieren"), (v, a) =>
            {
                NcQuelleKundenExportController xExport = new NcQuelleKundenExportController(v, a);
                new NcZielKundenImportController(v, xExport);
                return xExport;
            });
            NcArtikelSysteme.VorgangAnlegen(VorgangErstellen("KundenUpdate", "Kunden aktualisieren"), (v, a) =>
            {
                NcQuelleKundenExportUpdateController xExport = new NcQuelleKundenExportUpdateController(v, a);
                new NcZielKundenImportUpdateController(v, xExport);
                return xExport;
            });
        }

        public static NcVorgang VorgangErstellen(string pName, string pBezeichnung)
        {
            return NcArtikelSysteme.VorgangErstellen(pName, pBezeichnung, NeVorgangsArten.Kunde_Export);
        }

        /// <summary>
        /// Liest die Kunden der Quelldatei: je Zeile Firma;Vorname;Nachname;Strasse;PLZ;Ort;E-Mail.
        /// </summary>
        public static List<NiToKunde> KundenLesen()
        {
            List<NiToKunde> xKunden = new List<NiToKunde>();
            foreach (string xZeile in File.ReadAllLines(QuellDatei).Skip(1).Where(z => z.Trim().Length > 0))
            {
                string[] xFelder = xZeile.Split(';');
                NcToKunde xKunde = new NcToKunde();
                NiToAdresse xAdresse = xKunde.KundenAdresse;
                xAdresse.Firma = xFelder[0];
                xAdresse.Vorname = xFelder[1];
                xAdresse.Nachname = xFelder[2];
                xAdresse.Strasse = xFelder[3];
                xAdresse.PLZ = xFelder[4];
                xAdresse.Ort = xFelder[5];
                xAdresse.Emailadresse = xFelder[6];
                xAdresse.AdressTyp = NeAdressTyp.Kundenadresse;
                xKunde.StandardAdressen[NeAdressTyp.Kundenadresse] = xAdresse;
                xKunden.Add(xKunde);
            }
            return xKunden;
        }

        public static bool KundeVorhanden(NiToKunde pKunde)
        {
            return File.Exists(ZielDatei) && File.ReadLines(ZielDatei).Any(z => z.Split(';')[6] == pKunde.KundenAdresse.Emailadresse);
        }

        /// <summary>
        /// Schreibt die vollständigen Kunden in die Zieldatei; fehlen Name oder Ort, meldet es diese
        /// Kunden danach als Warnung.
        /// </summary>
        public static void KundenSchreiben(NiVorgang pVorgang, List<NiToKunde> pKunden, string pAktion)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ZielDatei));
            List<NiToKunde> xUnvollstaendig = pKunden.Where(k => string.IsNullOrEmpty(k.KundenAdresse.Nachname) || string.IsNullOrEmpty(k.KundenAdresse.Ort)).ToList();
            using (StreamWriter xZiel = new StreamWriter(ZielDatei, true))
            {
                foreach (NiToAdresse xAdresse in pKunden.Except(xUnvollstaendig).Select(k => k.KundenAdresse))
                    xZiel.WriteLine(string.Join(";", xAdresse.Firma, xAdresse.Vorname, xAdresse.Nachname, xAdresse.Strasse, xAdresse.PLZ, xAdresse.Ort, xAdresse.Emailadresse, pAktion));
            }
            if (xUnvollstaendig.Count > 0)
                throw new NexWarnException(null, "{0} Kunden ohne Name oder Ort wurden nicht übernommen: {1}", xUnvollstaendig.Count,
                    string.Join(", ", xUnvollstaendig.Select(k => k.KundenAdresse.Emailadresse)));
        }
    }

    public class NcQuelleKundenExportController : NcExportFilterKundenController
    {
        public NcQuelleKundenExportController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleKundenExportModel xModel = new NcQuelleKundenExportModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportFilterKundenView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleKundenExportModel : NcExportFilterKundenModel
    {
        public NcQuelleKundenExportModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        public override void KundenAbrufen(IDictionary<string, string> pFilterwerte)
        {
            KundenAbgerufen(NcKundenSysteme.KundenLesen());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }

    public class NcQuelleKundenExportUpdateController : NcExportUpdateFilterKundenController
    {
        public NcQuelleKundenExportUpdateController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleKundenExportUpdateModel xModel = new NcQuelleKundenExportUpdateModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportUpdateFilterKundenView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleKundenExportUpdateModel : NcExportUpdateFilterKundenModel
    {
        public NcQuelleKundenExportUpdateModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        /// <summary>
        /// Für ein Update kommen nur die Kunden in Frage, die im Zielsystem schon stehen.
        /// </summary>
        public override void KundenAbrufen(IDictionary<string, string> pFilterwerte)
        {
            KundenAbgerufen(NcKundenSysteme.KundenLesen().Where(NcKundenSysteme.KundeVorhanden).ToList());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }

    public class NcZielKundenImportController : NcImportFilterController, NiKundenImportFilter
    {
        public NcZielKundenImportController(NiVorgang pVorgang, NcExportFilterController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielModel(Vorgang, this, ExportFilter);
            base.Initialisierung();
        }

        public void KundenImportieren(List<NiToKunde> pKunden)
        {
            NcKundenSysteme.KundenSchreiben(Vorgang, pKunden.Where(k => !NcKundenSysteme.KundeVorhanden(k)).ToList(), "neu");
        }
    }

    public class NcZielKundenImportUpdateController : NcImportFilterController, NiKundenImportUpdateFilter
    {
        public NcZielKundenImportUpdateController(NiVorgang pVorgang, NcExportFilterController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielModel(Vorgang, this, ExportFilter);
            base.Initialisierung();
        }

        public void KundenAktuallisieren(List<NiToKunde> pKunden)
        {
            NcKundenSysteme.KundenSchreiben(Vorgang, pKunden.Where(NcKundenSysteme.KundeVorhanden).ToList(), "aktualisiert");
        }
    }

    /// <summary>
    /// Das Model der Importfilter für Kunden und Bestellungen, die keine Transfermaske haben.
    /// </summary>
    public class NcZielModel : NcImportFilterModel
    {
        public NcZielModel(NiVorgang pVorgang, NiFilterItem pImportFilter, NiFilterItem pExportFilter)
            : base(pVorgang, pImportFilter, pExportFilter)
        {
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }
}
