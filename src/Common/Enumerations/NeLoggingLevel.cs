namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Stufe eines Logeintrags, wie log4net sie benennt.
    /// </summary>
    public enum NeLoggingLevel
    {
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL,
    }
}
