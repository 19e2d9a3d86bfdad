using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Werkzeugleiste aus Einträgen.
    /// </summary>
    public interface NiToolbar
    {
    }
}
