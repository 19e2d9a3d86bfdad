/*
 * Status flags for a credit note's fields; the tax rate, gross amount and net amount each get
 * their own NeToMemberStatus.
 */
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Common.TKs
{
    public interface NiTkGutschrift : NiTk
    {
        NeToMemberStatus Name { get; set; }
        NeToMemberStatus Bezeichnung { get; set; }
        NeToMemberStatus Beschreibung { get; set; }
        NeToMemberStatus Steuersatz { get; set; }
        NeToMemberStatus GutschriftBrutto { get; set; }
        NeToMemberStatus GutschriftNetto { get; set; }
    }
}
