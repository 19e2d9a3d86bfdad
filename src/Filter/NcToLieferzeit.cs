using System;
using System.Xml.Serialization;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter
	{
	/// <summary>
	/// Container-Objekt für die Lieferzeit
	/// </summary>
	public class NcToLieferzeit : NcTo, NiToLieferzeit
		{
		#region Eigenschaften

		/// <see cref="NiToLieferzeit.Name"/>
		[NaFeldInformation(false)]
		public String Name { get; set; }

		/// <see cref="NiToLieferzeit.Bezeichnung"/>
		[NaFeldInformation("Bezeichnung", 0)]
		public String Bezeichnung { get; set; }

		/// <see cref="NiToLieferzeit.DauerInTagen"/>
		[NaFeldInformation("Dauer (in Tagen)", 0)]
		public Double DauerInTagen { get; set; }

		/// <see cref="NiToLieferzeit.Tk"/>
		public NiTkLieferzeit Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToLieferzeit()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkLieferzeit();
			}

		#endregion //Konstruktor
		}
	}
