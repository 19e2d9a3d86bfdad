/*
 * Image transfer object holding both a file path and a URL, along with its Tk.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToBild : NiTo
    {
        String Name { get; set; }
        String Pfad { get; set; }
        String URL { get; set; }
        NiTkBild Tk { get; set; }
    }
}
