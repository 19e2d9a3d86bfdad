/*
 * Plain settable data for one status report of a Vorgang, read by NcLogger.VorgangStatusMelden to
 * notify listeners and write the automation log.
 */
namespace GalmeVio.Framework.Diagnose.Logging
{
    using GalmeVio.Framework.General.Vorgaenge;

    public class NcLoggingGruppe : NiLoggingGruppe
    {
        public NiVorgang Vorgang { get; set; }

        public System.DateTime TimeStamp { get; set; }

        public NeVorgangStatus Status { get; set; }

        public bool Automatisiert { get; set; }
    }
}
