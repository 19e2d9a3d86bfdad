/*
 * Status flags for an order-line transfer class: one NeToMemberStatus for each field of
 * NiToBestellPosition, plus further line data such as dimensions, discounts and ten free fields. A
 * flag value is tested bit by bit. For example, Enabled is 64 | 2048 = 2112, so a field set to
 * Enabled also carries Member and counts as a column.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkBestellPosition : NiTk
    {
        NeToMemberStatus ArtikelNr { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Menge { get; set; }
        NeToMemberStatus Einheit { get; set; }
        NeToMemberStatus Steuersatz { get; set; }
        NeToMemberStatus Gewicht { get; set; }
        NeToMemberStatus Hoehe { get; set; }
        NeToMemberStatus Breite { get; set; }
        /// <summary>
        /// Nettorabatt and Bruttorabatt track the discount in net and gross form separately, like
        /// the price pair below.
        /// </summary>
        NeToMemberStatus Nettorabatt { get; set; }
        NeToMemberStatus Bruttorabatt { get; set; }
        NeToMemberStatus Nettopreis { get; set; }
        NeToMemberStatus Bruttopreis { get; set; }
        NeToMemberStatus EAN { get; set; }
        NeToMemberStatus KurzBeschreibung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus Gruppe { get; set; }
        NeToMemberStatus Bilder { get; set; }
        NeToMemberStatus SlaveArtikel { get; set; }
        NeToMemberStatus AuftragsPositionNrExtern { get; set; }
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
