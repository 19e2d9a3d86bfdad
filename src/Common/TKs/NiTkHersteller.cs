/*
 * Status flags for a manufacturer's fields, including the manufacturer's own article number and
 * EAN.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkHersteller : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus ArtikelNr { get; set; }
        NeToMemberStatus EAN { get; set; }
    }
}
