namespace GalmeVio.Common.Framework.Konfiguratoren
{
    /// <summary>
    /// Einstellungen der Logging-Berichte, die der Logger bei der Initialisierung anlegt.
    /// </summary>
    public interface NiLoggingBerichte
    {
    }
}
