/*
 * Adjusts an article price using one stored price profile. The profile ID is checked against the
 * profile list and that profile's settings are loaded. A special price is either used as the base
 * or returned as it is. The first of five price bands that contains the regular price then
 * supplies a markup, in percent or as a currency amount, and a rounding kind, which PreisBerechnen
 * and the PreisRundenAuf_ helpers apply. PreisProfileLaden turns the profile list into
 * NcPreisProfil objects.
 */
using System;
using System.Collections.Generic;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Artikel
{
	class NcArtikelPreisanpassungModel
	{
		private NiVorgang mVorgang;
		/// <summary>
		/// Settings holding the profile list; here it serves only to check that a profile ID
		/// exists.
		/// </summary>
		private NcPropArtikelPreisanpassung mPropArtikelPreisanpassung;

		internal NcArtikelPreisanpassungModel(NiVorgang pVorgang)
		{
			this.mVorgang = pVorgang;
			mPropArtikelPreisanpassung = new NcPropArtikelPreisanpassung(this.mVorgang);
		}

		public double PreisAnpassen(double pPreis, double pSonderpreis, int pProfilID)
		{
			// Input is rejected only when both the price and the special price are negative.
			if (pPreis < 0 && pSonderpreis < 0)
				throw new NexException(mVorgang, "Fehler beim Anpassen des Preises. Preis ist negativ!", pProfilID);

			// A negative profile ID means no profile, and the price is returned unchanged.
			if (pProfilID < 0)
				return pPreis;

			if(!mPropArtikelPreisanpassung.PreisProfile.ContainsKey(pProfilID.ToString()))
				throw new NexException(mVorgang, "Fehler beim Anpassen des Preises. Preis-Profil mit der ID {0} nicht gefunden!", pProfilID);

			NcPropArtikelPreisanpassung preisprofil = new NcPropArtikelPreisanpassung(mVorgang,pProfilID.ToString());
			double preis = pPreis;

			// A special price above 0 becomes the base for the markup when the profile applies to
			// special prices; otherwise it is returned unchanged. A special price of 0 or below is
			// ignored.
			if (pSonderpreis > 0 && preisprofil.AufSonderpreiseAnwenden)
				preis = pSonderpreis;
			else if (pSonderpreis > 0 && !preisprofil.AufSonderpreiseAnwenden) 
				return pSonderpreis;


			// The bands are tested in order 1 to 5 against the regular price, even when the base
			// is the special price. The first match wins, so overlapping bands go to the lower
			// number. If no band matches, the base is returned without markup or rounding.
			if (PreisbereichPruefen(pPreis, preisprofil.PreisBereichAb1, preisprofil.PreisbereichBis1, preisprofil.PreisbereichUnbegrenzt1))
				preis = PreisBerechnen(preis, preisprofil.PreisErhoehung1, preisprofil.PreisErhoehungArt1, preisprofil.RundungsArt1);

			else if (PreisbereichPruefen(pPreis, preisprofil.PreisBereichAb2, preisprofil.PreisbereichBis2, preisprofil.PreisbereichUnbegrenzt2))
				preis = PreisBerechnen(preis, preisprofil.PreisErhoehung2, preisprofil.PreisErhoehungArt2, preisprofil.RundungsArt2);

			else if (PreisbereichPruefen(pPreis, preisprofil.PreisBereichAb3, preisprofil.PreisbereichBis3, preisprofil.PreisbereichUnbegrenzt3))
				preis = PreisBerechnen(preis, preisprofil.PreisErhoehung3, preisprofil.PreisErhoehungArt3, preisprofil.RundungsArt3);

			else if (PreisbereichPruefen(pPreis, preisprofil.PreisBereichAb4, preisprofil.PreisbereichBis4, preisprofil.PreisbereichUnbegrenzt4))
				preis = PreisBerechnen(preis, preisprofil.PreisErhoehung4, preisprofil.PreisErhoehungArt4, preisprofil.RundungsArt4);

			else if (PreisbereichPruefen(pPreis, preisprofil.PreisBereichAb5, preisprofil.PreisbereichBis5, preisprofil.PreisbereichUnbegrenzt5))
				preis = PreisBerechnen(preis, preisprofil.PreisErhoehung5, preisprofil.PreisErhoehungArt5, preisprofil.RundungsArt5);

			return preis;
		}

		/// <summary>
		/// Both bounds are inclusive, and an unlimited band ignores its upper bound. For example,
		/// with Ab 10 and Bis 50, 50.00 is inside the band and 50.01 is outside it.
		/// </summary>
		private bool PreisbereichPruefen(double pPreis, double pPreisBereichAb, double pPreisbereichBis, bool pPreisbereichUnbegrenzt)
		{
			if (pPreis < pPreisBereichAb)
				return false;

			if (pPreisbereichUnbegrenzt || pPreis <= pPreisbereichBis)
				return true;

			return false;
		}

		/// <summary>
		/// Applies the markup first and rounding second. For example, 20.00 with 10 percent gives a
		/// factor of 1.10 and 22.00, which x_99 turns into 21.99. 20.00 plus 2.50 in currency gives
		/// 22.50.
		/// </summary>
		private double PreisBerechnen(double pPreis, double pPreisErhoehung, NePreisErhoehungsArten pPreisErhoehungArt, NePreisRundungsArten pRundungsArt)
		{
			double preis = pPreis;
			double faktor;
			switch (pPreisErhoehungArt)
			{
				case NePreisErhoehungsArten.Prozent:
					faktor = 1 + (pPreisErhoehung / 100);
					preis *= faktor;
					break;
				case NePreisErhoehungsArten.Euro:
					preis += pPreisErhoehung;
					break;
				default:
					// An unknown markup kind throws rather than leaving the price unchanged.
					throw new NexException(mVorgang, "Preis Erhöhungsart {0} ist unbekannt!", pPreisErhoehungArt.ToString());
			}

			switch (pRundungsArt)
			{
				case NePreisRundungsArten.x_99:
					preis = PreisRundenAuf_x_99(preis);
					break;
				case NePreisRundungsArten.x_x9:
					preis = PreisRundenAuf_x_x9(preis);
					break;
				case NePreisRundungsArten.x_x5:
					preis = PreisRundenAuf_x_x5(preis);
					break;
				case NePreisRundungsArten.x_x0:
					preis = PreisRundenAuf_x_x0(preis);
					break;
				case NePreisRundungsArten.x_50:
					preis = PreisRundenAuf_x_50(preis);
					break;
				case NePreisRundungsArten.x_49:
					preis = PreisRundenAuf_x_49(preis);
					break;
				case NePreisRundungsArten.x_00:
					preis = PreisRundenAuf_x_00(preis);
					break;
				case NePreisRundungsArten.NichtRunden:
					break;
				default:
					break;
			}

			// The final two-decimal rounding removes binary noise left by subtracting 0.01 or by
			// the x_x5 arithmetic. Rounding kinds without their own case still pass through it.
			if (pRundungsArt != NePreisRundungsArten.NichtRunden)
				preis = Math.Round(preis, 2);

			return preis;
		}

		/// <summary>
		/// Rounds to a whole amount with halves rounded up, e.g. 3.50 becomes 4; anything below
		/// 0.50 becomes 1.
		/// </summary>
		private static double PreisRundenAuf_x_00(double pPreis)
		{
			if (pPreis >= 0.50)
				pPreis = Math.Round(pPreis, MidpointRounding.AwayFromZero);
			else
				pPreis = 1;
			return pPreis;
		}

		/// <summary>
		/// Rounds to one decimal, e.g. 3.46 becomes 3.5; anything below 0.10 becomes 0.1.
		/// </summary>
		private static double PreisRundenAuf_x_x0(double pPreis)
		{
			if (pPreis >= 0.10)
				pPreis = Math.Round(pPreis, 1, MidpointRounding.AwayFromZero);
			else
				pPreis = 0.1;
			return pPreis;
		}

		/// <summary>
		/// Rounds to one decimal and then takes off 0.01, e.g. 3.44 becomes 3.4 and then 3.39, and
		/// 3.46 becomes 3.49; anything below 0.10 becomes 0.09.
		/// </summary>
		private static double PreisRundenAuf_x_x9(double pPreis)
		{
			if (pPreis >= 0.10)
			{
				pPreis = Math.Round(pPreis, 1, MidpointRounding.AwayFromZero);
				pPreis -= 0.01;
			}
			else
				pPreis = 0.09;
			return pPreis;
		}

		/// <summary>
		/// Rounds to a whole amount and then takes off 0.01, e.g. 3.40 becomes 2.99 and 3.60
		/// becomes 3.99; anything below 0.50 becomes 0.99.
		/// </summary>
		private static double PreisRundenAuf_x_99(double pPreis)
		{
			if (pPreis >= 0.50)
			{
				pPreis = Math.Round(pPreis, MidpointRounding.AwayFromZero);
				pPreis -= 0.01;
			}
			else
				pPreis = 0.99;
			return pPreis;
		}

		/// <summary>
		/// Anything below 0.50 becomes 0.50. Otherwise the result is the whole-currency part plus
		/// 0.50, e.g. 3.20 becomes 3.50.
		/// </summary>
		private static double PreisRundenAuf_x_50(double pPreis)
		{
			if (pPreis >= 0.50)
			{
				double m = pPreis - Math.Truncate(pPreis);
				if (m >= 0.0 && m < 0.50)
				{
					if (pPreis >= 0.50)
						pPreis = Math.Truncate(pPreis) + 0.50;
					else
						pPreis = Math.Truncate(pPreis) + 1.50;
				}
				else
					pPreis = Math.Truncate(pPreis) + 0.50;

			}
			else
				pPreis = 0.50;
			return pPreis;
		}

		/// <summary>
		/// The x_50 result minus 0.01, e.g. 3.20 becomes 3.50 and then 3.49.
		/// </summary>
		private static double PreisRundenAuf_x_49(double pPreis)
		{
			pPreis = PreisRundenAuf_x_50(pPreis);
			pPreis -= 0.01;
			return pPreis;
		}

		private static double PreisRundenAuf_x_x5(double pPreis)
		{
			double preis = pPreis;

			if (pPreis >= 0.05)
			{
				// k is the part below the first decimal, scaled by ten. Adding 0.05 minus k/10
				// sets the second decimal to 5 within the same tenth: 3.42 gives k=0.2 and
				// 3.42+0.05-0.02=3.45, and 3.48 also gives 3.45.
				double k = pPreis * 10 - Math.Truncate(pPreis * 10);
				preis = pPreis + (0.05 - k/10);
			}
			else
				preis = 0.05;

			return preis;
		}

		/// <summary>
		/// Builds one NcPreisProfil per stored profile from a freshly created settings object, in
		/// the order the profile list yields its entries.
		/// </summary>
		public List<NcPreisProfil> PreisProfileLaden()
		{
			NcPropArtikelPreisanpassung settings = new NcPropArtikelPreisanpassung(mVorgang);
			List<NcPreisProfil> tbItems = new List<NcPreisProfil>();
			NcPreisProfil pp;

			foreach (KeyValuePair<string, string> item in settings.PreisProfile)
			{
				pp = new NcPreisProfil();
				pp.ProfilID = Convert.ToInt32(item.Key);
				pp.ProfilBezeichnung = item.Value;

				tbItems.Add(pp);
			}

			return tbItems;
		}
	}
}
