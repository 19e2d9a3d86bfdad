/*
 * Carries one document: an inner name, a label, an access type, a path and the document content
 * itself, plus its NiTkDokument template. The constructor creates an NcTkDokument for Tk, so Tk is
 * not null after construction unless a caller sets it so. Bezeichnung, Zugriffsart and Pfad carry
 * a text and the numbers 0, 1 and 2 in NaFeldInformation, while Name and Dokument carry only
 * false.
 */
using System;
using System.Xml.Serialization;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter
	{
	/// <summary>
	/// Container-Objekt für die Dokumente
	/// </summary>
	public class NcToDokument : NcTo, NiToDokument
		{
		#region Eigenschaften

		/// <see cref="NiToDokument.Name"/>
		[NaFeldInformation(false)]
		public String Name { get; set; }

		/// <see cref="NiToDokument.Bezeichnung"/>
		[NaFeldInformation("Bezeichnung", 0)]
		public String Bezeichnung { get; set; }

		/// <see cref="NiToDokument.Zugriffsart"/>
		[NaFeldInformation("Zugriffsart", 1)]
		public NeDokumentenZugriffsArt Zugriffsart
			{
			// Zugriffsart holds the default value of NeDokumentenZugriffsArt until set; nothing
			// here checks it against Pfad or Dokument, which is typed Object and can hold
			// anything.
			get;
			set;
			}

		/// <see cref="NiToDokument.Pfad"/>
		[NaFeldInformation("Pfad", 2)]
		public String Pfad { get; set; }

		/// <see cref="NiToDokument.Dokument"/>
		[NaFeldInformation(false)]
		public Object Dokument { get; set; }


		/// <see cref="NiToDokument.Tk"/>
		public NiTkDokument Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToDokument()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkDokument();
			}

		#endregion //Konstruktor

		}
	}
