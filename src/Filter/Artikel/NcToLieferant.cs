using System;
using System.Xml.Serialization;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
	{
	/// <summary>
	/// Container-Objekt für die Lieferanten
	/// </summary>
	public class NcToLieferant : NcTo, NiToLieferant
		{
		#region Eigenschaften

		/// <see cref="NiToLieferant.Name"/>
		[NaFeldInformation(false)]
		public String Name { get; set; }

		/// <see cref="NiToLieferant.Bezeichnung"/>
		[NaFeldInformation("Bezeichnung", 0)]
		public String Bezeichnung { get; set; }

		/// <see cref="NiToLieferant.ArtikelNr"/>
        [NaFeldInformation("Artikel-Nr.", 0)]
        public String ArtikelNr { get; set; }

		/// <see cref="NiToLieferant.EKBruttoPreis"/>
        [NaFeldInformation("EK-Brutto-Preis", 1)]
        public Double EKBruttoPreis { get; set; }

		/// <see cref="NiToLieferant.EKNettoPreis"/>
        [NaFeldInformation("EK-Netto-Preis", 2)]
        public Double EKNettoPreis { get; set; }

		/// <see cref="NiToLieferant.Tk"/>
		public NiTkLieferant Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToLieferant()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkLieferant();
			}

		#endregion //Konstruktor
		}
	}
