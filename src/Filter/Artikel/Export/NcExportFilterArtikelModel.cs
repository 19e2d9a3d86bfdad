/*
 * Provides an abstract article export model that forwards the plausibility check to its import
 * filter, cast to NiArtikelImportFilter. If the import filter has another type, the as-cast yields
 * null and the call throws NullReferenceException. The constructor passes all of its arguments to
 * the base model unchanged.
 */
using System.Collections.Generic;

using GalmeVio.Common.TOs;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel.Export
{
    public abstract class NcExportFilterArtikelModel : NcExportBaseFilterArtikelModel
    {
        #region Konstruktor
        public NcExportFilterArtikelModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }
        #endregion // Konstruktor

        #region Methoden
        public override void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
        {
            (this.ImportFilter as Artikel.Import.NiArtikelImportFilter).Plausibilitaetspruefung(pArtikelTos);
        }
        #endregion // Methoden
    }
}
