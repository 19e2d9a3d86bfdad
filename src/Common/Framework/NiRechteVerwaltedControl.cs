namespace GalmeVio.Common.Framework
{
    /// <summary>
    /// Steuerelement, das über einen Rechteschlüssel von der Rechteverwaltung gesteuert wird.
    /// </summary>
    public interface NiRechteVerwaltedControl
    {
        string RechteVerwaltung { get; set; }
    }
}
