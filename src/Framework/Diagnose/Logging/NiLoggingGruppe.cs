/*
 * Carries one status report of a job: the job, the time of the report, its status and whether it
 * ran automated.
 */
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Diagnose.Logging
{
    /// <summary>
    /// Statusmeldung eines Vorgangs.
    /// </summary>
    public interface NiLoggingGruppe
    {
        NiVorgang Vorgang { get; set; }
        System.DateTime TimeStamp { get; set; }
        NeVorgangStatus Status { get; set; }
        bool Automatisiert { get; set; }
    }
}
