/*
 * Status flags for a fee's fields, with the tax rate and the gross and net fee amounts flagged
 * separately.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkGebuehr : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus Steuersatz { get; set; }
        NeToMemberStatus GebuehrBrutto { get; set; }
        NeToMemberStatus GebuehrNetto { get; set; }
    }
}
