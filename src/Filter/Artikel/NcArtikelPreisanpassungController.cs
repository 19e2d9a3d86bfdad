/*
 * Passes price adjustment and profile loading through to a single model built from the Vorgang
 * given at construction.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel
{
	public class NcArtikelPreisanpassungController
	{
		private NcArtikelPreisanpassungModel mModel;

		public NcArtikelPreisanpassungController(NiVorgang pVorgang)
		{
			mModel = new NcArtikelPreisanpassungModel(pVorgang);
		}

		public double PreisAnpassen(double pPreis, int pProfilID)
		{
			// A special price of 0 means none, because the model only uses special prices greater
			// than 0.
			return this.mModel.PreisAnpassen(pPreis, 0, pProfilID);
		}

		public double PreisAnpassen(double pPreis, double pSonderpreis, int pProfilID)
		{
			return this.mModel.PreisAnpassen(pPreis, pSonderpreis, pProfilID);
		}

		public List<NcPreisProfil> PreisProfileLaden()
		{
			return this.mModel.PreisProfileLaden();
		}
	}
}
