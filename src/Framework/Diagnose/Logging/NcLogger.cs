/*
 * Sends each log call to one of two log4net loggers, chosen by the pAutomatisiert flag that every
 * level method takes. Both loggers write to one shared rolling file. Each also has its own event
 * appender, and both appenders feed one handler that re-raises the entry to subscribers and keeps
 * it in an in-memory list. When a Vorgang is passed, the exception is wrapped in or tagged as a
 * NexException that carries it. Start and end reports of automated groups are also appended, under
 * a lock, to a separate text log that is archived per day and pruned after seven days.
 */
namespace GalmeVio.Framework.Diagnose.Logging
{
    using log4net;
    using log4net.Appender;
    using log4net.Config;
    using log4net.Core;
    using log4net.Layout;
    using log4net.Repository.Hierarchy;
    using GalmeVio.Common.Enumerations;
    using GalmeVio.Common.Framework.Konfiguratoren;
    using GalmeVio.Framework.General;
    using GalmeVio.Framework.General.Exceptions;
    using GalmeVio.Framework.General.Vorgaenge;
    using GalmeVio.Framework.Konfiguratoren.LoggingKonfigurator;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Threading;

    /// <summary>
    /// Loggers and appenders are registered by name in log4net's global repository. A second
    /// instance of this class therefore adds another set of appenders to the same two named loggers
    /// instead of getting loggers of its own.
    /// </summary>
    public class NcLogger : NiLogger
    {
        /// <summary>
        /// Named "OscWareHauptLog". It receives every call whose pAutomatisiert flag is false.
        /// </summary>
        private ILog mLogger;
        /// <summary>
        /// Named "OscWareAutomatisierungsLog". It receives calls with pAutomatisiert true, shares
        /// the file appender with mLogger and has its own event appender.
        /// </summary>
        private ILog mLoggerAutomatisiert;
        /// <summary>
        /// Stays null until Initialisieren runs.
        /// </summary>
        private NiLoggingBerichte mLoggingBerichte;
        /// <summary>
        /// Invocation list behind NeuerLoggingEintragEvent. It is read without a lock when raised
        /// and is replaced only through the compare-exchange loops in the event accessors.
        /// </summary>
        private NdNeuerLoggingEintrag mNeuerLoggingEintrag;
        /// <summary>
        /// Invocation list behind NeuerLoggingVorgangEvent, maintained the same way as
        /// mNeuerLoggingEintrag and raised from VorgangStatusMelden.
        /// </summary>
        private NdNeuerLoggingVorgang mNeuerLoggingVorgang;

        /// <summary>
        /// Returns the live list, not a copy, so callers see entries appended later. In this class
        /// entries are only ever added to it.
        /// </summary>
        public List<NiLoggingEintrag> LoggingEintraege
        {
            get
            {
                return this.mLoggingEintraege;
            }
        }

        /// <summary>
        /// Returns null until Initialisieren has created the controller.
        /// </summary>
        public NiLoggingBerichte LoggingBerichte
        {
            get
            {
                return this.mLoggingBerichte;
            }
        }

        /// <summary>
        /// Lock-free accessors. Each loop reads mNeuerLoggingEintrag, builds the new delegate and
        /// stores it only if mNeuerLoggingEintrag still holds the value it read. If another thread
        /// changed mNeuerLoggingEintrag in between, CompareExchange returns that newer value and the
        /// loop retries with it, so a concurrent subscription is not lost.
        /// </summary>
        public event NdNeuerLoggingEintrag NeuerLoggingEintragEvent
        {
            add
            {
                NdNeuerLoggingEintrag lAktuell = this.mNeuerLoggingEintrag;
                NdNeuerLoggingEintrag lVorher;
                do
                {
                    lVorher = lAktuell;
                    // Delegate.Combine with a null lVorher returns value itself, so the first
                    // subscriber needs no special case.
                    NdNeuerLoggingEintrag lNeu = (NdNeuerLoggingEintrag) Delegate.Combine(lVorher, value);
                    lAktuell = Interlocked.CompareExchange<NdNeuerLoggingEintrag>(ref this.mNeuerLoggingEintrag, lNeu, lVorher);
                }
                while (lAktuell != lVorher);
            }
            remove
            {
                NdNeuerLoggingEintrag lAktuell = this.mNeuerLoggingEintrag;
                NdNeuerLoggingEintrag lVorher;
                do
                {
                    lVorher = lAktuell;
                    // Removing a handler that isn't subscribed leaves the list unchanged. Removing
                    // the last one makes mNeuerLoggingEintrag null, which the raise site checks
                    // for.
                    NdNeuerLoggingEintrag lNeu = (NdNeuerLoggingEintrag) Delegate.Remove(lVorher, value);
                    lAktuell = Interlocked.CompareExchange<NdNeuerLoggingEintrag>(ref this.mNeuerLoggingEintrag, lNeu, lVorher);
                }
                while (lAktuell != lVorher);
            }
        }

        /// <summary>
        /// Same compare-exchange pattern as NeuerLoggingEintragEvent, applied to
        /// mNeuerLoggingVorgang.
        /// </summary>
        public event NdNeuerLoggingVorgang NeuerLoggingVorgangEvent
        {
            add
            {
                NdNeuerLoggingVorgang lAktuell = this.mNeuerLoggingVorgang;
                NdNeuerLoggingVorgang lVorher;
                do
                {
                    lVorher = lAktuell;
                    NdNeuerLoggingVorgang lNeu = (NdNeuerLoggingVorgang) Delegate.Combine(lVorher, value);
                    lAktuell = Interlocked.CompareExchange<NdNeuerLoggingVorgang>(ref this.mNeuerLoggingVorgang, lNeu, lVorher);
                }
                while (lAktuell != lVorher);
            }
            remove
            {
                NdNeuerLoggingVorgang lAktuell = this.mNeuerLoggingVorgang;
                NdNeuerLoggingVorgang lVorher;
                do
                {
                    lVorher = lAktuell;
                    NdNeuerLoggingVorgang lNeu = (NdNeuerLoggingVorgang) Delegate.Remove(lVorher, value);
                    lAktuell = Interlocked.CompareExchange<NdNeuerLoggingVorgang>(ref this.mNeuerLoggingVorgang, lNeu, lVorher);
                }
                while (lAktuell != lVorher);
            }
        }

        /// <summary>
        /// Filled only by EventAppender_NeuerLoggingEintragEvent.
        /// </summary>
        private List<NiLoggingEintrag> mLoggingEintraege = new List<NiLoggingEintrag>();
        /// <summary>
        /// Cached result of the Service right check. Null means not yet checked, so the rights
        /// lookup runs on the first logged entry rather than in the constructor.
        /// </summary>
        private NeRechteStatus? mServiceMode = null;
        /// <summary>
        /// Serializes the automation-log steps of this instance so that renaming, pruning and
        /// appending from different threads never interleave.
        /// </summary>
        private object mLogLock = new object();

        /// <summary>
        /// Creates the loggers first, then makes sure NcEnvironment.LogVerzeichnis exists. A
        /// failure there is reported through NcEnvironment.Log and does not stop construction.
        /// </summary>
        public NcLogger()
        {
            this.LoggerErstellen();
            try
            {
                if (!Directory.Exists(NcEnvironment.LogVerzeichnis))
                {
                    Directory.CreateDirectory(NcEnvironment.LogVerzeichnis);
                }
            }
            catch (Exception exception)
            {
                NcEnvironment.Log.Error(exception, false, exception.Message, new object[0]);
            }
        }

        /// <summary>
        /// Called by both event appenders for every entry, on whatever thread logged it.
        /// Subscribers of NeuerLoggingEintragEvent see every entry, including DEBUG, before the
        /// list filter below applies.
        /// </summary>
        private void EventAppender_NeuerLoggingEintragEvent(NiLoggingEintrag pLoggingEintrag)
        {
            if (this.mNeuerLoggingEintrag != null)
            {
                this.mNeuerLoggingEintrag(pLoggingEintrag);
            }
            if (this.EintragAufnehmen(pLoggingEintrag))
            {
                lock (this.mLoggingEintraege)
                {
                    this.mLoggingEintraege.Add(pLoggingEintrag);
                }
            }
        }

        /// <summary>
        /// Whether the list keeps the entry; the log view shows the entries by the same rule.
        /// </summary>
        public bool EintragAufnehmen(NiLoggingEintrag pLoggingEintrag)
        {
            // The rights lookup runs once per instance, so a later change of the Service right is
            // not picked up here.
            if (!this.mServiceMode.HasValue)
            {
                // base.ToString() is object's ToString, which yields this type's full name; it is
                // the second argument of the rights check.
                this.mServiceMode = new NeRechteStatus?(NcEnvironment.Rechteverwaltung.PruefeRecht("Service", base.ToString()));
            }
            // A DEBUG entry is kept only when the status is ERLAUBT; any non-DEBUG entry is always
            // added. Example: with the right denied, an INFO entry is stored and a DEBUG entry is
            // only passed on to subscribers.
            return (pLoggingEintrag.Level != NeLoggingLevel.DEBUG) || (this.mServiceMode.Value == NeRechteStatus.ERLAUBT);
        }

        /// <summary>
        /// Kept separate from the constructor: LoggingBerichte stays null until this runs, and each
        /// further call replaces the controller with a new one.
        /// </summary>
        public void Initialisieren()
        {
            this.LoggingBerichteEinstellungenErzeugen();
        }

        private void LoggingBerichteEinstellungenErzeugen()
        {
            this.mLoggingBerichte = new NcLoggingKonfiguratorController();
        }

        /// <summary>
        /// BasicConfigurator.Configure puts a console appender on the root logger. The two named
        /// loggers are children of root with log4net's default additivity, so their entries also
        /// reach that console appender.
        /// </summary>
        private void LoggerErstellen()
        {
            BasicConfigurator.Configure();
            this.mLogger = LogManager.GetLogger("OscWareHauptLog");
            this.mLoggerAutomatisiert = LogManager.GetLogger("OscWareAutomatisierungsLog");
            // Each logger gets its own event appender instance, but both call the same handler, so
            // mLoggingEintraege mixes entries from both loggers.
            NcEventAppender appender = CreateEventAppender("OscWareHauptLogEventAppender");
            appender.NeuerLoggingEintragEvent += new NcEventAppender.NdNeuerLoggingEintrag(this.EventAppender_NeuerLoggingEintragEvent);
            AddAppender("OscWareHauptLog", appender);
            appender = CreateEventAppender("OscWareAutomatisierungsLogEventAppender");
            appender.NeuerLoggingEintragEvent += new NcEventAppender.NdNeuerLoggingEintrag(this.EventAppender_NeuerLoggingEintragEvent);
            AddAppender("OscWareAutomatisierungsLog", appender);
            SetLevel("OscWareHauptLog", "DEBUG");
            // The rolling file lies in NcEnvironment.LogVerzeichnis. The automation log in
            // AutomatisierungProtokollieren instead goes to a "log" folder beside the entry
            // assembly, and the two paths need not match.
            string fileName = Path.Combine(NcEnvironment.LogVerzeichnis, "Logdatei.txt");
            // One appender instance is added to both loggers, so both write to the same
            // Logdatei.txt through a single writer.
            IAppender appender2 = CreateFileAppender("Logdatei", fileName);
            AddAppender("OscWareHauptLog", appender2);
            AddAppender("OscWareAutomatisierungsLog", appender2);
            SetLevel("OscWareHauptLog", "DEBUG");
            // At DEBUG, every level this class writes passes both loggers; the only DEBUG
            // filtering happens in the handler's list check.
            SetLevel("OscWareAutomatisierungsLog", "DEBUG");
        }

        /// <summary>
        /// Subscribers are told about every group, automated or not. Only automated groups with
        /// status START or FINALLY also produce a line in the automation log; other statuses write
        /// nothing there.
        /// </summary>
        public void VorgangStatusMelden(NiLoggingGruppe pGruppe)
        {
            if (this.mNeuerLoggingVorgang != null)
            {
                this.mNeuerLoggingVorgang(pGruppe);
            }
            if (pGruppe.Automatisiert)
            {
                if (pGruppe.Status == NeVorgangStatus.START)
                {
                    this.AutomatisierungProtokollieren(pGruppe.Vorgang, pGruppe.TimeStamp, true);
                }
                else if (pGruppe.Status == NeVorgangStatus.FINALLY)
                {
                    this.AutomatisierungProtokollieren(pGruppe.Vorgang, pGruppe.TimeStamp, false);
                }
            }
        }

        /// <summary>
        /// Holds mLogLock across rename, prune and append, so this instance never moves the file
        /// while another of its threads appends to it. Any failure in these steps is swallowed: the
        /// caller is never interrupted, but the line is then not written.
        /// </summary>
        private void AutomatisierungProtokollieren(NiVorgang pVorgang, DateTime pTimeStamp, bool pStartet)
        {
            bool tmpLockGenommen = false;
            try
            {
                // This overload sets tmpLockGenommen only once the lock is held, so the outer
                // finally releases the lock exactly when it was taken.
                Monitor.Enter(this.mLogLock, ref tmpLockGenommen);
                // The folder is derived from the entry assembly's location: a program in folder X
                // writes to X\log\Automatisierung.log.
                FileInfo info = new FileInfo(Assembly.GetEntryAssembly().Location);
                string tmpPath = Path.Combine(info.DirectoryName, "log");
                string tmpTempFile = Path.Combine(tmpPath, "Automatisierung.log");
                StreamWriter writer = null;
                try
                {
                    // Renaming runs before the writer opens, so a file last written on an earlier
                    // day is archived before today's first line. Pruning runs next, so the file
                    // just archived also falls under the seven-day rule.
                    AltesAutomatierungsLogUmbenennen(tmpTempFile);
                    AlteAutomatisierungsLogsLoeschen(tmpPath);
                    // true opens in append mode and creates the file if it is missing.
                    writer = new StreamWriter(tmpTempFile, true);
                    string tmpText = "Automatisierung gestartet";
                    if (!pStartet)
                    {
                        tmpText = "Automatisierung beendet";
                    }
                    // Writes one tab-separated line: the timestamp as yyyy-MM-dd HH:mm:ss, the
                    // Vorgang's Bezeichnung, then the start or end text.
                    writer.WriteLine(string.Format("{0}\t{1}\t{2}", pTimeStamp.ToString("yyyy-MM-dd HH:mm:ss"), pVorgang.Bezeichnung, tmpText));
                }
                catch
                {
                }
                finally
                {
                    // writer stays null if anything up to and including its constructor throws, so
                    // only an opened writer is flushed and closed.
                    if (writer != null)
                    {
                        writer.Flush();
                        writer.Close();
                    }
                }
            }
            finally
            {
                if (tmpLockGenommen)
                {
                    Monitor.Exit(this.mLogLock);
                }
            }
        }

        /// <summary>
        /// The pattern matches the live file and every archive, such as
        /// Automatisierung.log.&lt;date&gt; and Automatisierung.log.&lt;date&gt;.1.
        /// </summary>
        private static void AlteAutomatisierungsLogsLoeschen(string pOscWareLogPath)
        {
            DirectoryInfo info = new DirectoryInfo(pOscWareLogPath);
            FileInfo[] files = info.GetFiles("Automatisierung.log*");
            for (int i = 0; i < files.Length; i++)
            {
                // The cutoff is midnight of the current day minus seven days, compared with each
                // file's last write time. Example: on day D the cutoff is 00:00 of day D-7. A file
                // last written at 23:00 on day D-8 is deleted, and one written at 08:00 on day D-7
                // is kept.
                if (files[i].LastWriteTime < DateTime.Now.Date.Subtract(TimeSpan.FromDays(7.0)))
                {
                    files[i].Delete();
                }
            }
        }

        /// <summary>
        /// Archives the live file only when its last write fell on an earlier calendar day, so
        /// repeated calls on the same day leave it in place.
        /// </summary>
        private static void AltesAutomatierungsLogUmbenennen(string tmpTempFile)
        {
            if (File.Exists(tmpTempFile))
            {
                DateTime lastWriteTime = File.GetLastWriteTime(tmpTempFile);
                DateTime time2 = lastWriteTime.Date;
                if (time2 < DateTime.Now.Date)
                {
                    int num = 0;
                    // The archive name uses the day of the last write, not today: a file last
                    // written yesterday becomes Automatisierung.log followed by yesterday as
                    // yyyy-MM-dd.
                    string str = time2.ToString("yyyy-MM-dd");
                    string destFileName = string.Format("{0}.{1}", tmpTempFile, str);
                    // While that name exists, a counter is appended and raised until a free name
                    // turns up: .1, then .2, and so on.
                    while (File.Exists(destFileName))
                    {
                        num++;
                        destFileName = string.Format("{0}.{1}.{2}", tmpTempFile, str, num.ToString());
                    }
                    // Any exception here propagates to the catch in AutomatisierungProtokollieren,
                    // which then skips writing the line.
                    File.Move(tmpTempFile, destFileName);
                }
            }
        }

        /// <summary>
        /// GetLogger returns the same logger for the same name, so this changes the logger already
        /// held in mLogger or mLoggerAutomatisiert. The level is looked up by its name in that
        /// logger's hierarchy.
        /// </summary>
        public static void SetLevel(string loggerName, string levelName)
        {
            ILog log = LogManager.GetLogger(loggerName);
            Logger logger = (Logger) log.Logger;
            logger.Level = logger.Hierarchy.LevelMap[levelName];
        }

        /// <summary>
        /// Works on the named logger in the default repository and creates it if no logger of that
        /// name exists yet.
        /// </summary>
        public static void AddAppender(string loggerName, IAppender appender)
        {
            ILog log = LogManager.GetLogger(loggerName);
            Logger logger = (Logger) log.Logger;
            logger.AddAppender(appender);
        }

        /// <summary>
        /// Returns the first appender whose name matches exactly (case-sensitive) among those the
        /// repository reports, or null when none matches.
        /// </summary>
        public static IAppender FindAppender(string appenderName)
        {
            foreach (IAppender appender in LogManager.GetRepository().GetAppenders())
            {
                if (appender.Name == appenderName)
                {
                    return appender;
                }
            }
            return null;
        }

        public static IAppender CreateFileAppender(string name, string fileName)
        {
            // MaxFileSize 0x500000 is 5,242,880 bytes (5 MiB). Past that size the file rolls over,
            // and up to 10 numbered backups are kept. AppendToFile false means a new run does not
            // continue the existing file. Threshold All leaves level filtering to the loggers.
            log4net.Appender.RollingFileAppender appender = new log4net.Appender.RollingFileAppender {
                Name = name,
                File = fileName,
                AppendToFile = false,
                Threshold = Level.All,
                MaxFileSize = 0x500000L,
                MaxSizeRollBackups = 10
            };
            // Events are written as log4j-schema XML fragments, not as plain text lines.
            // IgnoresException false makes the layout render the exception itself.
            XmlLayoutSchemaLog4j j = new XmlLayoutSchemaLog4j {
                IgnoresException = false
            };
            j.ActivateOptions();
            j.IgnoresException = false;
            j.ActivateOptions();
            // log4net applies configured properties only on ActivateOptions, so the layout is
            // activated before it is assigned and the appender after. The returned appender is
            // ready for AddAppender.
            appender.Layout = j;
            appender.ActivateOptions();
            return appender;
        }

        /// <summary>
        /// Builds an NcEventAppender with the same XML layout as the file appender. The caller must
        /// subscribe to its NeuerLoggingEintragEvent and attach it to a logger, as LoggerErstellen
        /// does.
        /// </summary>
        public static NcEventAppender CreateEventAppender(string name)
        {
            NcEventAppender appender = new NcEventAppender {
                Name = name
            };
            XmlLayoutSchemaLog4j j = new XmlLayoutSchemaLog4j {
                IgnoresException = false
            };
            j.ActivateOptions();
            appender.Layout = j;
            appender.ActivateOptions();
            return appender;
        }

        /// <summary>
        /// Walks the exception and its InnerException chain. A null argument returns false, so the
        /// callers that filter with it still log when no exception is given. Example: an exception
        /// that wraps a ThreadAbortException counts as an abort.
        /// </summary>
        private bool IstThreadAbortException(Exception pEx)
        {
            for (Exception exception = pEx; exception != null; exception = exception.InnerException)
            {
                if (exception is ThreadAbortException)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// pAutomatisiert only chooses the logger. Both share the file, so the choice decides which
        /// logger name and which event appender the entry goes through.
        /// </summary>
        public void Debug(bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Debug(pMessage);
            }
            else
            {
                this.mLoggerAutomatisiert.Debug(pMessage);
            }
        }

        /// <summary>
        /// The Debug overloads never call IstThreadAbortException, so a thread abort passed here is
        /// logged like any other exception.
        /// </summary>
        public void Debug(Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Debug(pMessage, pException);
            }
            else
            {
                this.mLoggerAutomatisiert.Debug(pMessage, pException);
            }
        }

        /// <summary>
        /// Makes sure the logged exception is a NexException carrying a Vorgang. A foreign
        /// exception is wrapped with its message and passed as the inner exception. Null becomes a
        /// new NexException with an empty message. An existing NexException is used as it is.
        /// </summary>
        public void Debug(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, object pMessage)
        {
            Exception exception = pException;
            if (!(pException is NexException))
            {
                if (pException != null)
                {
                    exception = new NexException(pVorgang, pException.Message, pException);
                }
                else
                {
                    exception = new NexException(pVorgang, string.Empty, pException);
                }
            }
            // The cast holds because exception is either the caller's NexException or the one just
            // built. An existing Vorgang is kept and only a missing one is filled in, which
            // changes the caller's exception object.
            if (((NexException) exception).Vorgang == null)
            {
                ((NexException) exception).Vorgang = pVorgang;
            }
            if (!pAutomatisiert)
            {
                this.mLogger.Debug(pMessage, exception);
            }
            else
            {
                this.mLoggerAutomatisiert.Debug(pMessage, exception);
            }
        }

        /// <summary>
        /// There is no check for empty pArgs here; the message and arguments go unchanged to
        /// log4net's DebugFormat.
        /// </summary>
        public void Debug(bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.DebugFormat(pMessage, pArgs);
            }
            else
            {
                this.mLoggerAutomatisiert.DebugFormat(pMessage, pArgs);
            }
        }

        /// <summary>
        /// With null or empty pArgs the message is logged verbatim, so text such as "{x}" never
        /// reaches string.Format, which would throw a FormatException on it. Example: ("Wert {0}",
        /// 5) logs "Wert 5". Formatting runs here, not in log4net, so a format error throws to the
        /// caller.
        /// </summary>
        public void Debug(Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLogger.Debug(pMessage, pException);
                }
                else
                {
                    this.mLogger.Debug(string.Format(pMessage, pArgs), pException);
                }
            }
            else if ((pArgs == null) || (pArgs.Length == 0))
            {
                this.mLoggerAutomatisiert.Debug(pMessage, pException);
            }
            else
            {
                this.mLoggerAutomatisiert.Debug(string.Format(pMessage, pArgs), pException);
            }
        }

        /// <summary>
        /// The exception is prepared before any formatting, so a FormatException from string.Format
        /// below still leaves a caller's NexException with its Vorgang filled in.
        /// </summary>
        public void Debug(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            Exception exception = pException;
            if (!(pException is NexException))
            {
                if (pException != null)
                {
                    exception = new NexException(pVorgang, pException.Message, pException);
                }
                else
                {
                    exception = new NexException(pVorgang, "", pException);
                }
            }
            if (((NexException) exception).Vorgang == null)
            {
                ((NexException) exception).Vorgang = pVorgang;
            }
            if (!pAutomatisiert)
            {
                if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLogger.Debug(pMessage, exception);
                }
                else
                {
                    this.mLogger.Debug(string.Format(pMessage, pArgs), exception);
                }
            }
            else if ((pArgs == null) || (pArgs.Length == 0))
            {
                this.mLoggerAutomatisiert.Debug(pMessage, exception);
            }
            else
            {
                this.mLoggerAutomatisiert.Debug(string.Format(pMessage, pArgs), exception);
            }
        }

        /// <summary>
        /// Takes no exception, so there is no thread-abort filter and the message is always passed
        /// to the chosen logger.
        /// </summary>
        public void Info(bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Info(pMessage);
            }
            else
            {
                this.mLoggerAutomatisiert.Info(pMessage);
            }
        }

        /// <summary>
        /// Logs nothing when pException or one of its inner exceptions is a ThreadAbortException. A
        /// null pException passes the check, and the message is logged.
        /// </summary>
        public void Info(Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!this.IstThreadAbortException(pException))
            {
                if (!pAutomatisiert)
                {
                    this.mLogger.Info(pMessage, pException);
                }
                else
                {
                    this.mLoggerAutomatisiert.Info(pMessage, pException);
                }
            }
        }

        /// <summary>
        /// The thread-abort check runs on the caller's exception before wrapping, so for an abort
        /// no NexException is created or changed.
        /// </summary>
        public void Info(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!this.IstThreadAbortException(pException))
            {
                Exception exception = pException;
                if (!(pException is NexException))
                {
                    if (pException != null)
                    {
                        exception = new NexException(pVorgang, pException.Message, pException);
                    }
                    else
                    {
                        exception = new NexException(pVorgang, string.Empty, pException);
                    }
                }
                if (((NexException) exception).Vorgang == null)
                {
                    ((NexException) exception).Vorgang = pVorgang;
                }
                if (!pAutomatisiert)
                {
                    this.mLogger.Info(pMessage, exception);
                }
                else
                {
                    this.mLoggerAutomatisiert.Info(pMessage, exception);
                }
            }
        }

        /// <summary>
        /// The message and pArgs go straight to InfoFormat on the chosen logger, with no exception
        /// and no Vorgang attached.
        /// </summary>
        public void Info(bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.InfoFormat(pMessage, pArgs);
            }
            else
            {
                this.mLoggerAutomatisiert.InfoFormat(pMessage, pArgs);
            }
        }

        /// <summary>
        /// Thread aborts are dropped before the choice between verbatim and formatted text, so
        /// string.Format never runs for them.
        /// </summary>
        public void Info(Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!this.IstThreadAbortException(pException))
            {
                if (!pAutomatisiert)
                {
                    if ((pArgs == null) || (pArgs.Length == 0))
                    {
                        this.mLogger.Info(pMessage, pException);
                    }
                    else
                    {
                        this.mLogger.Info(string.Format(pMessage, pArgs), pException);
                    }
                }
                else if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLoggerAutomatisiert.Info(pMessage, pException);
                }
                else
                {
                    this.mLoggerAutomatisiert.Info(string.Format(pMessage, pArgs), pException);
                }
            }
        }

        /// <summary>
        /// Full form behind the two shorter Vorgang overloads below, which pass a null exception.
        /// With null, the entry still gets a NexException with an empty message that carries
        /// pVorgang.
        /// </summary>
        public void Info(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!this.IstThreadAbortException(pException))
            {
                Exception exception = pException;
                if (!(pException is NexException))
                {
                    if (pException != null)
                    {
                        exception = new NexException(pVorgang, pException.Message, pException);
                    }
                    else
                    {
                        exception = new NexException(pVorgang, string.Empty, pException);
                    }
                }
                if (((NexException) exception).Vorgang == null)
                {
                    ((NexException) exception).Vorgang = pVorgang;
                }
                if (!pAutomatisiert)
                {
                    if ((pArgs == null) || (pArgs.Length == 0))
                    {
                        this.mLogger.Info(pMessage, exception);
                    }
                    else
                    {
                        this.mLogger.Info(string.Format(pMessage, pArgs), exception);
                    }
                }
                else if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLoggerAutomatisiert.Info(pMessage, exception);
                }
                else
                {
                    this.mLoggerAutomatisiert.Info(string.Format(pMessage, pArgs), exception);
                }
            }
        }

        /// <summary>
        /// Passes null as the exception, so pVorgang reaches the entry through a fresh
        /// NexException.
        /// </summary>
        public void Info(NiVorgang pVorgang, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            this.Info(pVorgang, null, pAutomatisiert, pMessage, pArgs);
        }

        /// <summary>
        /// The empty argument array selects the verbatim branch, so pMessage is logged exactly as
        /// given even if it contains braces.
        /// </summary>
        public void Info(NiVorgang pVorgang, bool pAutomatisiert, string pMessage)
        {
            this.Info(pVorgang, null, pAutomatisiert, pMessage, new object[0]);
        }

        /// <summary>
        /// Warning without an exception; nothing is filtered and nothing is wrapped.
        /// </summary>
        public void Warn(bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Warn(pMessage);
            }
            else
            {
                this.mLoggerAutomatisiert.Warn(pMessage);
            }
        }

        /// <summary>
        /// Thread aborts, including wrapped ones, are not logged as warnings.
        /// </summary>
        public void Warn(Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!this.IstThreadAbortException(pException))
            {
                if (!pAutomatisiert)
                {
                    this.mLogger.Warn(pMessage, pException);
                }
                else
                {
                    this.mLoggerAutomatisiert.Warn(pMessage, pException);
                }
            }
        }

        /// <summary>
        /// Returns without logging if the exception chain contains a ThreadAbortException.
        /// Otherwise the exception is turned into a NexException tagged with pVorgang before
        /// logging.
        /// </summary>
        public void Warn(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!this.IstThreadAbortException(pException))
            {
                Exception exception = pException;
                if (!(pException is NexException))
                {
                    if (pException != null)
                    {
                        exception = new NexException(pVorgang, pException.Message, pException);
                    }
                    else
                    {
                        exception = new NexException(pVorgang, string.Empty, pException);
                    }
                }
                if (((NexException) exception).Vorgang == null)
                {
                    ((NexException) exception).Vorgang = pVorgang;
                }
                if (!pAutomatisiert)
                {
                    this.mLogger.Warn(pMessage, exception);
                }
                else
                {
                    this.mLoggerAutomatisiert.Warn(pMessage, exception);
                }
            }
        }

        /// <summary>
        /// WarnFormat receives pArgs unchanged, even when it is null or empty.
        /// </summary>
        public void Warn(bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.WarnFormat(pMessage, pArgs);
            }
            else
            {
                this.mLoggerAutomatisiert.WarnFormat(pMessage, pArgs);
            }
        }

        /// <summary>
        /// Same verbatim-or-format rule as the Info counterpart. string.Format runs only when
        /// arguments are given and the exception is not a thread abort.
        /// </summary>
        public void Warn(Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!this.IstThreadAbortException(pException))
            {
                if (!pAutomatisiert)
                {
                    if ((pArgs == null) || (pArgs.Length == 0))
                    {
                        this.mLogger.Warn(pMessage, pException);
                    }
                    else
                    {
                        this.mLogger.Warn(string.Format(pMessage, pArgs), pException);
                    }
                }
                else if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLoggerAutomatisiert.Warn(pMessage, pException);
                }
                else
                {
                    this.mLoggerAutomatisiert.Warn(string.Format(pMessage, pArgs), pException);
                }
            }
        }

        /// <summary>
        /// The check, the tagging with pVorgang and the formatting run in that order, and each
        /// later step is skipped once a thread abort is found.
        /// </summary>
        public void Warn(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!this.IstThreadAbortException(pException))
            {
                Exception exception = pException;
                if (!(pException is NexException))
                {
                    if (pException != null)
                    {
                        exception = new NexException(pVorgang, pException.Message, pException);
                    }
                    else
                    {
                        exception = new NexException(pVorgang, string.Empty, pException);
                    }
                }
                if (((NexException) exception).Vorgang == null)
                {
                    ((NexException) exception).Vorgang = pVorgang;
                }
                if (!pAutomatisiert)
                {
                    if ((pArgs == null) || (pArgs.Length == 0))
                    {
                        this.mLogger.Warn(pMessage, exception);
                    }
                    else
                    {
                        this.mLogger.Warn(string.Format(pMessage, pArgs), exception);
                    }
                }
                else if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLoggerAutomatisiert.Warn(pMessage, exception);
                }
                else
                {
                    this.mLoggerAutomatisiert.Warn(string.Format(pMessage, pArgs), exception);
                }
            }
        }

        /// <summary>
        /// Shortcut without an exception. The null passes the abort check, and the entry gets a
        /// NexException holding pVorgang.
        /// </summary>
        public void Warn(NiVorgang pVorgang, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            this.Warn(pVorgang, null, pAutomatisiert, pMessage, pArgs);
        }

        /// <summary>
        /// Error entry without an exception; always passed to the chosen logger.
        /// </summary>
        public void Error(bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Error(pMessage);
            }
            else
            {
                this.mLoggerAutomatisiert.Error(pMessage);
            }
        }

        /// <summary>
        /// Skips logging for thread aborts. Any other exception, or null, is logged with the
        /// message.
        /// </summary>
        public void Error(Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!this.IstThreadAbortException(pException))
            {
                if (!pAutomatisiert)
                {
                    this.mLogger.Error(pMessage, pException);
                }
                else
                {
                    this.mLoggerAutomatisiert.Error(pMessage, pException);
                }
            }
        }

        /// <summary>
        /// Normalises the exception to a NexException tagged with pVorgang unless the chain holds a
        /// ThreadAbortException, in which case nothing is logged.
        /// </summary>
        public void Error(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!this.IstThreadAbortException(pException))
            {
                Exception exception = pException;
                if (!(pException is NexException))
                {
                    if (pException != null)
                    {
                        exception = new NexException(pVorgang, pException.Message, pException);
                    }
                    else
                    {
                        exception = new NexException(pVorgang, string.Empty, pException);
                    }
                }
                if (((NexException) exception).Vorgang == null)
                {
                    ((NexException) exception).Vorgang = pVorgang;
                }
                if (!pAutomatisiert)
                {
                    this.mLogger.Error(pMessage, exception);
                }
                else
                {
                    this.mLoggerAutomatisiert.Error(pMessage, exception);
                }
            }
        }

        /// <summary>
        /// pArgs go unchanged to ErrorFormat; there is no verbatim branch for an empty array here.
        /// </summary>
        public void Error(bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.ErrorFormat(pMessage, pArgs);
            }
            else
            {
                this.mLoggerAutomatisiert.ErrorFormat(pMessage, pArgs);
            }
        }

        /// <summary>
        /// With null or empty pArgs the message is passed verbatim. Otherwise it is formatted here,
        /// and a mismatched format string throws FormatException to the caller.
        /// </summary>
        public void Error(Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!this.IstThreadAbortException(pException))
            {
                if (!pAutomatisiert)
                {
                    if ((pArgs == null) || (pArgs.Length == 0))
                    {
                        this.mLogger.Error(pMessage, pException);
                    }
                    else
                    {
                        this.mLogger.Error(string.Format(pMessage, pArgs), pException);
                    }
                }
                else if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLoggerAutomatisiert.Error(pMessage, pException);
                }
                else
                {
                    this.mLoggerAutomatisiert.Error(string.Format(pMessage, pArgs), pException);
                }
            }
        }

        /// <summary>
        /// Most complete Error form: abort filter, then NexException tagging, then the
        /// verbatim-or-format choice on the chosen logger.
        /// </summary>
        public void Error(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!this.IstThreadAbortException(pException))
            {
                Exception exception = pException;
                if (!(pException is NexException))
                {
                    if (pException != null)
                    {
                        exception = new NexException(pVorgang, pException.Message, pException);
                    }
                    else
                    {
                        exception = new NexException(pVorgang, string.Empty, pException);
                    }
                }
                if (((NexException) exception).Vorgang == null)
                {
                    ((NexException) exception).Vorgang = pVorgang;
                }
                if (!pAutomatisiert)
                {
                    if ((pArgs == null) || (pArgs.Length == 0))
                    {
                        this.mLogger.Error(pMessage, exception);
                    }
                    else
                    {
                        this.mLogger.Error(string.Format(pMessage, pArgs), exception);
                    }
                }
                else if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLoggerAutomatisiert.Error(pMessage, exception);
                }
                else
                {
                    this.mLoggerAutomatisiert.Error(string.Format(pMessage, pArgs), exception);
                }
            }
        }

        /// <summary>
        /// Calls the full Error form with a null exception, so the entry still carries pVorgang
        /// through a new NexException.
        /// </summary>
        public void Error(NiVorgang pVorgang, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            this.Error(pVorgang, null, pAutomatisiert, pMessage, pArgs);
        }

        /// <summary>
        /// Fatal entry without an exception, passed to the chosen logger.
        /// </summary>
        public void Fatal(bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Fatal(pMessage);
            }
            else
            {
                this.mLoggerAutomatisiert.Fatal(pMessage);
            }
        }

        /// <summary>
        /// Like the Debug overloads, the Fatal overloads have no IstThreadAbortException check, so
        /// thread aborts are logged here too.
        /// </summary>
        public void Fatal(Exception pException, bool pAutomatisiert, object pMessage)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.Fatal(pMessage, pException);
            }
            else
            {
                this.mLoggerAutomatisiert.Fatal(pMessage, pException);
            }
        }

        /// <summary>
        /// Wraps or tags the exception with pVorgang as the other Vorgang overloads do, but without
        /// dropping thread aborts first.
        /// </summary>
        public void Fatal(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, object pMessage)
        {
            Exception exception = pException;
            if (!(pException is NexException))
            {
                if (pException != null)
                {
                    exception = new NexException(pVorgang, pException.Message, pException);
                }
                else
                {
                    exception = new NexException(pVorgang, string.Empty, pException);
                }
            }
            if (((NexException) exception).Vorgang == null)
            {
                ((NexException) exception).Vorgang = pVorgang;
            }
            if (!pAutomatisiert)
            {
                this.mLogger.Fatal(pMessage, exception);
            }
            else
            {
                this.mLoggerAutomatisiert.Fatal(pMessage, exception);
            }
        }

        /// <summary>
        /// pArgs go unchanged to FatalFormat on the chosen logger.
        /// </summary>
        public void Fatal(bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                this.mLogger.FatalFormat(pMessage, pArgs);
            }
            else
            {
                this.mLoggerAutomatisiert.FatalFormat(pMessage, pArgs);
            }
        }

        /// <summary>
        /// Verbatim text for null or empty pArgs, otherwise formatted here; a thread abort is
        /// logged as well.
        /// </summary>
        public void Fatal(Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            if (!pAutomatisiert)
            {
                if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLogger.Fatal(pMessage, pException);
                }
                else
                {
                    this.mLogger.Fatal(string.Format(pMessage, pArgs), pException);
                }
            }
            else if ((pArgs == null) || (pArgs.Length == 0))
            {
                this.mLoggerAutomatisiert.Fatal(pMessage, pException);
            }
            else
            {
                this.mLoggerAutomatisiert.Fatal(string.Format(pMessage, pArgs), pException);
            }
        }

        /// <summary>
        /// Normalises to a NexException carrying pVorgang, then logs the message verbatim or
        /// formatted. No exception type is filtered out.
        /// </summary>
        public void Fatal(NiVorgang pVorgang, Exception pException, bool pAutomatisiert, string pMessage, params object[] pArgs)
        {
            Exception exception = pException;
            if (!(pException is NexException))
            {
                if (pException != null)
                {
                    exception = new NexException(pVorgang, pException.Message, pException);
                }
                else
                {
                    exception = new NexException(pVorgang, string.Empty, pException);
                }
            }
            if (((NexException) exception).Vorgang == null)
            {
                ((NexException) exception).Vorgang = pVorgang;
            }
            if (!pAutomatisiert)
            {
                if ((pArgs == null) || (pArgs.Length == 0))
                {
                    this.mLogger.Fatal(pMessage, exception);
                }
                else
                {
                    this.mLogger.Fatal(string.Format(pMessage, pArgs), exception);
                }
            }
            else if ((pArgs == null) || (pArgs.Length == 0))
            {
                this.mLoggerAutomatisiert.Fatal(pMessage, exception);
            }
            else
            {
                this.mLoggerAutomatisiert.Fatal(string.Format(pMessage, pArgs), exception);
            }
        }
    }
}
