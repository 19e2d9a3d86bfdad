/*
 * Defines the model for importing articles into the target system. A subclass decides whether an
 * article already exists and imports a list of articles, giving back a list. The controller
 * reaches these members through its Model.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Common;
using GalmeVio.Common.TOs;
using GalmeVio.Filter;
using GalmeVio.Filter.Import;
using GalmeVio.Framework.Filter.Import;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Interface;
using GalmeVio.Framework.Filter.TKMaske;

namespace GalmeVio.Framework.Filter.Artikel.Import
{
  public abstract class NcImportFilterArtikelModel : NcImportFilterModel
  {
    public NcImportFilterArtikelModel(NiVorgang pVorgang, NiFilterItem pImportFilter, NiFilterItem pExportFilter) : base(pVorgang, pImportFilter, pExportFilter) { }

    public abstract Boolean ArtikelVorhanden(NiToArtikel pToArtikel);
    /// <summary>
    /// The default does nothing, so the list goes on unchecked unless a subclass overrides this.
    /// </summary>
    public virtual void Plausibilitaetspruefung(List<NiToArtikel> pArtikelTos) { }
    public abstract List<NiToArtikel> ArtikelImportieren(List<NiToArtikel> pArtikelTos);
  }
}
