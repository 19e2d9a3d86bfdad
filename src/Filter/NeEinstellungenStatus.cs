namespace GalmeVio.Filter
{
    /// <summary>
    /// Zustand einer Einstellungsseite, den ihr StatusErmitteln setzt.
    /// </summary>
    public enum NeEinstellungenStatus
    {
        RotNichtVorhanden,
        Gueltig,
        Vollstaendig,
    }
}
