/*
 * Contract for updating articles: check one article for existence, update a list and get a list
 * back, validate a list.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;

namespace GalmeVio.Filter.Artikel.ImportUpdate
{
    /// <summary>
    /// Importfilter, der Artikel im Zielsystem aktualisiert.
    /// </summary>
    public interface NiArtikelImportUpdateFilter : NiImportFilterItem
    {
        Boolean ArtikelVorhanden(NiToArtikel pToArtikel);
        /// <summary>
        /// Takes and returns lists of the same transfer type; the returned list is the result to
        /// use.
        /// </summary>
        List<NiToArtikel> ArtikelUpdaten(List<NiToArtikel> pArtikelTos);
        void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos);
    }
}
