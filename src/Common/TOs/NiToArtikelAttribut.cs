/*
 * Article attribute transfer object; UebergeordnetesAttribut points to a parent attribute, so
 * attributes can form a hierarchy.
 */
using System;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToArtikelAttribut : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        NiToArtikelAttribut UebergeordnetesAttribut { get; set; }
        NiTkArtikelAttribut Tk { get; set; }
    }
}
