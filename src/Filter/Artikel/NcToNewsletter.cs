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
	/// Container-Objekt für die Newsletter
	/// </summary>
	public class NcToNewsletter : NcTo, NiToNewsletter
		{
		#region Eigenschaften

		/// <see cref="NiToNewsletter.Name"/>
		[NaFeldInformation(false)]
		public String Name { get; set; }

		/// <see cref="NiToNewsletter.Email"/>
		[NaFeldInformation("Email", 0)]
		public String Email { get; set; }

		/// <see cref="NiToNewsletter.NewsletterAbonniert"/>
		[NaFeldInformation("abonniert", 0)]
		public Boolean NewsletterAbonniert { get; set; }

		/// <see cref="NiToNewsletter.Tk"/>
		public NiTkNewsletter Tk { get; set; }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcToNewsletter()
			: base()
			{
			// Fragment-Klasse initialisieren
			Tk = new NcTkNewsletter();
			}

		#endregion //Konstruktor
		}
	}
