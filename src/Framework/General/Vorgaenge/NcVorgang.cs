/*
 * A job with a fixed name, label and kind, plus settable import and export interfaces. NcVorgaenge
 * holds the program-wide general job. NcEinstellungen puts the job's Name first in its keys, so
 * Name decides where the job's settings are stored.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Interface;

namespace GalmeVio.Framework.General.Vorgaenge
{
    public class NcVorgang : NiVorgang
    {
        public string Name { get; private set; }
        public string Bezeichnung { get; private set; }
        public NeVorgangsArten VorgangsArt { get; private set; }
        /// <summary>
        /// These are publicly settable here, although NiVorgang exposes only getters.
        /// </summary>
        public NiInterface ExportInterface { get; set; }
        public NiInterface ImportInterface { get; set; }
        public NiInterfaceItemGroup ExportInterfaceItemGroup { get; set; }
        public NiInterfaceItemGroup ImportInterfaceItemGroup { get; set; }
        public NiInterfaceItem ExportInterfaceItem { get; set; }
        public NiInterfaceItem ImportInterfaceItem { get; set; }

        public NcVorgang(string pName, string pBezeichnung, NeVorgangsArten pVorgangsArt)
        {
            Name = pName;
            Bezeichnung = pBezeichnung;
            VorgangsArt = pVorgangsArt;
        }
    }

    /// <summary>
    /// Die Vorgänge des Programms; der allgemeine Vorgang trägt die programmweiten Einstellungen.
    /// </summary>
    public class NcVorgaenge
    {
        /// <summary>
        /// There is one general job per NcVorgaenge instance, and NcEnvironment keeps a single
        /// static instance.
        /// </summary>
        private readonly NiVorgang mAllgemeinerVorgang = new NcVorgang("Allgemein", "Allgemein", NeVorgangsArten.Allgemein);

        public NiVorgang AllgemeinerVorgang
        {
            get { return mAllgemeinerVorgang; }
        }
    }
}
