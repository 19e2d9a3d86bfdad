/*
 * Status flag for a debtor's single field, its DebitorenNr.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkDebitor : NiTk
    {
        NeToMemberStatus DebitorenNr { get; set; }
    }
}
