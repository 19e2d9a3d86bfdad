/*
 * The automated jobs of the program. The start registers each job with the way to create its
 * export filter; the model keeps one row object per job with its on/off switch and its schedules,
 * both stored per job (NcPropAutomatisierung, NcPropZeitplan). Every half minute Pruefen looks for
 * switched-on jobs that are not running and have a due schedule; for each it creates the job's
 * export filter in automated mode and calls AutomatisieungStarten, which runs the fetch and the
 * transfer on the automatic task group and reports start and end to the automation log. The end
 * of the job's last step sets it back to Beendet. Every change but the switch, which the view
 * itself shows, is reported through AutomatischeVorgaengeGeandertEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    public class NcAutomatisierungsModel
    {
        public delegate void NdAutomatischeVorgaengeGeandert();

        public event NdAutomatischeVorgaengeGeandert AutomatischeVorgaengeGeandertEvent;

        private static NcAutomatisierungsModel mHandle;
        private readonly List<NcToAutomatischerVorgang> mAutomatischeVorgaenge = new List<NcToAutomatischerVorgang>();
        private readonly Dictionary<NcToAutomatischerVorgang, NiExportFilter> mFilter = new Dictionary<NcToAutomatischerVorgang, NiExportFilter>();
        private readonly Dictionary<NcToAutomatischerVorgang, DateTime> mLetzterStart = new Dictionary<NcToAutomatischerVorgang, DateTime>();
        private readonly Dictionary<NcToAutomatischerVorgang, DateTime> mLetztesEnde = new Dictionary<NcToAutomatischerVorgang, DateTime>();
        private readonly System.Threading.Timer mTimer;

        public static NcAutomatisierungsModel Handle
        {
            get { return mHandle ?? (mHandle = new NcAutomatisierungsModel()); }
        }

        private NcAutomatisierungsModel()
        {
            mTimer = new System.Threading.Timer(z => Pruefen(DateTime.Now), null, 30000, 30000);
        }

        internal List<NcToAutomatischerVorgang> AutomatischeVorgaenge
        {
            get { return mAutomatischeVorgaenge; }
        }

        /// <summary>
        /// Nimmt einen Vorgang in die Automatisierung auf; pFilter erzeugt seinen Exportfilter.
        /// </summary>
        public void VorgangHinzufuegen(NiVorgang pVorgang, NiExportFilter pFilter)
        {
            NcToAutomatischerVorgang xTo = new NcToAutomatischerVorgang { Vorgang = pVorgang };
            NcPropAutomatisierung xProp = new NcPropAutomatisierung(pVorgang);
            xTo.Aktiviert = xProp.Aktiviert;
            xTo.Zeitplaene = xProp.ZeitplanIDs.Select(id => new NcZeitplan(xTo, id)).ToList();
            mAutomatischeVorgaenge.Add(xTo);
            mFilter[xTo] = pFilter;
            Geaendert();
        }

        /// <summary>
        /// Erstellt die Ansicht der automatischen Vorgänge, deren Aktionen dieses Model ausführt.
        /// </summary>
        public NcAutomatisierungsView ViewErstellen()
        {
            NcAutomatisierungsView xView = new NcAutomatisierungsView(this) { Dock = System.Windows.Forms.DockStyle.Fill };
            xView.ZeitplanHinzufuegenEvent += ZeitplanSpeichern;
            xView.ZeitplanBearbeitenEvent += ZeitplanSpeichern;
            xView.ZeitplanLoeschenEvent += ZeitplanLoeschen;
            xView.AktivStatusGeandertEvent += AktivStatusSpeichern;
            Geaendert();
            return xView;
        }

        internal void ZeitplanSpeichern(NcZeitplan pZeitplan)
        {
            NcToAutomatischerVorgang xTo = pZeitplan.AutomatischerVorgang;
            if (!xTo.Zeitplaene.Contains(pZeitplan))
            {
                pZeitplan.ID = xTo.Zeitplaene.Select(z => z.ID).DefaultIfEmpty(0).Max() + 1;
                xTo.Zeitplaene.Add(pZeitplan);
                new NcPropAutomatisierung(xTo.Vorgang).ZeitplanIDs = xTo.Zeitplaene.Select(z => z.ID).ToList();
            }
            pZeitplan.Speichern();
            Geaendert();
        }

        internal void ZeitplanLoeschen(NcZeitplan pZeitplan)
        {
            NcToAutomatischerVorgang xTo = pZeitplan.AutomatischerVorgang;
            xTo.Zeitplaene.Remove(pZeitplan);
            new NcPropAutomatisierung(xTo.Vorgang).ZeitplanIDs = xTo.Zeitplaene.Select(z => z.ID).ToList();
            Geaendert();
        }

        /// <summary>
        /// Speichert den Schalter, den die Ansicht schon zeigt; sie wird dafür nicht neu gefüllt.
        /// </summary>
        internal void AktivStatusSpeichern(NcToAutomatischerVorgang pTo)
        {
            new NcPropAutomatisierung(pTo.Vorgang).Aktiviert = pTo.Aktiviert;
        }

        /// <summary>
        /// Startet jeden eingeschalteten, nicht laufenden Vorgang, von dessen Zeitplänen einer zu
        /// pJetzt fällig ist.
        /// </summary>
        public void Pruefen(DateTime pJetzt)
        {
            foreach (NcToAutomatischerVorgang xTo in mAutomatischeVorgaenge.ToArray())
            {
                if (!xTo.Aktiviert || xTo.Status == NeAutomatisierungsStatus.Laeuft)
                    continue;
                if (xTo.Zeitplaene.Any(z => z.IstFaellig(pJetzt, LetzterLauf(xTo, z))))
                    Starten(xTo, pJetzt);
            }
        }

        private DateTime? LetzterLauf(NcToAutomatischerVorgang pTo, NcZeitplan pZeitplan)
        {
            DateTime xZeit;
            Dictionary<NcToAutomatischerVorgang, DateTime> xLaeufe = pZeitplan.IntervallNeustartNachVorgangsEnde ? mLetztesEnde : mLetzterStart;
            return xLaeufe.TryGetValue(pTo, out xZeit) ? xZeit : (DateTime?)null;
        }

        private void Starten(NcToAutomatischerVorgang pTo, DateTime pJetzt)
        {
            mLetzterStart[pTo] = pJetzt;
            pTo.Status = NeAutomatisierungsStatus.Laeuft;
            Geaendert();
            try
            {
                NcExportFilterController xFilter = (NcExportFilterController)mFilter[pTo].ExportFilterErstellenDelegate(pTo.Vorgang, true);
                pTo.ExportFilterController = xFilter;
                xFilter.VorgangBeendetEvent += v => Beendet(pTo);
                xFilter.AutomatisieungStarten();
            }
            catch (Exception xFehler)
            {
                NcEnvironment.Log.Error(pTo.Vorgang, xFehler, true, xFehler.Message);
                Beendet(pTo);
            }
        }

        private void Beendet(NcToAutomatischerVorgang pTo)
        {
            mLetztesEnde[pTo] = DateTime.Now;
            pTo.Status = NeAutomatisierungsStatus.Beendet;
            Geaendert();
        }

        private void Geaendert()
        {
            if (AutomatischeVorgaengeGeandertEvent != null)
                AutomatischeVorgaengeGeandertEvent();
        }
    }

    /// <summary>
    /// Ob ein Vorgang automatisch läuft und welche Zeitpläne er hat.
    /// </summary>
    public class NcPropAutomatisierung : NcEinstellungen
    {
        public NcPropAutomatisierung(NiVorgang pVorgang)
            : base(pVorgang)
        {
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public bool Aktiviert
        {
            get { return this.EigenschaftLaden(false, () => this.Aktiviert); }
            set { this.EigenschaftGeandert(() => this.Aktiviert, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public List<long> ZeitplanIDs
        {
            get { return this.EigenschaftLaden(new List<long>(), () => this.ZeitplanIDs); }
            set { this.EigenschaftGeandert(() => this.ZeitplanIDs, value); }
        }
    }
}
