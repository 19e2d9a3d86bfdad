namespace GalmeVio.Framework.Einstellungen
{
    /// <summary>
    /// Wo die Reiter eines Tabcontrols stehen.
    /// </summary>
    public enum NePlatzierungReiter
    {
        Oben,
        Rechts,
    }
}
