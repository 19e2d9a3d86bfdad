using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Liste von Einträgen, die Änderungen meldet.
    /// </summary>
    public interface NiItemObjectCollection
    {
        int Count { get; }
    }
}
