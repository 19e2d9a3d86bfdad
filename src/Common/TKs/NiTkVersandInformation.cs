/*
 * Status flags for an order's shipping information, covering the name and description, the gross
 * and net fees, the tax rate, the tracking number and the shipping date.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkVersandInformation : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus VersandgebuehrenBrutto { get; set; }
        NeToMemberStatus VersandgebuehrenNetto { get; set; }
        NeToMemberStatus Steuersatz { get; set; }
        NeToMemberStatus TrackingNr { get; set; }
        NeToMemberStatus VersandDatum { get; set; }
    }
}
