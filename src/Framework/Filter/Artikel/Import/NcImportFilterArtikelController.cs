/*
 * Exposes article import to callers as an NiArtikelImportFilter. Each call is passed unchanged to
 * the model, which does the real work.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Filter;
using GalmeVio.Filter.Artikel.Import;
using GalmeVio.Framework.Filter.Import;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.Artikel.Import
{
  public abstract class NcImportFilterArtikelController : NcImportFilterController, NiArtikelImportFilter
  {
    /// <summary>
    /// Only the export filter and the filter system are passed on to the base controller.
    /// </summary>
    public NcImportFilterArtikelController(NiVorgang pVorgang, NiFilterItem pExportFilter, String pFilterSystem) : base(pVorgang, pExportFilter, pFilterSystem) { }

    public virtual Boolean ArtikelVorhanden(NiToArtikel pToArtikel)
    {
      // Model must be an NcImportFilterArtikelModel. With any other type, the as cast yields null
      // and the call throws a NullReferenceException, and the same holds for the two methods
      // below.
      return (Model as NcImportFilterArtikelModel).ArtikelVorhanden(pToArtikel);
    }

    public virtual List<NiToArtikel> ArtikelImportieren(List<NiToArtikel> pArtikelTos)
    {
      return (Model as NcImportFilterArtikelModel).ArtikelImportieren(pArtikelTos);
    }

    public virtual void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos)
    {
      (Model as NcImportFilterArtikelModel).Plausibilitaetspruefung(pArtikelTos);
    }
  }
}
