/*
 * Status flags for an order transfer class. Each property holds a combinable NeToMemberStatus for
 * one order field, including nested parts such as Kunde, Positionen, the addresses, shipping and
 * payment information, and twenty free fields. Because the enum is [Flags], a value such as
 * Gefuellt | Selektiert equals 2 | 2048 | 16 = 2066, so a single state is tested with a bit mask,
 * not by equality.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkBestellung : NiTk
    {
        NeToMemberStatus AuftragsNr { get; set; }
        NeToMemberStatus AuftragsArt { get; set; }
        NeToMemberStatus BestellNrExtern { get; set; }
        NeToMemberStatus Kommentar { get; set; }
        /// <summary>
        /// Kunde, the two addresses and Positionen stand for nested transfer objects, and those
        /// objects carry their own Tk.
        /// </summary>
        NeToMemberStatus Kunde { get; set; }
        NeToMemberStatus BestellDatum { get; set; }
        NeToMemberStatus LieferDatum { get; set; }
        NeToMemberStatus Lieferadresse { get; set; }
        NeToMemberStatus Rechnungsadresse { get; set; }
        NeToMemberStatus Positionen { get; set; }
        NeToMemberStatus VersandInformation { get; set; }
        NeToMemberStatus ZahlungsInformation { get; set; }
        NeToMemberStatus Gebuehren { get; set; }
        NeToMemberStatus Gutschriften { get; set; }
        NeToMemberStatus Verkaeufer { get; set; }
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
        NeToMemberStatus Freifeld11 { get; set; }
        NeToMemberStatus Freifeld12 { get; set; }
        NeToMemberStatus Freifeld13 { get; set; }
        NeToMemberStatus Freifeld14 { get; set; }
        NeToMemberStatus Freifeld15 { get; set; }
        NeToMemberStatus Freifeld16 { get; set; }
        NeToMemberStatus Freifeld17 { get; set; }
        NeToMemberStatus Freifeld18 { get; set; }
        NeToMemberStatus Freifeld19 { get; set; }
        NeToMemberStatus Freifeld20 { get; set; }
        /// <summary>
        /// Status tracks the order state field; BestellwertNetto, BestellwertBrutto and MwStGesamt
        /// track the order totals.
        /// </summary>
        NeToMemberStatus Status { get; set; }
        NeToMemberStatus BestellwertNetto { get; set; }
        NeToMemberStatus BestellwertBrutto { get; set; }
        NeToMemberStatus MwStGesamt { get; set; }
        NeToMemberStatus GesamtGewicht { get; set; }
        NeToMemberStatus ZugehoerigeAuftraege { get; set; }
    }
}
