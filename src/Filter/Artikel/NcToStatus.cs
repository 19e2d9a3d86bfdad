using System;
using System.Xml.Serialization;
using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Artikel
	{
	/// <summary>
	/// Container-Objekt für den Status
	/// </summary>
	public class NcToStatus : NcTo, NiToStatus
		{
		#region Eigenschaften

		/// <see cref="NiToStatus.Name"/>
		[NaFeldInformation(false)]
		public String Name { get; set; }

		/// <see cref="NiToStatus.Bezeichnung"/>
		[NaFeldInformation("", 0)]
		public String Bezeichnung { get; set; }

		/// <see cref="NiToStatus.Tk"/>
		public NiTkStatus Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToStatus()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkStatus();
			}

		#endregion //Konstruktor

		}
	}
