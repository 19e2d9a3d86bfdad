namespace GalmeVio.Framework.Einstellungen
{
    /// <summary>
    /// Wohin das Programm beim Minimieren geht.
    /// </summary>
    public enum NeProgrammMinimierungsArten
    {
        Taskbar,
        Tray,
    }
}
