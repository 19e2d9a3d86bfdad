/*
 * Contract for a packaging-unit transfer object: Menge and Grundmenge as Doubles, a unit object,
 * and its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToVerpackungsEinheit : NiTo
    {
        Double Menge { get; set; }
        Double Grundmenge { get; set; }
        /// <summary>
        /// The unit is a separate transfer object, not a string.
        /// </summary>
        NiToEinheit Einheit { get; set; }
        NiTkVerpackungsEinheit Tk { get; set; }
    }
}
