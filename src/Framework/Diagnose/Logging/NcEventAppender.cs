/*
 * Forwards each log4net event to the subscribers of NeuerLoggingEintragEvent. Append maps the
 * event's level name onto NeLoggingLevel. It packs the time stamp, the raw rendered message and
 * the layout-formatted text into a read-only entry. With no subscriber the event is dropped.
 */
using System;
using GalmeVio.Common.Enumerations;
using log4net.Appender;
using log4net.Core;

namespace GalmeVio.Framework.Diagnose.Logging
{
    /// <summary>
    /// log4net-Appender, der jeden Eintrag als <see cref="NiLoggingEintrag"/> an seine Abonnenten
    /// weitergibt; Text ist der mit dem Layout formatierte Eintrag.
    /// </summary>
    public class NcEventAppender : AppenderSkeleton
    {
        public delegate void NdNeuerLoggingEintrag(NiLoggingEintrag pLoggingEintrag);

        public event NdNeuerLoggingEintrag NeuerLoggingEintragEvent;

        protected override void Append(LoggingEvent loggingEvent)
        {
            // Copying the delegate first means that a handler removed on another thread between
            // the check and the call cannot leave a null to invoke.
            NdNeuerLoggingEintrag handler = NeuerLoggingEintragEvent;
            if (handler != null)
            {
                // Enum.Parse is case-sensitive here and throws if NeLoggingLevel has no member
                // named exactly like the log4net level.
                handler(new NcLoggingEintrag(
                    (NeLoggingLevel)Enum.Parse(typeof(NeLoggingLevel), loggingEvent.Level.Name),
                    loggingEvent.TimeStamp, loggingEvent.RenderedMessage, RenderLoggingEvent(loggingEvent)));
            }
        }

        private class NcLoggingEintrag : NiLoggingEintrag
        {
            public NeLoggingLevel Level { get; private set; }
            public DateTime TimeStamp { get; private set; }
            public string Nachricht { get; private set; }
            public string Text { get; private set; }

            public NcLoggingEintrag(NeLoggingLevel pLevel, DateTime pTimeStamp, string pNachricht, string pText)
            {
                Level = pLevel;
                TimeStamp = pTimeStamp;
                Nachricht = pNachricht;
                Text = pText;
            }
        }
    }
}
