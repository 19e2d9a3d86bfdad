namespace GalmeVio.Framework.General.ThreadPool
{
    /// <summary>
    /// Priorität eines Tasks: Tasks höherer Priorität werden in ihrer Gruppe zuerst gestartet.
    /// </summary>
    public enum NeTaskPrioritaet
    {
        kLazy,
        wichtig,
        Hoch,
        Immediatly
    }
}
