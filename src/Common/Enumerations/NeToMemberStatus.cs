using System;

namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Zustand eines Feldes einer Transferklasse; die Werte lassen sich kombinieren. Gleichbedeutend
    /// sind Valid und Gueltig, Request (angefordert) und Visible, Mandatory (ausgewählt) und Selektiert,
    /// Member (als Spalte gezeigt) und Gefuellt.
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
        Mandatory = Selektiert,
        Member = Gefuellt,
        Request = Visible,
        Ja = 8192
    }
}
