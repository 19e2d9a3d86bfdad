/*
 * One schedule of an automated job. Its values live in NcPropZeitplan under the job and the
 * schedule ID; the schedule reads them once and writes them back in Speichern. IstFaellig decides
 * whether a run is due at a given moment, given when the job last started: an interval schedule
 * within its daily time window once the interval has passed; every other kind at a start time of a
 * day it names (every day, the ticked weekdays, or in the ticked months the given days or the
 * ticked weekdays of the given weeks) that was not yet passed by the last start. Weekdays are
 * stored as numbers (0 Sunday to 6 Saturday), months, days and weeks of a month from 1, start
 * times as HH:mm.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    public class NcZeitplan
    {
        public long ID { get; set; }
        internal NcToAutomatischerVorgang AutomatischerVorgang { get; private set; }
        public NeAusfuehrungsArten AusfuehrungsArt { get; set; }
        public NeAusfuehrungsArtenMonatlich AusfuehrungsArtMonatlich { get; set; }
        public List<string> StartZeitpunkte { get; set; }
        public double Intervall { get; set; }
        public DateTime StartZeitIntervall { get; set; }
        public DateTime EndZeitIntervall { get; set; }
        public bool IntervallNeustartNachVorgangsEnde { get; set; }
        public List<string> WochenTage { get; set; }
        public List<string> Monate { get; set; }
        public List<string> Tage { get; set; }
        public List<string> Wochen { get; set; }

        internal NcZeitplan(NcToAutomatischerVorgang pAutomatischerVorgang)
            : this(pAutomatischerVorgang, 0)
        {
        }

        internal NcZeitplan(NcToAutomatischerVorgang pAutomatischerVorgang, long pID)
        {
            AutomatischerVorgang = pAutomatischerVorgang;
            ID = pID;
            NcPropZeitplan xProp = new NcPropZeitplan(pAutomatischerVorgang.Vorgang, pID);
            AusfuehrungsArt = xProp.AusfuehrungsArt;
            AusfuehrungsArtMonatlich = xProp.AusfuehrungsArtMonatlich;
            StartZeitpunkte = xProp.StartZeitpunkte;
            Intervall = xProp.Intervall;
            StartZeitIntervall = xProp.StartZeitIntervall;
            EndZeitIntervall = xProp.EndZeitIntervall;
            IntervallNeustartNachVorgangsEnde = xProp.IntervallNeustartNachVorgangsEnde;
            WochenTage = xProp.WochenTage;
            Monate = xProp.Monate;
            Tage = xProp.Tage;
            Wochen = xProp.Wochen;
        }

        internal void Speichern()
        {
            NcPropZeitplan xProp = new NcPropZeitplan(AutomatischerVorgang.Vorgang, ID);
            xProp.AusfuehrungsArt = AusfuehrungsArt;
            xProp.AusfuehrungsArtMonatlich = AusfuehrungsArtMonatlich;
            xProp.StartZeitpunkte = StartZeitpunkte;
            xProp.Intervall = Intervall;
            xProp.StartZeitIntervall = StartZeitIntervall;
            xProp.EndZeitIntervall = EndZeitIntervall;
            xProp.IntervallNeustartNachVorgangsEnde = IntervallNeustartNachVorgangsEnde;
            xProp.WochenTage = WochenTage;
            xProp.Monate = Monate;
            xProp.Tage = Tage;
            xProp.Wochen = Wochen;
        }

        /// <summary>
        /// Ob zu pJetzt ein Lauf fällig ist, wenn der Vorgang zuletzt zu pLetzterStart begann
        /// (null: noch nie).
        /// </summary>
        public bool IstFaellig(DateTime pJetzt, DateTime? pLetzterStart)
        {
            if (AusfuehrungsArt == NeAusfuehrungsArten.Intervall)
            {
                TimeSpan xUhrzeit = pJetzt.TimeOfDay;
                return xUhrzeit >= StartZeitIntervall.TimeOfDay && xUhrzeit <= EndZeitIntervall.TimeOfDay
                    && (pLetzterStart == null || pJetzt >= pLetzterStart.Value.AddMinutes(Intervall));
            }
            if (!TagPasst(pJetzt))
                return false;
            return StartZeitpunkte.Select(z => pJetzt.Date + TimeSpan.ParseExact(z, @"hh\:mm", CultureInfo.InvariantCulture))
                .Any(z => z <= pJetzt && (pLetzterStart == null || pLetzterStart.Value < z));
        }

        private bool TagPasst(DateTime pTag)
        {
            string xWochentag = ((int)pTag.DayOfWeek).ToString();
            switch (AusfuehrungsArt)
            {
                case NeAusfuehrungsArten.Woechentlich:
                    return WochenTage.Contains(xWochentag);
                case NeAusfuehrungsArten.Monatlich:
                    if (!Monate.Contains(pTag.Month.ToString()))
                        return false;
                    if (AusfuehrungsArtMonatlich == NeAusfuehrungsArtenMonatlich.Tage)
                        return Tage.Contains(pTag.Day.ToString());
                    return Wochen.Contains(((pTag.Day - 1) / 7 + 1).ToString()) && WochenTage.Contains(xWochentag);
                default:
                    return true;
            }
        }

        public override string ToString()
        {
            if (AusfuehrungsArt == NeAusfuehrungsArten.Intervall)
                return string.Format("Alle {0} Minuten von {1:HH:mm} bis {2:HH:mm}", Intervall, StartZeitIntervall, EndZeitIntervall);
            return string.Format("{0} um {1}", AusfuehrungsArt, string.Join(", ", StartZeitpunkte));
        }
    }
}
