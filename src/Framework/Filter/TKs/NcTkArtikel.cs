/*
 * Holds one NeToMemberStatus per article member, named after the members of NiTkArtikel. It covers
 * identity and quantity, packaging, tax, weight and size, four prices, EAN, sixty numbered free
 * fields, texts, manufacturer, delivery time, status, categories, price lists, images, storage
 * locations, master and slave articles, keywords, links, documents, suppliers, features and
 * availability. Every member is an auto-property without logic, so each status is independent:
 * setting one never changes another, and nothing checks that related statuses agree. Nested
 * records and collections get only one status each here, with no reference to their own templates.
 * Construction only runs the NcTk base constructor, and New() creates another article template
 * through the NiTk base.
 */
using System;
using System.Xml.Serialization;

using GalmeVio.Common;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.Filter.TKs
	{
	/// <summary>
	/// Container-Klasse für die Artikel-Informationen
	/// </summary>
	public class NcTkArtikel : NcTk, NiTkArtikel
		{
		#region Eigenschaften

		/// <see cref="NiTkArtikel.ArtikelNr"/>
		public NeToMemberStatus ArtikelNr
			{
			// ArtikelNr and ExterneArtikelID have separate statuses, so the internal and the
			// external identifier can be marked independently.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Bezeichnung"/>
		public NeToMemberStatus Bezeichnung
			{
			get;
			set;
			}

        /// <see cref="NiTkArtikel.Menge"/>
        public NeToMemberStatus Menge
            {
            // Menge and Einheit are separate statuses; marking the quantity does not mark its
            // unit.
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Einheit"/>
        public NeToMemberStatus Einheit
            {
            get;
            set;
            }

		/// <see cref="NiTkArtikel.ExterneArtikelID"/>
		public NeToMemberStatus ExterneArtikelID
			{
			get;
			set;
			}
		
		/// <see cref="NiTkArtikel.VerpackungsEinheit"/>
		public NeToMemberStatus VerpackungsEinheit
			{
			// VerpackungsEinheit is one status for the whole packaging unit record, not for its
			// quantity, base quantity and unit one by one.
			get;
			set;
			}
		
		/// <see cref="NiTkArtikel.Steuersatz"/>
		public NeToMemberStatus Steuersatz
			{
			// Steuersatz here is independent of the price statuses below; nothing derives a gross
			// price status from net price plus tax rate.
			get;
			set;
			}
		
		/// <see cref="NiTkArtikel.Gewicht"/>
		public NeToMemberStatus Gewicht
			{
			// Weight, height and width each carry their own status, so any subset can be marked.
			get;
			set;
			}
		
		/// <see cref="NiTkArtikel.Hoehe"/>
		public NeToMemberStatus Hoehe
			{
			get;
			set;
			}
		
		/// <see cref="NiTkArtikel.Breite"/>
		public NeToMemberStatus Breite
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Nettopreis"/>
		public NeToMemberStatus Nettopreis
			{
			// The four price members are fully independent: marking Nettopreis leaves Bruttopreis,
			// NettoSonderpreis and BruttoSonderpreis at their default, and Preise below is yet
			// another separate status.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Bruttopreis"/>
		public NeToMemberStatus Bruttopreis
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.NettoSonderpreis"/>
		public NeToMemberStatus NettoSonderpreis
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.BruttoSonderpreis"/>
		public NeToMemberStatus BruttoSonderpreis
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.EAN"/>
		public NeToMemberStatus EAN
			{
			// EAN has its own status, separate from ArtikelNr and ExterneArtikelID.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld1"/>
		public NeToMemberStatus Freifeld1
			{
			// The sixty free fields are individual properties rather than an array, so code that
			// handles them by number has to name each property; a sixty-first would need a new
			// property here and a matching member on NiTkArtikel to be reachable through that
			// interface.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld2"/>
		public NeToMemberStatus Freifeld2
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld3"/>
		public NeToMemberStatus Freifeld3
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld4"/>
		public NeToMemberStatus Freifeld4
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld5"/>
		public NeToMemberStatus Freifeld5
			{
			get;
			set;
			}

        /// <see cref="NiTkArtikel.Freifeld6"/>
        public NeToMemberStatus Freifeld6
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld7"/>
        public NeToMemberStatus Freifeld7
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld8"/>
        public NeToMemberStatus Freifeld8
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld9"/>
        public NeToMemberStatus Freifeld9
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld10"/>
        public NeToMemberStatus Freifeld10
            {
            get;
            set;
            }

		/// <see cref="NiTkArtikel.Freifeld11"/>
		public NeToMemberStatus Freifeld11
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld12"/>
		public NeToMemberStatus Freifeld12
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld13"/>
		public NeToMemberStatus Freifeld13
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld14"/>
		public NeToMemberStatus Freifeld14
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld15"/>
		public NeToMemberStatus Freifeld15
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld16"/>
		public NeToMemberStatus Freifeld16
			{
			get;
			set;
			}


		/// <see cref="NiTkArtikel.Freifeld17"/>
		public NeToMemberStatus Freifeld17
			{
			get;
			set;
			}


		/// <see cref="NiTkArtikel.Freifeld18"/>
		public NeToMemberStatus Freifeld18
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld19"/>
		public NeToMemberStatus Freifeld19
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Freifeld20"/>
		public NeToMemberStatus Freifeld20
			{
			get;
			set;
			}

        /// <see cref="NiTkArtikel.Freifeld21"/>		
        public NeToMemberStatus Freifeld21
            {
            // Free fields 21 to 60 work the same way as 1 to 20, each a separate status with no
            // link to the others.
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld22"/>		
        public NeToMemberStatus Freifeld22
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld23"/>		
        public NeToMemberStatus Freifeld23
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld24"/>		
        public NeToMemberStatus Freifeld24
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld25"/>		
        public NeToMemberStatus Freifeld25
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld26"/>		
        public NeToMemberStatus Freifeld26
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld27"/>		
        public NeToMemberStatus Freifeld27
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld28"/>		
        public NeToMemberStatus Freifeld28
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld29"/>		
        public NeToMemberStatus Freifeld29
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld30"/>		
        public NeToMemberStatus Freifeld30
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld31"/>		
        public NeToMemberStatus Freifeld31
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld32"/>		
        public NeToMemberStatus Freifeld32
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld33"/>		
        public NeToMemberStatus Freifeld33
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld34"/>		
        public NeToMemberStatus Freifeld34
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld35"/>		
        public NeToMemberStatus Freifeld35
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld36"/>		
        public NeToMemberStatus Freifeld36
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld37"/>		
        public NeToMemberStatus Freifeld37
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld38"/>		
        public NeToMemberStatus Freifeld38
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld39"/>		
        public NeToMemberStatus Freifeld39
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld40"/>		
        public NeToMemberStatus Freifeld40
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld41"/>		
        public NeToMemberStatus Freifeld41
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld42"/>		
        public NeToMemberStatus Freifeld42
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld43"/>		
        public NeToMemberStatus Freifeld43
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld44"/>		
        public NeToMemberStatus Freifeld44
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld45"/>		
        public NeToMemberStatus Freifeld45
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld46"/>		
        public NeToMemberStatus Freifeld46
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld47"/>		
        public NeToMemberStatus Freifeld47
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld48"/>		
        public NeToMemberStatus Freifeld48
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld49"/>		
        public NeToMemberStatus Freifeld49
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld50"/>		
        public NeToMemberStatus Freifeld50
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld51"/>		
        public NeToMemberStatus Freifeld51
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld52"/>		
        public NeToMemberStatus Freifeld52
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld53"/>		
        public NeToMemberStatus Freifeld53
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld54"/>		
        public NeToMemberStatus Freifeld54
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld55"/>		
        public NeToMemberStatus Freifeld55
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld56"/>		
        public NeToMemberStatus Freifeld56
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld57"/>		
        public NeToMemberStatus Freifeld57
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld58"/>		
        public NeToMemberStatus Freifeld58
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld59"/>		
        public NeToMemberStatus Freifeld59
            {
            get;
            set;
            }

        /// <see cref="NiTkArtikel.Freifeld60"/>		
        public NeToMemberStatus Freifeld60
            {
            get;
            set;
            }

		/// <see cref="NiTkArtikel.Attribute"/>
		public NeToMemberStatus Attribute
			{
			// Attribute is one status for the whole set of article attributes, separate from
			// Merkmale further down.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Beschreibung"/>
		public NeToMemberStatus Beschreibung
			{
			// Long and short description have separate statuses, so one can be marked without the
			// other.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.KurzBeschreibung"/>
		public NeToMemberStatus KurzBeschreibung
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Hersteller"/>
		public NeToMemberStatus Hersteller
			{
			// Hersteller is a single status for the manufacturer member.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Lieferzeit"/>
		public NeToMemberStatus Lieferzeit
			{
			// Lieferzeit is one status for the whole delivery time record; that record's own
			// fields are covered by its own template, which this class does not reference.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Status"/>
		public NeToMemberStatus Status
			{
			// Status marks the article's status member and is not the status of this template
			// itself.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Kategorien"/>
		public NeToMemberStatus Kategorien
			{
			// Kategorien is one status for the whole category list, not one per category.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Preise"/>
		public NeToMemberStatus Preise
			{
			// Preise covers the price collection as one status and is separate from the four
			// single price members above.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Bild"/>
		public NeToMemberStatus Bild
			{
			// Bild and Bilder are separate statuses for the single image and the image list.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Bilder"/>
		public NeToMemberStatus Bilder
			{
			get;
			set;
			}

        /// <see cref="NiTkArtikel.Lagerorte"/>
        public NeToMemberStatus Lagerorte
            {
            // Lagerorte is one status for the whole list of storage locations.
            get;
            set;
            }

		/// <see cref="NiTkArtikel.SlaveArtikel"/>
		public NeToMemberStatus SlaveArtikel
			{
			// SlaveArtikel and MasterArtikel are independent statuses, so the two directions of
			// the master and slave link can be marked separately.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.MasterArtikel"/>
		public NeToMemberStatus MasterArtikel
			{
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Schlagworte"/>
		public NeToMemberStatus Schlagworte
			{
			// Keywords get one status for the whole list.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.URLs"/>
		public NeToMemberStatus URLs
			{
			// URLs is one status for the whole link list, not one per link.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Dokumente"/>
		public NeToMemberStatus Dokumente
			{
			// Dokumente is one status for the whole document list; a document's own fields are
			// covered by its separate template.
			get;
			set;
			}

		/// <see cref="NiTkArtikel.Lieferanten"/>
		public NeToMemberStatus Lieferanten
			{
			// Lieferanten is one status for the whole supplier list, including each supplier's
			// prices and article number.
			get;
			set;
			}

        /// <see cref="NiTkArtikel.Merkmale"/>
        public NeToMemberStatus Merkmale
            {
            // Merkmale is independent of Attribute above.
            get;
            set;
            }

		/// <see cref="NiTkArtikel.Lieferbar"/>
		public NeToMemberStatus Lieferbar
			{
			// Lieferbar has its own status, separate from Lieferzeit and Status.
			get;
			set;
			}

		#endregion


		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcTkArtikel()
			: base()
			{
			}

		#endregion

        #region Methoden

        /// <see cref="NiTk.New()"/>
        public override NiTk New()
            {
            // Returns a new default NcTkArtikel, not a copy, so none of the roughly one hundred
            // statuses set on this instance are carried over.
            return new NcTkArtikel();
            }

        #endregion //Methoden
        }
	}
