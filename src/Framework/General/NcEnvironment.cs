using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Dokumentation.Hilfe;
using GalmeVio.Framework.Einstellungen;
using GalmeVio.Framework.General.ThreadPool;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.GUI.HauptMenue;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;

namespace GalmeVio.Framework.General
{
    /// <summary>
    /// Die programmweiten Dienste: Log, Rechteverwaltung, Vorgänge, Hauptfenster, ThreadPool und Verzeichnisse.
    /// </summary>
    public static class NcEnvironment
    {
        private static NcLogger mLog;
        private static NcPropEinstellungen mProgrammEinstellungen;
        private static readonly NcVorgaenge mVorgaenge = new NcVorgaenge();
        private static readonly NcHilfe mHilfe = new NcHilfe();
        private static readonly NcStartUpShutDown mStartUpShutDown = new NcStartUpShutDown();
        private static readonly NcThreadPool mThreadPool = new NcThreadPool();

        /// <summary>
        /// Das Hauptfenster trägt sich bei seiner Erzeugung hier ein.
        /// </summary>
        public static Form GUIForm { get; set; }
        public static NiDesign Design { get; set; }
        /// <summary>
        /// Das Fenster, in dessen Mitte die Einstellungsseiten stehen.
        /// </summary>
        public static NiDesign EinstellungenDesign { get; set; }
        public static NcHauptMenue HauptMenue { get; set; }

        public static NcThreadPool ThreadPool
        {
            get { return mThreadPool; }
        }

        public static string ProgrammVerzeichnis
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string DatenVerzeichnis
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalmeVio"); }
        }

        /// <summary>
        /// Der Ordner "log" neben dem Programm: dort liegen die Logdatei und das Automatisierungsprotokoll.
        /// </summary>
        public static string LogVerzeichnis
        {
            get { return Path.Combine(ProgrammVerzeichnis, "log"); }
        }

        /// <summary>
        /// Die geltenden Programm-Einstellungen; eine neu gesetzte Instanz übernimmt das Hauptfenster.
        /// </summary>
        public static NcPropEinstellungen ProgrammEinstellungen
        {
            get { return mProgrammEinstellungen ?? (mProgrammEinstellungen = new NcPropEinstellungen()); }
            set
            {
                mProgrammEinstellungen = value;
                if (GUIForm is NcHauptfenster)
                    ((NcHauptfenster)GUIForm).EinstellungenUebernehmen();
            }
        }

        /// <summary>
        /// Die eingerichteten E-Mail-Konten.
        /// </summary>
        public static List<string> EmailKonten { get; } = new List<string>();

        public static NcLogger Log
        {
            get { return mLog ?? (mLog = new NcLogger()); }
        }

        public static NcRechteverwaltung Rechteverwaltung
        {
            get { return NcRechteverwaltung.Handle; }
        }

        public static NcStartUpShutDown StartUpShutDown
        {
            get { return mStartUpShutDown; }
        }

        public static NcHilfe Hilfe
        {
            get { return mHilfe; }
        }

        public static NcVorgaenge Vorgaenge
        {
            get { return mVorgaenge; }
        }
    }
}
