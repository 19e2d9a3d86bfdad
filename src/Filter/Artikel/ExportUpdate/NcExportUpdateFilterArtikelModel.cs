/*
 * The update model leaves fetching and mask creation to subclasses. The plausibility check is
 * delegated entirely to the import filter, and ArtikelNachladen is an empty hook that subclasses
 * may override.
 */
using System.Collections.Generic;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Artikel.ImportUpdate;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel.ExportUpdate
{
    /// <summary>
    /// ImportFilter must implement NiArtikelImportUpdateFilter: the plausibility override casts it
    /// with as and calls the result, so any other filter type ends in a NullReferenceException.
    /// </summary>
    public abstract class NcExportUpdateFilterArtikelModel : NcExportBaseFilterArtikelModel
    {
        /// <summary>
        /// This passes everything unchanged to the base model.
        /// </summary>
        public NcExportUpdateFilterArtikelModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert) : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert) { }

        /// <summary>
        /// Nachdem das Artikelformular im DatabaseControl angezeigt wird, können per programmierung auf dem Artikelformular,
        /// weitere Korrekturen vorgemnmen werden, indem zum Beispiel weitere angezeigt werden, welche bei dem Laden des Artikels
        /// nicht gefunden wurden.
        /// Zum Beispell CrossArtikel, die unter eine Sachmerkmalkategorie werden.
        /// </summary>
        /// <param name="pToArtikel"></param>
        public virtual void ArtikelNachladen(NiToArtikel pToArtikel)
        {
// ReSharper disable EmptyMethod
        }
// ReSharper restore EmptyMethod


        public override void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
        {
            // Plausibilitaeten können ausschließlich von den Import Filtern Konfigueriert werden.
            
            (ImportFilter as NiArtikelImportUpdateFilter).Plausibilitaetspruefung(pArtikelTos);
        }
    }
}
