/*
 * Serves as the abstract model for the customer export. Subclasses implement KundenAbrufen and
 * report the records through the protected KundenAbgerufen. That method raises
 * KundenAbgerufenEvent, which the view uses to fill its grid and, in automated mode, the
 * controller uses to start the transfer.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Common.TOs;

namespace GalmeVio.Filter.Kunden.Export
{
	public abstract class NcExportFilterKundenModel : GalmeVio.Filter.Export.NcExportFilterModel
	{
		public delegate void KundenAbgerufenDelegate(List<NiToKunde> pKundenTos);
		public event KundenAbgerufenDelegate KundenAbgerufenEvent;
		public abstract void KundenAbrufen(IDictionary<string, string> pFilterwerte);

		public NcExportFilterKundenModel(NiVorgang pVorgang,
										NiFilterItem pExportFilter,
										NiFilterItem pImportFilter,
										bool pAutomatisiert)
			: base(pVorgang, pExportFilter, pImportFilter, pAutomatisiert)
		{
		}

		protected void KundenAbgerufen(List<NiToKunde> pKundenTos)
		{
			// Without a subscriber the records are dropped silently instead of raising on a null
			// delegate.
			if (KundenAbgerufenEvent != null)
				KundenAbgerufenEvent(pKundenTos);
		}
	}
}
