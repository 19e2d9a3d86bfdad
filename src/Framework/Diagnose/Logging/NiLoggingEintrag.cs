using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.Diagnose.Logging
{
    /// <summary>
    /// Ein Logeintrag, wie ihn der Event-Appender meldet.
    /// </summary>
    public interface NiLoggingEintrag
    {
        NeLoggingLevel Level { get; }
        System.DateTime TimeStamp { get; }
        string Nachricht { get; }
        string Text { get; }
    }
}
