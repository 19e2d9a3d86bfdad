using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Steuerelement, das seinen Wert selbst hält.
    /// </summary>
    public interface NiSelbsthaltendControl
    {
        bool Selbsthaltend { get; set; }
    }
}
