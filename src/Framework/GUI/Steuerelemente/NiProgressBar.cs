/*
 * Contract for a progress display: its range from Minimum to Maximum, its Step size and its
 * current Value.
 */
using System;
using System.Collections.Generic;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Fortschrittsanzeige in einer Leiste.
    /// </summary>
    public interface NiProgressBar
    {
        int Minimum { get; set; }
        int Maximum { get; set; }
        int Step { get; set; }
        int Value { get; set; }
    }
}
