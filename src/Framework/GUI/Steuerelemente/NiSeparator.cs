using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Trennlinie in einer Leiste.
    /// </summary>
    public interface NiSeparator
    {
    }
}
