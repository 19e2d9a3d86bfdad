using GalmeVio.Common.Framework.Konfiguratoren;

namespace GalmeVio.Framework.Konfiguratoren.LoggingKonfigurator
{
    /// <summary>
    /// Hält die Einstellungen der Logging-Berichte; der Logger legt ihn in Initialisieren an.
    /// </summary>
    public class NcLoggingKonfiguratorController : NiLoggingBerichte
    {
    }
}
