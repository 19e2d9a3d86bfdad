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
	/// Container-Objekt für den Lagerort
	/// </summary>
	public class NcToLagerort : NcTo, NiToLagerort
		{
		#region Eigenschaften

		/// <see cref="NiToLagerort.Name"/>
		public String Name { get; set; }

		/// <see cref="NiToLagerort.Bezeichnung"/>
		public String Bezeichnung { get; set; }

		/// <see cref="NiToLagerort.Tk"/>
		public NiTkLagerort Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToLagerort()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkLagerort();
			}

		#endregion //Konstruktor
		}
	}
