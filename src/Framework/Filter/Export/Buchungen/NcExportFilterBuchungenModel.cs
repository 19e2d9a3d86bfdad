/*
 * Keeps two lists of bookings, assigned and not yet assigned, and moves bookings between them on
 * request, raising one change event per list so a view can redraw. Subclasses implement the fetch
 * and can replace both lists at once through NeueBuchungenSetzen. Each change sorts the affected
 * list by date and then by name before its event fires, but only when that event has a subscriber.
 * Unassigning also clears each returned booking's order and gross difference. Helper methods
 * extract candidate reference numbers from the payment reference text, either as runs of digits or
 * through a caller-given regular expression.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General;
using GalmeVio.Framework.Filter.Freifelder;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.General.Vorgaenge;
namespace GalmeVio.Framework.Filter.Export.Buchungen
{
    /// <summary>
    ///     Diese Klasse stellt die Model-Klasse zum Exportfilter Buchungen bereit.
    /// </summary>
    public abstract class NcExportFilterBuchungenModel : NcExportFilterModel
    {
        #region . interne Klassen .

        /// <summary>
        ///     Delegate für die Events, wenn sich die Buchungen des Modells geändert haben.
        /// </summary>
        public delegate void NdNichtZugeordneteBuchungenGeandert();
        /// <summary>
        /// Like the delegate above, it has no parameters; subscribers read the current list from
        /// the model's properties when the event fires.
        /// </summary>
        public delegate void NdZugeordneteBuchungenGeandert();


        #endregion

        #region . interne Felder .

        /// <summary>
        /// Both fields are replaced, not only mutated, whenever they are set or sorted. A reference
        /// taken earlier from ZugeordneteBuchungen or NichtZugeordneteBuchungen can therefore go
        /// stale, so read the properties again after each change event.
        /// </summary>
        private IList<NiToBuchung> mZugeordneteBuchungen = new List<NiToBuchung>();
        private IList<NiToBuchung> mNichtZugeordneteBuchungen = new List<NiToBuchung>();

        #endregion

        #region . Öffentliche \ geschützte Eigenschaften .

        /// <summary>
        ///     Gibt die aktuell angezeigten und im Modell zugeordneten Buchungen zurück.
        /// </summary>
        public IList<NiToBuchung> ZugeordneteBuchungen
        {
            get { return mZugeordneteBuchungen; }
        }

        /// <summary>
        ///     Gibt die aktuell angezeigten und im Modell noch nicht zugeordneten Buchungen zurück.
        /// </summary>
        public IList<NiToBuchung> NichtZugeordneteBuchungen
        {
            get { return mNichtZugeordneteBuchungen; }
        }

        #endregion

        #region . Events .

        /// <summary>
        ///     Event, das ausgelöst wird, wenn sich die nichtzugeordneten Buchungen des Modells geändert haben.
        /// </summary>
        public event NdNichtZugeordneteBuchungenGeandert NichtZugeordneteBuchungenGeandertEvent;

        /// <summary>
        ///     Event, das ausgelöst wird, wenn sich die zugeordneten Buchungen des Modells geändert haben.
        /// </summary>
        public event NdZugeordneteBuchungenGeandert ZugeordneteBuchungenGeandertEvent;
        #endregion

        #region . Konstruktor  .
        /// <summary>
        ///     Initialisiert eine neue Instanz der
        ///     <see cref="NcExportFilterBuchungenModel" />-Klasse
        ///     mit dem aktuellen Export/Import-Filter-Projektelement.
        /// </summary>
        /// <param name="pVorgang">
        ///  Der Vorgang für den dieses Model erstellt wurde.
        /// </param>
        /// <param name="pExportFilter">
        ///  Das aktuelle ExportFilter Projektelement.
        /// </param>
        /// <param name="pImportFilter">
        ///  Das aktuelle ImportFilter Prjektelement.
        /// </param>
        /// <param name="pAutomatisiert">
        ///     true, wenn das Filterprojektelement automatisiert benutzt wird; sonst false.
        /// </param>
        public NcExportFilterBuchungenModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {             
        }
        #endregion

        #region . geschützte Methoden .

        /// <summary>
        ///     Ruft die Buchungen mit den angegebenen Filterwerten ab.
        /// </summary>
        /// <param name="pFilterwerte">
        ///     Die zu verwendenden Filterwerte.
        /// </param>
        public abstract void BuchungenAbrufen(IDictionary<string, string> pFilterwerte);

        /// <summary>
        ///     Setzt die aktuell angezeigten zugeordneten und nichtzugeordneten Buchungen.
        /// </summary>
        /// <param name="pZugeordneteBuchungenTOs">
        ///     Die zu setzenden und im Modell zugeordneten Buchungen.
        /// </param>
        /// <param name="pNichtZugeordneteBuchungenTOs">
        ///    Die zu setzenden und im Modell noch nicht zugeordneten Buchungen.
        /// </param>
        protected virtual void NeueBuchungenSetzen(IList<NiToBuchung> pZugeordneteBuchungenTOs, IList<NiToBuchung> pNichtZugeordneteBuchungenTOs)
        {
            // The old lists are emptied before the fields take the passed-in lists. From then on
            // the model holds and edits the caller's list objects directly rather than copies.
            this.mZugeordneteBuchungen.Clear();
            this.mNichtZugeordneteBuchungen.Clear();
            
            this.mZugeordneteBuchungen = pZugeordneteBuchungenTOs;
            this.mNichtZugeordneteBuchungen = pNichtZugeordneteBuchungenTOs;

            // Sorting is tied to the subscriber check: with no subscriber, a list keeps the
            // caller's order. With subscribers, both events fire here even if the contents are
            // unchanged.
            if (NichtZugeordneteBuchungenGeandertEvent != null)
            {                
                BuchungenListeSortieren(ref mNichtZugeordneteBuchungen);
                NichtZugeordneteBuchungenGeandertEvent();                
            }

            if (ZugeordneteBuchungenGeandertEvent != null)
            {
                BuchungenListeSortieren(ref mZugeordneteBuchungen);
                ZugeordneteBuchungenGeandertEvent();
            }
        }

        /// <summary>
        ///     Ordnet die gegebene Buchung(en)
        ///     von den nichtzugeordneten Buchungen den zugeordneten zu.
        /// </summary>
        /// <param name="pBuchungenTOs">
        ///     Liste aller Buchungen, die zugeordnet werden sollen.
        /// </param>
        /// <param name="pParentControl">
        ///     Der Elternelement-View.
        /// </param>
        public virtual void BuchungenZuordnen(IList<NiToBuchung> pBuchungenTOs, Control pParentControl)
        {
            // A null list is ignored, and an empty one changes nothing and raises no event.
            if (pBuchungenTOs == null)            
                return;

            bool lNichtZugeordneteGeaendert = false;
            bool lZugeordneteGeaendert = false;

            // Each booking is removed from the unassigned list if present and added to the
            // assigned list if absent, using the list's equality check. Duplicates in the input
            // and bookings already assigned are therefore harmless, and a booking found in neither
            // list is simply added as assigned. For example, input A, B, A with A unassigned and B
            // already assigned moves A once, leaves B alone and fires each event once.
            foreach (NiToBuchung lBuchung in pBuchungenTOs)
            {
                if (mNichtZugeordneteBuchungen.Contains(lBuchung))
                {
                    mNichtZugeordneteBuchungen.Remove(lBuchung);
                    lNichtZugeordneteGeaendert = true;
                }

                if (!mZugeordneteBuchungen.Contains(lBuchung))
                {
                    mZugeordneteBuchungen.Add(lBuchung);
                    lZugeordneteGeaendert = true;
                }
            }

            // An event fires only for a list that actually changed, after that list has been
            // re-sorted.
            if (lNichtZugeordneteGeaendert && NichtZugeordneteBuchungenGeandertEvent != null)
            {
                BuchungenListeSortieren(ref mNichtZugeordneteBuchungen);
                NichtZugeordneteBuchungenGeandertEvent();
            }

            if (lZugeordneteGeaendert && ZugeordneteBuchungenGeandertEvent != null)
            {
                BuchungenListeSortieren(ref mZugeordneteBuchungen);
                ZugeordneteBuchungenGeandertEvent();
            }
        }

        /// <summary>
        ///     Hebt die Zuordnung der vorher zugeordneten Buchungen auf.
        /// </summary>
        /// <param name="pBuchungenTOs">
        ///     Die wiederhergzustellenden Buchungen.
        /// </param>
        public virtual void BuchungenZuordnungAufheben(IList<NiToBuchung> pBuchungenTOs)
        {
            if (pBuchungenTOs == null)            
                return;

            bool lNichtZugeordneteGeaendert = false;
            bool lZugeordneteGeaendert = false;

            foreach (NiToBuchung lBuchung in pBuchungenTOs)
            {
                if (mZugeordneteBuchungen.Contains(lBuchung))
                {
                    mZugeordneteBuchungen.Remove(lBuchung);
                    lZugeordneteGeaendert = true;
                }

                // The order reference and gross difference are reset only for bookings that enter
                // the unassigned list; a booking already there keeps its values.
                if (!mNichtZugeordneteBuchungen.Contains(lBuchung))
                {
                    // Bestellnummer zurückenehmen.
                    lBuchung.Auftrag = null;
                    lBuchung.Tk.Auftrag = NeToMemberStatus.Unberuehrt;
                    lBuchung.BruttoAuftragsDifferenz = 0;
                    lBuchung.Tk.BruttoAuftragsDifferenz = NeToMemberStatus.Unberuehrt;

                    mNichtZugeordneteBuchungen.Add(lBuchung);
                    lNichtZugeordneteGeaendert = true;

                }
            }

            if (lNichtZugeordneteGeaendert && NichtZugeordneteBuchungenGeandertEvent != null)
            {
                BuchungenListeSortieren(ref mNichtZugeordneteBuchungen);
                NichtZugeordneteBuchungenGeandertEvent();
            }

            if (lZugeordneteGeaendert && ZugeordneteBuchungenGeandertEvent != null)
            {
                BuchungenListeSortieren(ref mZugeordneteBuchungen);
                ZugeordneteBuchungenGeandertEvent();
            }
        }

        /// <summary>
        ///     Sortiert die Buchungsliste sortieren nach Buchungsdatum aufsteigend, dann nach Bezeichnung aufsteigend.
        /// </summary>
        /// <param name="pBuchungenTOListe">
        ///   Die zu sortierende Liste.
        /// </param>
        private void BuchungenListeSortieren(ref IList<NiToBuchung> pBuchungenTOListe)
        {            
            // OrderBy is stable, so bookings with equal date and name keep their previous relative
            // order; for example, two bookings on the same day named B and A end up as A, B. The
            // result is a new List written back through ref, which replaces the field the caller
            // passed.
            pBuchungenTOListe = pBuchungenTOListe.OrderBy(b => b.Datum).ThenBy(b => b.Name).ToList();
        }

        /// <summary>
        ///     Ermittelt die IdentifikationsNr in der angegebenen Buchung.
        /// </summary>
        /// <param name="pBuchung">
        ///   Die die zu untersuchende Buchung.
        /// </param>
        /// <param name="pSucheImBetreff">
        ///   true=der Betreff wird verwendet.
        /// </param>
        /// <param name="pSucheImVerwendungszweck">
        ///   true=der Verwendungszweck wird verwendet.
        /// </param>
        /// <param name="pBeliebigeZahlenSuchen">
        ///   true=Beliebige Zahlen suchen.
        /// </param>
        /// <param name="pSuchmusterVerwenden">
        ///   true=Mit Muster suchen.
        /// </param>
        /// <param name="pSuchmuster">
        ///   Muster.
        /// </param>
        /// <returns>IdentifikationsNr</returns>
        protected virtual IList<String> IdentifikationsNrErmitteln(NiToBuchung pBuchung,
            bool pSucheImBetreff, bool pSucheImVerwendungszweck,
            bool pBeliebigeZahlenSuchen, bool pSuchmusterVerwenden, String pSuchmuster)
        {
            // Digit runs are collected first and pattern matches second, into one shared list, so
            // a value found by both searches appears only once, at its first position.
            IList<String> lIdentifikationsNr = new List<String>();

            // Both searches read only Verwendungszweck and require pSucheImVerwendungszweck as
            // well as their own flag. With pSucheImVerwendungszweck false, the result is an empty
            // list.
            if (pBeliebigeZahlenSuchen)
            {
                if (pSucheImVerwendungszweck)
                {
                    BeliebigeZahlenSuchen(ref lIdentifikationsNr, pBuchung.Verwendungszweck);
                }
            }

            if (pSuchmusterVerwenden)
            {
                if (pSucheImVerwendungszweck)
                {
                    NachSuchmusterSuchen(ref lIdentifikationsNr, pSuchmuster, pBuchung.Verwendungszweck);
                }
            }

            return lIdentifikationsNr;
        }

        /// <summary>
        ///     Ermittelt Zahlen im angegebenen Text.
        /// </summary>
        /// <param name="pIdentifikationsNr">
        ///   Referenz auf der Liste.
        /// </param>        
        /// <param name="pText">
        ///   Text der untersucht werden soll.
        /// </param>
        private void BeliebigeZahlenSuchen(ref IList<String> pIdentifikationsNr, String pText)
        {            
            // Every maximal run of ASCII digits counts, with no length limit and leading zeros
            // kept. For example, Order 4711 inv 4711-22 yields 4711 and 22, and the repeated 4711
            // is dropped. A null text makes Regex.Matches throw ArgumentNullException.
            Regex lRegex = new Regex("[0-9]+"); // Die Definition, was für uns eine Zahl ist
            MatchCollection lMatch = lRegex.Matches(pText);

            foreach (Match lM in lMatch)
            {
                // Wenn die Identifikationsnummer schon in der Liste enthalten ist, speichern wir sie nicht noch ein zweites Mal
                if (!pIdentifikationsNr.Contains(lM.Value))
                {
                    pIdentifikationsNr.Add(lM.Value);
                }
            }
        }

        /// <summary>
        ///     Ermittelt Zeichenketten im angegebenen Text.
        /// </summary>
        /// <param name="pIdentifikationsNr">
        ///   Referenz auf der Liste.
        /// </param>
        /// <param name="pSuchmuster">
        ///   Suchmuster.
        /// </param>
        /// <param name="pText">
        ///   Text der untersucht werden soll.
        /// </param>
        private void NachSuchmusterSuchen(ref IList<String> pIdentifikationsNr, String pSuchmuster, String pText)
        {
            // The pattern is a .NET regular expression built anew on each call. An invalid pattern
            // throws ArgumentException and a null text throws ArgumentNullException, and neither
            // is caught here.
            Regex lRegex = new Regex(pSuchmuster);
            MatchCollection lMatch = lRegex.Matches(pText);

            // Only the whole match is stored, not capture groups; for example, pattern AB[0-9]{4}
            // on AB1234, AB1234, AB5678 adds AB1234 and AB5678.
            foreach (Match lM in lMatch)
            {
                // Wenn die Identifikationsnummer schon in der Liste enthalten ist, speichern wir sie nicht noch ein zweites Mal
                if (!pIdentifikationsNr.Contains(lM.Value))
                {
                    pIdentifikationsNr.Add(lM.Value);
                }
            }
        }

        #endregion
    }
}
