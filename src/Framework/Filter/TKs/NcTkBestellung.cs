/*
 * Holds one NeToMemberStatus per member of an order, named after the members of NiTkBestellung and
 * covering identifiers, dates, addresses, positions, shipping, payment, fees, credits, totals and
 * twenty numbered free fields. Each member is a plain auto-property with no logic, so nothing here
 * derives one status from another or checks them for consistency. Nested records such as addresses
 * or shipping and payment information get only one status each here; this class holds no reference
 * to the separate templates for those records. New() lets code that knows only NiTk create another
 * order template.
 */
using System.Xml.Serialization;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Common.TOs;

namespace GalmeVio.Framework.Filter.TKs
	{
	/// <summary>
	/// Container für die Bestellung
	/// </summary>
	public class NcTkBestellung : NcTk, NiTkBestellung
		{
		#region Eigenschaften

		/// <see cref="NiTkBestellung.AuftragsNr"/>
		public NeToMemberStatus AuftragsNr
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.AuftragsArt"/>
		public NeToMemberStatus AuftragsArt
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.BestellNrExtern"/>
		public NeToMemberStatus BestellNrExtern
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Kommentar"/>
		public NeToMemberStatus Kommentar
			{
			get;
			set;
			}

        /// <see cref="NiTkBestellung.Kunde"/>
        public NeToMemberStatus Kunde
            {
            // Kunde is one status for the whole customer member, not one per customer field.
            get;
            set;
            }

		/// <see cref="NiTkBestellung.BestellDatum"/>
		public NeToMemberStatus BestellDatum
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.LieferDatum"/>
		public NeToMemberStatus LieferDatum
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Lieferadresse"/>
		public NeToMemberStatus Lieferadresse
			{
			// Delivery and billing address each get their own single status, so the two addresses
			// can be marked differently; neither links to an NcTkAdresse instance.
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Rechnungsadresse"/>
		public NeToMemberStatus Rechnungsadresse
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Positionen"/>
		public NeToMemberStatus Positionen
			{
			// Positionen is one status for the whole collection of positions, not one per
			// position.
			get;
			set;
			}

		/// <see cref="NiTkBestellung.VersandInformation"/>
		public NeToMemberStatus VersandInformation
			{
			// VersandInformation and ZahlungsInformation are single statuses for the whole nested
			// records; per-field statuses for those records live in NcTkVersandInformation and
			// NcTkZahlungsInformation, which this class does not reference.
			get;
			set;
			}

		/// <see cref="NiTkBestellung.ZahlungsInformation"/>
		public NeToMemberStatus ZahlungsInformation
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Gebuehren"/>		
		public NeToMemberStatus Gebuehren
			{
			get;
			set;
			}

        /// <see cref="NiTkBestellung.Gutschriften"/>		
        public NeToMemberStatus Gutschriften
            {
            get;
            set;
            }

		/// <see cref="NiTkBestellung.Verkaeufer"/>
		public NeToMemberStatus Verkaeufer
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld1"/>
		public NeToMemberStatus Freifeld1
			{
			// The twenty free fields are separate properties rather than an array, so a
			// twenty-first needs a new property here and, to be reachable through NiTkBestellung,
			// a matching member on that interface.
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld2"/>
		public NeToMemberStatus Freifeld2
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld3"/>
		public NeToMemberStatus Freifeld3
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld4"/>
		public NeToMemberStatus Freifeld4
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld5"/>
		public NeToMemberStatus Freifeld5
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld6"/>
		public NeToMemberStatus Freifeld6
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld7"/>
		public NeToMemberStatus Freifeld7
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld8"/>
		public NeToMemberStatus Freifeld8
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld9"/>
		public NeToMemberStatus Freifeld9
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld10"/>		
		public NeToMemberStatus Freifeld10
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld11"/>		
		public NeToMemberStatus Freifeld11
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld12"/>		
		public NeToMemberStatus Freifeld12
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld13"/>		
		public NeToMemberStatus Freifeld13
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld14"/>		
		public NeToMemberStatus Freifeld14
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld15"/>		
		public NeToMemberStatus Freifeld15
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld16"/>		
		public NeToMemberStatus Freifeld16
			{
			get;
			set;
			}


		/// <see cref="NiTkBestellung.Freifeld17"/>		
		public NeToMemberStatus Freifeld17
			{
			get;
			set;
			}


		/// <see cref="NiTkBestellung.Freifeld18"/>		
		public NeToMemberStatus Freifeld18
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld19"/>		
		public NeToMemberStatus Freifeld19
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Freifeld20"/>		
		public NeToMemberStatus Freifeld20
			{
			get;
			set;
			}

		/// <see cref="NiTkBestellung.Status"/>		
		public NeToMemberStatus Status
			{
			get;
			set;
			}


		/// <see cref="NiTkBestellung.BestellwertNetto"/>		
		public NeToMemberStatus BestellwertNetto
			{
			// Net value, gross value and total tax each carry their own status; nothing here
			// computes one from the others, so marking only BestellwertNetto leaves the other two
			// at their default.
			get;
			set;
			}


		/// <see cref="NiTkBestellung.BestellwertBrutto"/>		
		public NeToMemberStatus BestellwertBrutto
			{
			get;
			set;
			}


		/// <see cref="NiTkBestellung.MwStGesamt"/>		
		public NeToMemberStatus MwStGesamt
			{
			get;
			set;
			}


		/// <see cref="NiTkBestellung.GesamtGewicht"/>		
		public NeToMemberStatus GesamtGewicht
			{
			get;
			set;
			}
		
		/// <see cref="NiTkBestellung.ZugehoerigeAuftraege"/>		
		public NeToMemberStatus ZugehoerigeAuftraege
			{
			// ZugehoerigeAuftraege is one status for the whole set of related orders.
			get;
			set;
			}

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcTkBestellung()
			: base()
			{
			}

		#endregion

        #region Methoden

        /// <see cref="NiTk.New()"/>
        public override NiTk New()
            {
            // Returns a new default NcTkBestellung rather than a copy, so none of the statuses set
            // on this instance appear in the result.
            return new NcTkBestellung();
            }

        #endregion //Methoden

        }
	}
