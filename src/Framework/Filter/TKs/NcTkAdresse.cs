/*
 * Holds one NeToMemberStatus per address member, named after the members of NiTkAdresse, from
 * company and name parts through street, postal box and parcel station details to contact numbers,
 * address type and birth date. Each member is an auto-property without logic, so statuses are
 * independent of each other. Construction only runs the NcTk base constructor, and New() creates
 * another address template through the NiTk base.
 */
using System.Xml.Serialization;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.Filter.TKs
	{
	/// <summary>
	/// Container-Klasse für die Adressen
	/// </summary>
	public class NcTkAdresse : NcTk, NiTkAdresse
		{
		#region Eigenschaften

		/// <see cref="NiTkAdresse.Firma"/>
		public NeToMemberStatus Firma
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Anrede"/>
		public NeToMemberStatus Anrede
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Titel"/>
		public NeToMemberStatus Titel
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Vorname"/>
		public NeToMemberStatus Vorname
			{
			// First name, last name and contact person are separate statuses; nothing combines
			// them into one name.
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Nachname"/>
		public NeToMemberStatus Nachname
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Ansprechpartner"/>
		public NeToMemberStatus Ansprechpartner
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.PLZ"/>
		public NeToMemberStatus PLZ
			{
			// Postal code and city have separate statuses, so one can be marked without the other.
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Ort"/>
		public NeToMemberStatus Ort
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Strasse"/>
		public NeToMemberStatus Strasse
			{
			// Street and house number are split into two statuses, so marking Strasse alone leaves
			// Hausnummer at its default.
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Hausnummer"/>
		public NeToMemberStatus Hausnummer
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Zusatz"/>
		public NeToMemberStatus Zusatz
			{
			get;
			set;
			}

        /// <see cref="NiTkAdresse.Postfach"/>
        public NeToMemberStatus Postfach
            {
            get;
            set;
            }

		/// <see cref="NiTkAdresse.PackstationNr"/>
		public NeToMemberStatus PackstationNr
			{
			// Parcel station number and postal customer number are independent statuses, as are
			// Postfach and the street members.
			get;
			set;
			}

		/// <see cref="NiTkAdresse.PostKundenNr"/>
		public NeToMemberStatus PostKundenNr
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Land"/>
		public NeToMemberStatus Land
			{
			// Land and LaenderInfo are two separate statuses; setting one does not affect the
			// other.
			get;
			set;
			}

		/// <see cref="NiTkAdresse.LaenderInfo"/>
		public NeToMemberStatus LaenderInfo
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Emailadresse"/>
		public NeToMemberStatus Emailadresse
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Telefon"/>
		public NeToMemberStatus Telefon
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Mobiltelefon"/>
		public NeToMemberStatus Mobiltelefon
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Fax"/>
		public NeToMemberStatus Fax
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.AdressTyp"/>
		public NeToMemberStatus AdressTyp
			{
			get;
			set;
			}

		/// <see cref="NiTkAdresse.Geburtsdatum"/>
		public NeToMemberStatus Geburtsdatum
			{
			get;
			set;
			}

		#endregion


		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcTkAdresse()
			: base()
			{
			}

		#endregion //Konstruktor

        #region Methoden

        /// <see cref="NiTk.New()"/>
        public override NiTk New()
            {
            // Returns a fresh default instance, not a copy of the statuses set here.
            return new NcTkAdresse();
            }

        #endregion //Methoden

        }
	}
