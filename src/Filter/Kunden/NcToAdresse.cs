/*
 * Holds one address as a flat set of captioned fields numbered 0 to 20: company and name parts,
 * contact person, postal data including PO box and parcel station details, country, e-mail and
 * phone numbers, the address type and a birth date. Every string starts out null, and the
 * constructor sets only Tk. A consumer must therefore handle any part being missing.
 */
using System;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Filter.Kunden
{
    /// <summary>
    /// Container-Objekt für eine Adresse
    /// </summary>
    public class NcToAdresse : NcTo, NiToAdresse
    {
        [NaFeldInformation("Firma", 0)]
        public String Firma { get; set; }

        [NaFeldInformation("Anrede", 1)]
        public String Anrede { get; set; }

        [NaFeldInformation("Titel", 2)]
        public String Titel { get; set; }

        [NaFeldInformation("Vorname", 3)]
        public String Vorname { get; set; }

        [NaFeldInformation("Nachname", 4)]
        public String Nachname { get; set; }

        [NaFeldInformation("Ansprechpartner", 5)]
        public String Ansprechpartner { get; set; }

        [NaFeldInformation("PLZ", 6)]
        public String PLZ { get; set; }

        [NaFeldInformation("Ort", 7)]
        public String Ort { get; set; }

        /// <summary>
        /// Street and house number are separate fields, and nothing here splits or joins them.
        /// </summary>
        [NaFeldInformation("Straße", 8)]
        public String Strasse { get; set; }

        [NaFeldInformation("Hausnummer", 9)]
        public String Hausnummer { get; set; }

        [NaFeldInformation("Zusatz", 10)]
        public String Zusatz { get; set; }

        [NaFeldInformation("Postfach", 11)]
        public String Postfach { get; set; }

        [NaFeldInformation("Packstation-Nr.", 12)]
        public String PackstationNr { get; set; }

        [NaFeldInformation("Post-Kunden-Nr.", 13)]
        public String PostKundenNr { get; set; }

        /// <summary>
        /// Free text; no country code format is enforced here.
        /// </summary>
        [NaFeldInformation("Land", 14)]
        public String Land { get; set; }

        [NaFeldInformation("E-Mail", 15)]
        public String Emailadresse { get; set; }

        [NaFeldInformation("Telefon", 16)]
        public String Telefon { get; set; }

        [NaFeldInformation("Mobiltelefon", 17)]
        public String Mobiltelefon { get; set; }

        [NaFeldInformation("Fax", 18)]
        public String Fax { get; set; }

        /// <summary>
        /// A value type, so an address that is never given a type holds the enum's zero value.
        /// </summary>
        [NaFeldInformation("Adresstyp", 19)]
        public NeAdressTyp AdressTyp { get; set; }

        /// <summary>
        /// Nullable, so an unknown birth date is null rather than DateTime.MinValue.
        /// </summary>
        [NaFeldInformation("Geburtsdatum", 20)]
        public DateTime? Geburtsdatum { get; set; }

        public NiTkAdresse Tk { get; set; }

        public NcToAdresse()
            : base()
        {
            Tk = new NcTkAdresse();
        }
    }
}
