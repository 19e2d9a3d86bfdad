/*
 * Contract for a URL transfer object: a name, the URL string and its Tk.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToURL : NiTo
    {
        String Name { get; set; }
        String URL { get; set; }
        NiTkURL Tk { get; set; }
    }
}
