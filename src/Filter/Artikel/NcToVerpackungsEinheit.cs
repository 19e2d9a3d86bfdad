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
	/// Container-Objekt für die Verpackungseinheiten
	/// </summary>
	public class NcToVerpackungsEinheit : NcTo, NiToVerpackungsEinheit
		{
		#region Eigenschaften

		/// <see cref="NiToVerpackungsEinheit.Menge"/>
		[NaFeldInformation("Menge", 0)]
		public Double Menge { get; set; }

		/// <see cref="NiToVerpackungsEinheit.Grundmenge"/>
		[NaFeldInformation("Grundmenge", 1)]
		public Double Grundmenge { get; set; }

		/// <see cref="NiToVerpackungsEinheit.Einheit"/>
		[NaInnerToInformation(" ")]
		public NiToEinheit Einheit { get; set; }

		/// <see cref="NiToVerpackungsEinheit.Tk"/>
		public NiTkVerpackungsEinheit Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToVerpackungsEinheit()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkVerpackungsEinheit();
			}

		#endregion //Konstruktor
		}
	}
