/*
 * Address transfer object: contact and postal fields as strings, AdressTyp taken from NeAdressTyp,
 * an optional birth date, and a Tk that records the NeToMemberStatus of each field.
 */
using System;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;

namespace GalmeVio.Common.TOs
{
    public interface NiToAdresse : NiTo
    {
        String Firma { get; set; }
        String Anrede { get; set; }
        String Titel { get; set; }
        String Vorname { get; set; }
        String Nachname { get; set; }
        String Ansprechpartner { get; set; }
        String PLZ { get; set; }
        String Ort { get; set; }
        String Strasse { get; set; }
        String Hausnummer { get; set; }
        String Zusatz { get; set; }
        String Postfach { get; set; }
        String PackstationNr { get; set; }
        String PostKundenNr { get; set; }
        String Land { get; set; }
        String Emailadresse { get; set; }
        String Telefon { get; set; }
        String Mobiltelefon { get; set; }
        String Fax { get; set; }
        NeAdressTyp AdressTyp { get; set; }
        /// <summary>
        /// Geburtsdatum is nullable, so an address may carry no birth date at all.
        /// </summary>
        DateTime? Geburtsdatum { get; set; }
        NiTkAdresse Tk { get; set; }
    }
}
