/*
 * Handle for a queued task: its name, finished state and cancellation.
 */
namespace GalmeVio.Framework.General.ThreadPool
{
    public interface NiTask
    {
        string Name { get; }
        bool Beendet { get; }
        void TaskAbbrechen();
    }
}
