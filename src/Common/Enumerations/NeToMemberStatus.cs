using System;

namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Zustand eines Feldes einer Transferklasse; die Werte lassen sich kombinieren. Gleichbedeutend
    /// sind Valid und Gueltig, Request (angefordert) und Visible, Mandatory (ausgewählt) und Selektiert.
    /// Gefüllte und freigegebene (Enabled) Felder sind zugleich Member, werden also als Spalte gezeigt.
    /// </summary>
    [Flags]
    public enum NeToMemberStatus
    {
        Keine = 0,
        NichtGefuellt = 1,
        Gefuellt = 2 | Member,
        Unberuehrt = 4,
        Manuell = 8,
        Selektiert = 16,
        Visible = 32,
        Enabled = 64 | Member,
        Disabled = 128,
        Gueltig = 256,
        Valid = Gueltig,
        Mandatory = Selektiert,
        Member = 2048,
        Request = Visible,
        Ja = 8192
    }
}
