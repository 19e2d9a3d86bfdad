/*
 * Abstract article import-update controller that adds existence checks, updates and plausibility
 * checks to the base import controller, each passed straight to the Model. The Model must be an
 * NcImportUpdateFilterArtikelModel, since each call casts it with as and calls the method on the
 * result.
 */
using System.Collections.Generic;

using GalmeVio.Filter;
using GalmeVio.Filter.Import;
using GalmeVio.Filter.Artikel.ImportUpdate;

using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.Import;

using GalmeVio.Framework.General;
using GalmeVio.Common.TOs;



namespace GalmeVio.Framework.Filter.Artikel.ImportUpdate
{
    public abstract class NcImportUpdateFilterArtikelController : NcImportFilterController, NiArtikelImportUpdateFilter
    {
        public NcImportUpdateFilterArtikelController(NiVorgang pVorgang, NiFilterItem pExportFilter, string pFilterSystem)
            : base(pVorgang, pExportFilter, pFilterSystem)
        {
        }

        public virtual bool ArtikelVorhanden(NiToArtikel pToArtikel)
        {
            // With a Model of another type, the as cast yields null and the call throws
            // NullReferenceException.
            return (this.Model as NcImportUpdateFilterArtikelModel).ArtikelVorhanden(pToArtikel);
        }

        public virtual List<NiToArtikel> ArtikelUpdaten(List<NiToArtikel> pArtikelTos)
        {
            // Returns the list that the Model produces.
            return (this.Model as NcImportUpdateFilterArtikelModel).ArtikelUpdaten(pArtikelTos);
        }

        public virtual void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
        {
            (this.Model as NcImportUpdateFilterArtikelModel).Plausibilitaetspruefung(pArtikelTos);
        }
    }
}
