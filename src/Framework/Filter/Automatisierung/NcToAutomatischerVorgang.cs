/*
 * Row object for one automated job in the grid, holding the on/off flag, the run status and the
 * schedule list. It takes its display name from the attached job. Its Tk starts with every member
 * Enabled except Name, Aktiviert and Status, which are set to Disabled.
 */
using System.Collections.Generic;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General;

namespace GalmeVio.Framework.Filter.Automatisierung
{
    class NcToAutomatischerVorgang : NcTo
    {
        private bool mAktiviert;
        /// <summary>
        /// A new object starts with status Beendet.
        /// </summary>
        private NeAutomatisierungsStatus mStatus = NeAutomatisierungsStatus.Beendet;
        List<NcZeitplan> mZeitplaene = new List<NcZeitplan>();
        [NaFeldInformation((int)Uebersetzungen.Texte.NeTexte.spTOAktiviert, typeof(Uebersetzungen.Texte))]
        public bool Aktiviert
        {
            get { return mAktiviert; }
            set { mAktiviert = value; }
        }

        [NaFeldInformation((int)Uebersetzungen.Texte.NeTexte.spTOName, typeof(Uebersetzungen.Texte))]
        public string Name
        {
            // Read through Vorgang, so Vorgang must be set before Name is read.
            get { return Vorgang.Bezeichnung; }
        }

        [NaFeldInformation((int)Uebersetzungen.Texte.NeTexte.spTOStatus, typeof(Uebersetzungen.Texte))]
        public NeAutomatisierungsStatus Status
        {
            get { return mStatus; }
            set { mStatus = value; }
        } 

        /// <summary>
        /// The setter accepts any list, null included, while the view calls ToArray on this list
        /// when a row is selected.
        /// </summary>
        public List<NcZeitplan> Zeitplaene
        {
            get { return mZeitplaene; }
            set { mZeitplaene = value; }
        }
        
        public NiVorgang Vorgang { get; set; }
        public NcExportFilterController ExportFilterController { get; set; }
        public NcTkAutomatischerVorgang Tk { get; set; }
        
        public NcToAutomatischerVorgang()
            : base()
        {
            // Tk is created first so the three lines below can override the Enabled value its
            // constructor gave every member.
            this.Tk = new NcTkAutomatischerVorgang();
            this.Tk.Name = Common.Enumerations.NeToMemberStatus.Disabled;
            this.Tk.Aktiviert = Common.Enumerations.NeToMemberStatus.Disabled;
            this.Tk.Status = Common.Enumerations.NeToMemberStatus.Disabled;
        }
    }
}
