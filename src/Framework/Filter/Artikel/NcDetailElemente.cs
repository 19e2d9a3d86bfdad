/*
 * Wraps an article transfer object as a display entry, either a main article or a numbered
 * variant. Both types expose the object's plausibility state and build their display text in
 * ToString from the article number and name. Plausibel reads that state through the object's Tk
 * cast to NiTk. It returns Neutral whenever the object, its Tk or the plausibility object is
 * missing.
 */
using GalmeVio.Common;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General;
using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Framework.Filter.Artikel
{
	/// <summary>
	/// Repräsentiert eine Variante innerhalb einer Hauptartikelstruktur.
	/// </summary>
	public class NcDetailElementToVariante : Common.Framework.GUI.Plausibilitaet.NiPlausibilitaetsControl
	{
		#region Member

		/// <summary>
		/// Zugrundeliegendes Artikel-Transferobjekt (TO).
		/// </summary>
		public NiToArtikel To { get; set; }

		/// <summary>
		/// Position in der Liste - Start mit 1.
		/// </summary>
		public int PositionsNr { get; set; }

		/// <summary>
		/// Plausibilität des zugrundeliegenden (kapselden) Transferobjektes.
		/// </summary>
		public NePlausibel Plausibel
		{
			get
			{
				// Each link of the chain is checked before the cast result is used, so a partly
				// built object reads as Neutral instead of throwing.
				if (To == null || To.Tk == null || ((NiTk)To.Tk).Plausibilitaet == null)
					return NePlausibel.Neutral;
				else return ((NiTk)To.Tk).Plausibilitaet.Plausibel;
			}
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="T:NcDetailElementToVariante"/>-Klasse.
		/// </summary>
		public NcDetailElementToVariante(NiToArtikel pTo, int pPositionsNr)
		{
			// Neither argument is checked. A null object is allowed, and Plausibel and ToString
			// both handle it.
			this.To				= pTo;
			this.PositionsNr	= pPositionsNr;
		}

		#endregion

		#region Methoden

		public override string ToString()
		{
			// The article number decides the format. Position 2, number "A-100" and name "Hose"
			// give "2. Variante: A-100 - Hose". With a null object or an empty number, the text is
			// only "2. Variante".
			if (this.To != null &&
				!string.IsNullOrEmpty(this.To.ArtikelNr))
				return string.Format("{0}. Variante: {1} - {2}",
					this.PositionsNr, this.To.ArtikelNr, this.To.Bezeichnung);
			else
				return string.Format("{0}. Variante",
					this.PositionsNr);
		}
		#endregion
	}

	/// <summary>
	/// Repräsentiert den Hauptartikel einer Artikelstruktur.
	/// </summary>
	public class NcDetailElementToHauptartikel : Common.Framework.GUI.Plausibilitaet.NiPlausibilitaetsControl
	{
		#region Member

		/// <summary>
		/// Zugrundeliegendes Artikel-Transferobjekt (TO).
		/// </summary>
		public NiToArtikel To { get; set; }

		/// <summary>
		/// Plausibilität des zugrundeliegenden (kapselden) Transferobjektes.
		/// </summary>
		public NePlausibel Plausibel
		{
			get
			{
				// Same Neutral fallback as for the variant.
				if (To == null || To.Tk == null || ((NiTk)To.Tk).Plausibilitaet == null)
					return NePlausibel.Neutral;
				else return ((NiTk)To.Tk).Plausibilitaet.Plausibel;
			}
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="T:NcDetailElementToHauptartikel"/>-Klasse.
		/// </summary>
		public NcDetailElementToHauptartikel(NiToArtikel pTo)
		{
			this.To = pTo;
		}

		#endregion

		#region Methoden

		public override string ToString()
		{
			// Three cases are handled. Number "A-100" with name "Hose" gives "Hauptartikel: A-100
			// - Hose". Without a number, only the name follows the prefix, and a null object gives
			// just "Hauptartikel".
			if (this.To != null &&
				!string.IsNullOrEmpty(this.To.ArtikelNr))
				return string.Format("Hauptartikel: {0} - {1}",
					this.To.ArtikelNr, this.To.Bezeichnung);
			else if (this.To != null)
				return string.Format("Hauptartikel: {0}",
					this.To.Bezeichnung);
			else
				return "Hauptartikel";
		}


		#endregion
	}
}
