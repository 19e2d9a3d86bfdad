/*
 * The states of a wizard are settings pages shown one after the other. The model knows the pages
 * and the current one, moves forward, back or to a chosen page (each time the page being left is
 * asked whether it may be left, saving its changes), and on finishing saves every page. The
 * overall status is the worst status of the pages.
 */
using System.Collections.Generic;
using System.Linq;
using GalmeVio.Filter;
using GalmeVio.Framework.Filter.Export;

namespace GalmeVio.Framework.GUI.Wizard
{
    /// <summary>
    /// Wie ein Assistent endete.
    /// </summary>
    public enum NeWizardErgebnis
    {
        Fertiggestellt,
        Abgebrochen,
        Fehler,
    }

    public abstract class NcWizardModel
    {
        public delegate void NdWizardZustandGeaendert();

        public event NdWizardZustandGeaendert WizardZustandGeaendertEvent;

        public List<NcFilterItemEinstellung> WizardZustaende { get; protected set; }
        public int AktuellerZustand { get; private set; }
        public NeWizardErgebnis? Ergebnis { get; private set; }

        protected NcWizardModel()
        {
            WizardZustaende = new List<NcFilterItemEinstellung>();
        }

        public NcFilterItemEinstellung AktuelleSeite
        {
            get { return AktuellerZustand < WizardZustaende.Count ? WizardZustaende[AktuellerZustand] : null; }
        }

        public void ZuNaechstemWizardZustandWechseln()
        {
            WizardZustandWechseln(AktuellerZustand + 1);
        }

        public void ZuLetztemWizardZustandWechseln()
        {
            WizardZustandWechseln(AktuellerZustand - 1);
        }

        public void WizardZustandWechseln(int pZustand)
        {
            if (pZustand < 0 || pZustand >= WizardZustaende.Count || pZustand == AktuellerZustand)
                return;
            if (AktuelleSeite != null && !AktuelleSeite.BeforeControlVerlassen(false))
                return;
            AktuellerZustand = pZustand;
            AktuelleSeite.OnControlAngezeigt();
            Geaendert();
        }

        public void WizardAbbrechen()
        {
            Ergebnis = NeWizardErgebnis.Abgebrochen;
            Geaendert();
        }

        public void WizardSpeichernUndBeenden()
        {
            foreach (NcFilterItemEinstellung xSeite in WizardZustaende)
                xSeite.EinstellungenSpeichern();
            Ergebnis = NeWizardErgebnis.Fertiggestellt;
            Geaendert();
        }

        /// <summary>
        /// Lädt jede Seite und ermittelt ihren Status.
        /// </summary>
        public void WizardStatiErmitteln()
        {
            Ergebnis = null;
            foreach (NcFilterItemEinstellung xSeite in WizardZustaende)
            {
                xSeite.OnControlAngezeigt();
                xSeite.StatusErmitteln();
            }
        }

        public NeEinstellungenStatus GesamtStatusErmitteln()
        {
            WizardStatiErmitteln();
            return WizardZustaende.Select(s => s.Status ?? NeEinstellungenStatus.RotNichtVorhanden).DefaultIfEmpty(NeEinstellungenStatus.Vollstaendig).Min();
        }

        private void Geaendert()
        {
            if (WizardZustandGeaendertEvent != null)
                WizardZustandGeaendertEvent();
        }
    }
}
