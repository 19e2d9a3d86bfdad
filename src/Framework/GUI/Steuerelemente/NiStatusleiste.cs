using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Statusleiste aus Einträgen.
    /// </summary>
    public interface NiStatusleiste
    {
    }
}
