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
	/// Container-Objekt für die URLs
	/// </summary>
	public class NcToURL : NcTo, NiToURL
		{
		#region Eigenschaften

		/// <see cref="NiToURL.Name"/>
		[NaFeldInformation(false)]
		public String Name { get; set; }

		/// <see cref="NiToURL.URL"/>
		[NaFeldInformation("URL", 0)]
		public String URL { get; set; }

		/// <see cref="NiToURL.Tk"/>
		public NiTkURL Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToURL()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkURL();
			}

		#endregion //Konstruktor
		}
	}
