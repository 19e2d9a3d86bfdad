/*
 * Holds one NeToMemberStatus per member of a shipping record, named after the members of
 * NiTkVersandInformation. Every member is a plain auto-property without logic that keeps its
 * default until set. Construction only runs the NcTk base constructor, and New() creates another
 * template of this type through the NiTk base.
 */
using System.Xml.Serialization;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.Filter.TKs
	{
	/// <summary>
	/// Container-Klasse für die Versand-Informationen
	/// </summary>
	public class NcTkVersandInformation : NcTk, NiTkVersandInformation
		{
		#region Eigenschaften

		/// <see cref="NiTkVersandInformation.Name"/>
		public NeToMemberStatus Name
			{
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.Bezeichnung"/>
		public NeToMemberStatus Bezeichnung
			{
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.Beschreibung"/>
		public NeToMemberStatus Beschreibung
			{
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.VersandgebuehrenBrutto"/>
		public NeToMemberStatus VersandgebuehrenBrutto
			{
			// Gross and net shipping fees have independent statuses; setting one leaves the other
			// and Steuersatz untouched.
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.VersandgebuehrenNetto"/>
		public NeToMemberStatus VersandgebuehrenNetto
			{
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.Steuersatz"/>
		public NeToMemberStatus Steuersatz
			{
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.TrackingNr"/>
		public NeToMemberStatus TrackingNr
			{
			get;
			set;
			}

		/// <see cref="NiTkVersandInformation.VersandDatum"/>		
		public NeToMemberStatus VersandDatum
			{
			get;
			set;
			}

		#endregion

		#region Konstruktor

		/// <summary>
		/// Standard-Konstruktor ohne Parameter
		/// </summary>
		public NcTkVersandInformation()
			: base()
			{
			}

		#endregion

        #region Methoden

        /// <see cref="NiTk.New()"/>
        public override NiTk New()
            {
            // Creates a fresh default instance; statuses set on this object are not copied into
            // it.
            return new NcTkVersandInformation();
            }

        #endregion //Methoden

        }
	}
