/*
 * Status flags for an address transfer class, where each property holds the NeToMemberStatus of
 * the address field of the same name, such as NiToAdresse.Firma. The values combine as flags, so
 * Gefuellt on its own already reads 2 | 2048 = 2050, because it includes Member.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkAdresse : NiTk
    {
        NeToMemberStatus Firma { get; set; }
        NeToMemberStatus Anrede { get; set; }
        NeToMemberStatus Titel { get; set; }
        NeToMemberStatus Vorname { get; set; }
        NeToMemberStatus Nachname { get; set; }
        NeToMemberStatus Ansprechpartner { get; set; }
        NeToMemberStatus PLZ { get; set; }
        NeToMemberStatus Ort { get; set; }
        NeToMemberStatus Strasse { get; set; }
        NeToMemberStatus Hausnummer { get; set; }
        NeToMemberStatus Zusatz { get; set; }
        NeToMemberStatus Postfach { get; set; }
        NeToMemberStatus PackstationNr { get; set; }
        NeToMemberStatus PostKundenNr { get; set; }
        NeToMemberStatus Land { get; set; }
        NeToMemberStatus LaenderInfo { get; set; }
        NeToMemberStatus Emailadresse { get; set; }
        NeToMemberStatus Telefon { get; set; }
        NeToMemberStatus Mobiltelefon { get; set; }
        NeToMemberStatus Fax { get; set; }
        /// <summary>
        /// AdressTyp carries the status of the NeAdressTyp field, which marks the address as a
        /// customer, invoice or delivery address.
        /// </summary>
        NeToMemberStatus AdressTyp { get; set; }
        /// <summary>
        /// Status of the nullable NiToAdresse.Geburtsdatum.
        /// </summary>
        NeToMemberStatus Geburtsdatum { get; set; }
    }
}
