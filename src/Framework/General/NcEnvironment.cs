using System;
using System.IO;
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.Dokumentation.Hilfe;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;

namespace GalmeVio.Framework.General
{
    /// <summary>
    /// Die programmweiten Dienste: Log, Rechteverwaltung, Vorgänge und Verzeichnisse.
    /// </summary>
    public static class NcEnvironment
    {
        private static NcLogger mLog;
        private static readonly NcVorgaenge mVorgaenge = new NcVorgaenge();
        private static readonly NcHilfe mHilfe = new NcHilfe();
        private static readonly NcStartUpShutDown mStartUpShutDown = new NcStartUpShutDown();

        public static string ProgrammVerzeichnis
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public static string DatenVerzeichnis
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GalmeVio"); }
        }

        public static string LogVerzeichnis
        {
            get { return Path.Combine(DatenVerzeichnis, "log"); }
        }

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
