/*
 * Adds nothing to its base model. Its type is what the update controller casts to when it
 * subscribes to the fetched event and starts a fetch, and subclasses supply the fetch itself.
 */
using GalmeVio.Framework.Diagnose.Logging;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Filter;
using GalmeVio.Filter.Export;

namespace GalmeVio.Framework.Filter.Bestellungen.ExportUpdate
{
    public abstract class NcExportUpdateFilterAuftraegeModel : NcExportBaseFilterAuftraegeModel
    {
        public NcExportUpdateFilterAuftraegeModel(NiVorgang pVorgang, NiFilterItem pExportFilter, NiFilterItem pImportFilter, bool pAutomatisiert)
            : base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
        {
        }

    }
}
