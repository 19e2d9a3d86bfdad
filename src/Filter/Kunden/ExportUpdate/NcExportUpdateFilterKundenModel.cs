/*
 * Serves as the abstract model for the customer update. Subclasses implement KundenAbrufen and
 * report the records through the protected KundenAbgerufen. That method raises
 * KundenAbgerufenEvent, which the view uses for its grid and, in automated mode, the controller
 * uses to queue the transfer.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.TOs;

namespace GalmeVio.Filter.Kunden.ExportUpdate
{
	public abstract class NcExportUpdateFilterKundenModel : GalmeVio.Filter.Export.NcExportFilterModel
	{
		public delegate void KundenAbgerufenDelegate(List<NiToKunde> pKundenTos);
		public event KundenAbgerufenDelegate KundenAbgerufenEvent;
		public abstract void KundenAbrufen(IDictionary<string, string> pFilterwerte);

		public NcExportUpdateFilterKundenModel(NiVorgang pVorgang,
										NiFilterItem pExportFilter,
										NiFilterItem pImportFilter,
										bool pAutomatisiert)
			: base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
		{
		}

		protected void KundenAbgerufen(List<NiToKunde> pKundenTos)
		{
			// With no subscriber the event is not raised, so a null delegate is never invoked.
			if (KundenAbgerufenEvent != null)
				KundenAbgerufenEvent(pKundenTos);
		}
	}
}
