/*
 * Document transfer object; Zugriffsart chooses between file and URL access, and Dokument is typed
 * as object, so its content type is left open.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TOs
{
    public interface NiToDokument : NiTo
    {
        String Name { get; set; }
        String Bezeichnung { get; set; }
        NeDokumentenZugriffsArt Zugriffsart { get; set; }
        String Pfad { get; set; }
        Object Dokument { get; set; }
        NiTkDokument Tk { get; set; }
    }
}
