/*
 * Holds the stored settings of one schedule: run mode, monthly mode, start times, interval, daily
 * time window, restart flag, and the weekdays, days, weeks and months it applies to. Every value
 * except the highest schedule ID is read through EigenschaftLaden and written through
 * EigenschaftGeandert, both from the NcEinstellungen base. Each call uses a lambda that names the
 * property, so no property name appears as a string. Each setting carries the NaEinstellung
 * attribute of type eigeneEinstellung. An instance is tied to a job object and, through the second
 * constructor, also to a schedule ID.
 */
using System;
using GalmeVio.Framework.General;
using System.Collections.Generic;
using System.Linq.Expressions;
using Vorgaenge = GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    class NcPropZeitplan : NcEinstellungen
    {
        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public long MaximaleZeitplanID { get; set; }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public NeAusfuehrungsArten AusfuehrungsArt
        {
            // The first argument is the default, here Intervall; the lambda tells the base which
            // property is meant.
            get { return this.EigenschaftLaden(NeAusfuehrungsArten.Intervall, () => this.AusfuehrungsArt); }
            set { this.EigenschaftGeandert(() => this.AusfuehrungsArt, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public NeAusfuehrungsArtenMonatlich AusfuehrungsArtMonatlich
        {
            // Defaults to Tage.
            get { return this.EigenschaftLaden(NeAusfuehrungsArtenMonatlich.Tage, () => this.AusfuehrungsArtMonatlich); }
            set { this.EigenschaftGeandert(() => this.AusfuehrungsArtMonatlich, value); }
        }
        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public List<string> StartZeitpunkte
        {
            // A new empty list is built as the default argument on every read; the entries are
            // kept as strings.
            get { return this.EigenschaftLaden(new List<string>(), () => this.StartZeitpunkte); }
            set { this.EigenschaftGeandert(() => this.StartZeitpunkte, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public double Intervall
        {
            // Defaults to 15.0.
            get { return this.EigenschaftLaden(15.0d, () => this.Intervall); }
            set { this.EigenschaftGeandert(() => this.Intervall, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public DateTime StartZeitIntervall
        {
            // Defaults to midnight; with the end default of 23:59:59 on the same day, the default
            // window spans the whole day.
            get { return this.EigenschaftLaden(new DateTime(2011, 1, 1, 0, 0, 0), () => this.StartZeitIntervall); }
            set { this.EigenschaftGeandert(() => this.StartZeitIntervall, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public DateTime EndZeitIntervall
        {
            get { return this.EigenschaftLaden(new DateTime(2011, 1, 1, 23, 59, 59), () => this.EndZeitIntervall); }
            set { this.EigenschaftGeandert(() => this.EndZeitIntervall, value); }
        }
        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public bool IntervallNeustartNachVorgangsEnde
        {
            // Defaults to false.
            get { return this.EigenschaftLaden(false, () => this.IntervallNeustartNachVorgangsEnde); }
            set { this.EigenschaftGeandert(() => this.IntervallNeustartNachVorgangsEnde, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public List<string> WochenTage
        {
            get { return this.EigenschaftLaden(new List<string>(), () => this.WochenTage); }
            set { this.EigenschaftGeandert(() => this.WochenTage, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public List<string> Monate
        {
            get { return this.EigenschaftLaden(new List<string>(), () => this.Monate); }
            set { this.EigenschaftGeandert(() => this.Monate, value); }
        }

        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public List<string> Tage
        {
            get { return this.EigenschaftLaden(new List<string>(), () => this.Tage); }
            set { this.EigenschaftGeandert(() => this.Tage, value); }
        }


        [Framework.General.Attribute.NaEinstellung(Framework.General.Attribute.NaEinstellung.NeEinstellungsTyp.eigeneEinstellung)]
        public List<string> Wochen
        {
            get { return this.EigenschaftLaden(new List<string>(), () => this.Wochen); }
            set { this.EigenschaftGeandert(() => this.Wochen, value); }
        }


        /// <summary>
        /// Without an ID the base receives only the job.
        /// </summary>
        public NcPropZeitplan(Vorgaenge.NiVorgang pVorgang)
            :base(pVorgang)
        {
        }

        /// <summary>
        /// The numeric ID is handed to the base as text, for example 42 becomes "42".
        /// </summary>
        public NcPropZeitplan(Vorgaenge.NiVorgang pVorgang, long pID)
            : base(pVorgang, pID.ToString())
        {
        }

    }
}
