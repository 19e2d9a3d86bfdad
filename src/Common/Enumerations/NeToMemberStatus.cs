using System;

namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Zustand eines Feldes einer Transferklasse; die Werte lassen sich kombinieren.
    /// </summary>
    [Flags]
    public enum NeToMemberStatus
    {
        Keine = 0,
        NichtGefuellt = 1,
        Gefuellt = 2,
        Unberuehrt = 4,
        Manuell = 8,
        Selektiert = 16,
        Visible = 32,
        Enabled = 64,
        Disabled = 128,
        Gueltig = 256,
        Valid = Gueltig,
        Mandatory = 1024,
        Member = 2048,
        Request = 4096,
        Ja = 8192
    }
}
