/*
 * Contract for a status transfer object carrying only name, label and its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToStatus : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        NiTkStatus Tk { get; set; }
    }
}
