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
	/// Container-Objekt für das Debitoren-Konto
	/// </summary>
	public class NcToDebitor : NcTo, NiToDebitor
		{
		#region Eigenschaften

		/// <see cref="NiToDebitor.DebitorenNr"/>
		[NaFeldInformation("Debitoren-Nr.", 0)]
		public Int64 DebitorenNr { get; set; }

		/// <see cref="NiToDebitor.Tk"/>
		public NiTkDebitor Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToDebitor()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkDebitor();
			}

		#endregion //Konstruktor 
		}
	}
