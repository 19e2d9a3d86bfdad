/*
 * Holds the job, its two connected interfaces and the import and export filter settings that every
 * import model shares, and passes progress text on to any subscriber. A subclass must build the
 * task mask and can override the empty hooks that start and end a run.
 */
using System;
using GalmeVio.Filter.Import;
using GalmeVio.Filter;
using GalmeVio.Interface;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Common;

namespace GalmeVio.Framework.Filter.Import
{
  public abstract class NcImportFilterModel
  {
    public NiVorgang Vorgang { get; private set; }
    /// <summary>
    /// Both interface items read through Vorgang on every access, so they follow the job's current
    /// values.
    /// </summary>
    public NiInterfaceItem ExportInterfaceItem { get { return Vorgang.ExportInterfaceItem; } }
    public NiInterfaceItem ImportInterfaceItem { get { return Vorgang.ImportInterfaceItem; } }
    public NiFilterItem ExportFilter { get; private set; }
    public NiFilterItem ImportFilter { get; private set; }
    /// <summary>
    /// This is false when no export filter was given.
    /// </summary>
    public Boolean Automatisiert { get { return ExportFilter != null && ExportFilter.Automatisiert; } }
    internal event NdFortschrittsMeldung FortschrittsMeldungEvent;

    public NcImportFilterModel(NiVorgang pVorgang, NiFilterItem pImportFilter, NiFilterItem pExportFilter)
    {
      Vorgang = pVorgang;
      ExportFilter = pExportFilter;
      ImportFilter = pImportFilter;
    }

    protected void FortschrittMelden(String pMeldung)
    {
      // With no subscriber, the message is dropped silently.
      if (FortschrittsMeldungEvent != null) FortschrittsMeldungEvent(pMeldung);
    }

    public abstract NiTkMaske TkMaskeErstellen();

    public virtual void AktionStarten() { }

    public virtual void AktionBeenden() { }
  }
}
