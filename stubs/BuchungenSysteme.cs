/*
 * Stand-ins for the two outside systems of the bookings job: the source of the bookings (a bank or
 * payment account) and the target that books them against its orders. The source reads its
 * bookings from Buchungen.csv beside the program (shipped in stubs/). The target knows the orders
 * that the order jobs wrote into Ziel/Bestellungen.csv; it assigns a booking to the order whose
 * number appears in the reference text (digit runs without dates and the pattern B-<digits>),
 * appends each transferred booking to Ziel/Buchungen.csv and answers whether a booking (by its
 * transaction ID) is already booked. Registrieren creates the bookings job.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Buchungen.Export;
using GalmeVio.Filter.Buchungen.Import;
using GalmeVio.Framework.Filter.Export.Buchungen;
using GalmeVio.Framework.Filter.Import.Buchungen;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Stubs
{
    public static class NcBuchungenSysteme
    {
        public static string QuellDatei
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(NcBuchungenSysteme).Assembly.Location), "Buchungen.csv"); }
        }

        public static string ZielDatei
        {
            get { return Path.Combine(NcEnvironment.DatenVerzeichnis, "Ziel", "Buchungen.csv"); }
        }

        /// <summary>
        /// Legt den Buchungsvorgang an und trägt ihn ins Hauptmenü ein.
        /// </summary>
        public static void Registrieren()
        {
            NcVorgang xVorgang = VorgangErstellen("Buchungen", "Buchungen zuordnen");
            new NcZielBuchungenImportController(xVorgang, new NcQuelleBuchungenController(xVorgang, false));
        }

        public static NcVorgang VorgangErstellen(string pName, string pBezeichnung)
        {
            return NcArtikelSysteme.VorgangErstellen(pName, pBezeichnung, NeVorgangsArten.Buchung_Import);
        }

        /// <summary>
        /// Liest die Buchungen: Datum (yyyy-MM-dd);Name;Firma;Betrag;Verwendungszweck;TransaktionsID.
        /// </summary>
        public static List<NiToBuchung> BuchungenLesen()
        {
            List<NiToBuchung> xBuchungen = new List<NiToBuchung>();
            foreach (string[] xFelder in File.ReadAllLines(QuellDatei).Skip(1).Where(z => z.Trim().Length > 0).Select(z => z.Split(';')))
            {
                NcToBuchung xBuchung = new NcToBuchung
                {
                    Datum = DateTime.ParseExact(xFelder[0], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Name = xFelder[1], Firma = xFelder[2],
                    Bruttobetrag = double.Parse(xFelder[3], CultureInfo.InvariantCulture),
                    Verwendungszweck = xFelder[4], TransaktionsID = xFelder[5],
                };
                xBuchung.Tk.Datum = xBuchung.Tk.Name = xBuchung.Tk.Firma = xBuchung.Tk.Bruttobetrag = xBuchung.Tk.Verwendungszweck = xBuchung.Tk.TransaktionsID = NeToMemberStatus.Gefuellt;
                xBuchungen.Add(xBuchung);
            }
            return xBuchungen;
        }

        /// <summary>
        /// Die Aufträge des Zielsystems: Nummer und Datum aus Ziel/Bestellungen.csv.
        /// </summary>
        public static List<NiToBestellung> AuftraegeLesen()
        {
            if (!File.Exists(NcBestellungenSysteme.ZielDatei))
                return new List<NiToBestellung>();
            return File.ReadAllLines(NcBestellungenSysteme.ZielDatei).Select(z => z.Split(';')).GroupBy(f => f[0])
                .Select(g => (NiToBestellung)new NcToBestellung { AuftragsNr = g.Key, BestellDatum = DateTime.ParseExact(g.First()[1], "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Tk = new NcTkBestellung { AuftragsNr = NeToMemberStatus.Gefuellt, BestellDatum = NeToMemberStatus.Gefuellt } })
                .ToList();
        }

        public static bool BuchungGebucht(NiToBuchung pBuchung)
        {
            return File.Exists(ZielDatei) && File.ReadLines(ZielDatei).Any(z => z.Split(';')[0] == pBuchung.TransaktionsID);
        }

        /// <summary>
        /// Die Nummer des Auftrags, dem die Buchung zugeordnet ist (von Hand nur mit ihrer Nummer).
        /// </summary>
        private static string AuftragsNr(NiToBuchung pBuchung)
        {
            string xNummer = pBuchung.Auftrag != null ? pBuchung.Auftrag.AuftragsNr : pBuchung.AuftragsNr;
            return string.IsNullOrEmpty(xNummer) ? null : xNummer;
        }

        /// <summary>
        /// Bucht die Buchungen, die einem Auftrag zugeordnet sind, und gibt sie zurück.
        /// </summary>
        public static IList<NiToBuchung> BuchungenSchreiben(IEnumerable<NiToBuchung> pBuchungen)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(ZielDatei));
            List<NiToBuchung> xGebucht = pBuchungen.Where(b => AuftragsNr(b) != null && !BuchungGebucht(b)).ToList();
            File.AppendAllLines(ZielDatei, xGebucht.Select(b => string.Join(";", b.TransaktionsID, b.Datum.ToString("yyyy-MM-dd"),
                b.Bruttobetrag.ToString(CultureInfo.InvariantCulture), AuftragsNr(b))));
            return xGebucht;
        }
    }

    public class NcQuelleBuchungenController : NcExportFilterBuchungenController
    {
        public NcQuelleBuchungenController(NiVorgang pVorgang, bool pAutomatisiert)
            : base(pVorgang, pAutomatisiert)
        {
        }

        public override string FilterSystem
        {
            get { return NcArtikelSysteme.Quelle.InterfaceName; }
        }

        public override void Initialisierung()
        {
            NcQuelleBuchungenModel xModel = new NcQuelleBuchungenModel(Vorgang, this, ImportFilterItem, Automatisiert);
            Model = xModel;
            if (!Automatisiert)
                View = new NcExportFilterBuchungenView(xModel);
            base.Initialisierung();
        }
    }

    public class NcQuelleBuchungenModel : NcExportFilterBuchungenModel
    {
        public NcQuelleBuchungenModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

        /// <summary>
        /// Holt die noch nicht gebuchten Buchungen, lässt das Zielsystem jede einem Auftrag zuordnen
        /// und teilt sie in zugeordnete und nicht zugeordnete.
        /// </summary>
        public override void BuchungenAbrufen(IDictionary<string, string> pFilterwerte)
        {
            NiBuchungenImportFilter xZiel = (NiBuchungenImportFilter)ImportFilter;
            List<NiToBuchung> xBuchungen = NcBuchungenSysteme.BuchungenLesen().Where(b => !xZiel.BuchungBereitsGebucht(b)).ToList();
            xBuchungen.ForEach(xZiel.AuftragAutomatischZuordnen);
            NeueBuchungenSetzen(xBuchungen.Where(b => b.Auftrag != null).ToList(), xBuchungen.Where(b => b.Auftrag == null).ToList());
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }

    public class NcZielBuchungenImportController : NcBuchungenImportFilterController
    {
        public NcZielBuchungenImportController(NiVorgang pVorgang, NcQuelleBuchungenController pExportFilter)
            : base(pVorgang, pExportFilter, NcArtikelSysteme.Ziel.InterfaceName)
        {
            pExportFilter.ImportFilterSetzen(this);
        }

        protected override void Initialisierung()
        {
            Model = new NcZielBuchungenModel(Vorgang, this, (NiBuchungenExportFilter)ExportFilter);
            base.Initialisierung();
        }
    }

    public class NcZielBuchungenModel : NcBuchungenImportFilterModel
    {
        public const string AuftragsNrMuster = @"B-\d+";

        public NcZielBuchungenModel(NiVorgang pVorgang, NiBuchungenImportFilter pImportFilter, NiBuchungenExportFilter pExportFilter)
            : base(pVorgang, pImportFilter, pExportFilter)
        {
        }

        public override IList<NiToBuchung> BuchungenImportieren(IList<NiToBuchung> pTosBuchungen, bool pNurKomplettImportieren)
        {
            return NcBuchungenSysteme.BuchungenSchreiben(pTosBuchungen);
        }

        /// <summary>
        /// Ordnet die Buchung dem Auftrag zu, dessen Nummer (oder Ziffernfolge der Nummer) im
        /// Verwendungszweck steht.
        /// </summary>
        public override void AuftragAutomatischZuordnen(NiToBuchung pBuchung)
        {
            IList<string> xNummern = IdentifikationsNrErmitteln(pBuchung, false, true, true, true, AuftragsNrMuster);
            NiToBestellung xAuftrag = NcBuchungenSysteme.AuftraegeLesen()
                .FirstOrDefault(a => xNummern.Contains(a.AuftragsNr) || xNummern.Contains(new string(a.AuftragsNr.Where(char.IsDigit).ToArray())));
            if (xAuftrag == null)
                return;
            pBuchung.Auftrag = xAuftrag;
            pBuchung.Tk.Auftrag = NeToMemberStatus.Gefuellt;
        }

        public override void AuftraegeManuellZuordnen(IList<NiToBuchung> pBuchung, Control pParentControl)
        {
            BuchungZuordnenStarten(ref pBuchung, pParentControl);
        }

        public override bool BuchungBereitsGebucht(NiToBuchung pBuchung)
        {
            return NcBuchungenSysteme.BuchungGebucht(pBuchung);
        }

        public override NiTkMaske TkMaskeErstellen()
        {
            return null;
        }
    }
}
