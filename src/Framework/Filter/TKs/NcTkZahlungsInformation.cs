/*
 * Holds one NeToMemberStatus per member of a payment record, named after the members of
 * NiTkZahlungsInformation, so each member can be given its own status. Every member is a plain
 * auto-property with no logic and keeps its type's default until set. Construction only runs the
 * NcTk base constructor, and New() lets code that holds only an NiTk produce another template of
 * this concrete type.
 */
using System.Xml.Serialization;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.Filter.TKs
	{
	/// <summary>
	/// Container-Klasse für die Zahlungs-Informationen
	/// </summary>
	public class NcTkZahlungsInformation : NcTk, NiTkZahlungsInformation
		{
		#region Eigenschaften

		/// <see cref="NiTkZahlungsInformation.Name"/>
		public NeToMemberStatus Name
			{
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.Bezeichnung"/>
		public NeToMemberStatus Bezeichnung
			{
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.Beschreibung"/>
		public NeToMemberStatus Beschreibung
			{
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.ZahlungsgebuehrenBrutto"/>
		public NeToMemberStatus ZahlungsgebuehrenBrutto
			{
			// Gross and net payment fees carry separate statuses, so one can be set without the
			// other; nothing here derives either from the other or from Steuersatz.
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.ZahlungsgebuehrenNetto"/>
		public NeToMemberStatus ZahlungsgebuehrenNetto
			{
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.Steuersatz"/>
		public NeToMemberStatus Steuersatz
			{
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.ZahlungsKondition"/>
		public NeToMemberStatus ZahlungsKondition
			{
			// ZahlungsKondition is a single status for the whole condition member; this class
			// holds no reference to any template for the condition's own fields.
			get;
			set;
			}

		/// <see cref="NiTkZahlungsInformation.BezahlDatum"/>		
		public NeToMemberStatus BezahlDatum
			{
			get;
			set;
			}

        /// <see cref="NiTkZahlungsInformation.TransaktionsID"/>
        public NeToMemberStatus TransaktionsID
            {
            get;
            set;
            }

        /// <see cref="NiTkZahlungsInformation.Hinweis"/>
        public NeToMemberStatus Hinweis
            {
            get;
            set;
            }

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcTkZahlungsInformation()
			: base()
			{
			}

		#endregion

        #region Methoden

        /// <see cref="NiTk.New()"/>
        public override NiTk New()
            {
            // Returns a new default instance, not a copy, so statuses already set on this object
            // are not carried over to the result.
            return new NcTkZahlungsInformation();
            }

        #endregion //Methoden

        }
	}
