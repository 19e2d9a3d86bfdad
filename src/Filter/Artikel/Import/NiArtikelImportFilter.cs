using System;
using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Artikel.Import
{
    /// <summary>
    /// Importfilter für Artikel: prüft, ob ein Artikel im Zielsystem schon steht, und importiert Artikel.
    /// </summary>
    public interface NiArtikelImportFilter : NiImportFilterItem
    {
        Boolean ArtikelVorhanden(NiToArtikel pToArtikel);
        List<NiToArtikel> ArtikelImportieren(List<NiToArtikel> pArtikelTos);
        void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos);
    }
}
