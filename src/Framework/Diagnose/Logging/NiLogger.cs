/*
 * Lets callers subscribe to new log entries and job status reports, and report a job status.
 */
namespace GalmeVio.Framework.Diagnose.Logging
{
    /// <summary>
    /// Der Logger des Programms (<see cref="NcLogger"/>).
    /// </summary>
    public interface NiLogger
    {
        event NdNeuerLoggingEintrag NeuerLoggingEintragEvent;
        event NdNeuerLoggingVorgang NeuerLoggingVorgangEvent;
        void VorgangStatusMelden(NiLoggingGruppe pGruppe);
    }

    /// <summary>
    /// This is a different type from the delegate of the same name nested in NcEventAppender,
    /// although both take one NiLoggingEintrag.
    /// </summary>
    public delegate void NdNeuerLoggingEintrag(NiLoggingEintrag pLoggingEintrag);

    public delegate void NdNeuerLoggingVorgang(NiLoggingGruppe pGruppe);
}
