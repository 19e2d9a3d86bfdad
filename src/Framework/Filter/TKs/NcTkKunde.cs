/*
 * Holds one NeToMemberStatus per customer member, named after the members of NiTkKunde:
 * identifiers, addresses, customer group, bank and card data, debtor, newsletter and ten numbered
 * free fields. Every member is a plain auto-property, so no status depends on another. Nested
 * records such as addresses, debtor or newsletter get only one status each, and this class holds
 * no reference to their own templates. New() lets code holding only an NiTk create another
 * customer template.
 */
using System.Xml.Serialization;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Common;

namespace GalmeVio.Framework.Filter.TKs
	{
	/// <summary>
	/// Container für den Kunden
	/// </summary>
	public class NcTkKunde : NcTk, NiTkKunde
		{
		#region Eigenschaften

		/// <see cref="NiTkKunde.KundenNr"/>
		public NeToMemberStatus KundenNr
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Benutzername"/>
		public NeToMemberStatus Benutzername
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.UstId"/>
		public NeToMemberStatus UstId
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.KundenAdresse"/>
		public NeToMemberStatus KundenAdresse
			{
			// KundenAdresse, Adressen and StandardAdressen carry three independent statuses, so
			// the main address, the address list and the default addresses can be marked
			// differently.
			get;
			set;
			}

		/// <see cref="NiTkKunde.Adressen"/>
		public NeToMemberStatus Adressen
			{
			get;
			set;
			}

            /// <see cref="NiTkKunde.StandardAdressen"/>		
        public NeToMemberStatus StandardAdressen
            {
            get;
            set;
            }
		

		/// <see cref="NiTkKunde.KundenGruppe"/>
		public NeToMemberStatus KundenGruppe
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Bankverbindung"/>
		public NeToMemberStatus Bankverbindung
			{
			// Bank details and credit card each get a single status for the whole nested record.
			get;
			set;
			}

		/// <see cref="NiTkKunde.Kreditkarte"/>
		public NeToMemberStatus Kreditkarte
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Debitor"/>
		public NeToMemberStatus Debitor
			{
			// Debitor is one status for the whole debtor record; the debtor number's own status
			// belongs to the debtor's separate template, which this class does not reference.
			get;
			set;
			}

		/// <see cref="NiTkKunde.Newsletter"/>
		public NeToMemberStatus Newsletter
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld1"/>
		public NeToMemberStatus Freifeld1
			{
			// The ten free fields are separate properties, not an array; an eleventh would need a
			// new property here and a matching member on NiTkKunde to be reachable through that
			// interface.
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld2"/>
		public NeToMemberStatus Freifeld2
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld3"/>
		public NeToMemberStatus Freifeld3
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld4"/>
		public NeToMemberStatus Freifeld4
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld5"/>
		public NeToMemberStatus Freifeld5
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld6"/>
		public NeToMemberStatus Freifeld6
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld7"/>
		public NeToMemberStatus Freifeld7
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld8"/>
		public NeToMemberStatus Freifeld8
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld9"/>
		public NeToMemberStatus Freifeld9
			{
			get;
			set;
			}

		/// <see cref="NiTkKunde.Freifeld10"/>		
		public NeToMemberStatus Freifeld10
			{
			get;
			set;
			}

		#endregion


		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcTkKunde()
			: base()
			{
			}

		#endregion

        #region Methoden

        /// <see cref="NiTk.New()"/>
        public override NiTk New()
            {
            // Creates a new default NcTkKunde instead of copying this one, so statuses set here
            // are not carried over.
            return new NcTkKunde();
            }

        #endregion //Methoden
        }
	}
