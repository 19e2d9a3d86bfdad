using System;

namespace GalmeVio.Framework.General.ThreadPool
{
    /// <summary>
    /// Eine Gruppe von Tasks, von denen höchstens die angegebene Anzahl zugleich läuft.
    /// </summary>
    public interface NiTaskGroup
    {
        NiTask QueTask(string pName, Func<object, object> pMethode, object pParameter = null, NeTaskPrioritaet pPrioritaet = NeTaskPrioritaet.kLazy);
    }
}
