/*
 * Status flags for a customer transfer class, with one combinable NeToMemberStatus per customer
 * field. Nested parts such as the addresses, bank account, credit card, debtor and newsletter each
 * have a flag here, while the nested objects, for example NiToAdresse and NiToBankverbindung,
 * carry their own Tk for their fields.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkKunde : NiTk
    {
        NeToMemberStatus KundenNr { get; set; }
        NeToMemberStatus Benutzername { get; set; }
        NeToMemberStatus UstId { get; set; }
        NeToMemberStatus KundenAdresse { get; set; }
        NeToMemberStatus Adressen { get; set; }
        /// <summary>
        /// StandardAdressen flags the NiToKunde dictionary that maps each NeAdressTyp to its
        /// default address.
        /// </summary>
        NeToMemberStatus StandardAdressen { get; set; }
        NeToMemberStatus KundenGruppe { get; set; }
        NeToMemberStatus Bankverbindung { get; set; }
        NeToMemberStatus Kreditkarte { get; set; }
        NeToMemberStatus Debitor { get; set; }
        NeToMemberStatus Newsletter { get; set; }
        NeToMemberStatus Freifeld1 { get; set; }
        NeToMemberStatus Freifeld2 { get; set; }
        NeToMemberStatus Freifeld3 { get; set; }
        NeToMemberStatus Freifeld4 { get; set; }
        NeToMemberStatus Freifeld5 { get; set; }
        NeToMemberStatus Freifeld6 { get; set; }
        NeToMemberStatus Freifeld7 { get; set; }
        NeToMemberStatus Freifeld8 { get; set; }
        NeToMemberStatus Freifeld9 { get; set; }
        NeToMemberStatus Freifeld10 { get; set; }
    }
}
