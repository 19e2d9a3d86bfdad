namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Ergebnis der Rechteprüfung. Die Zahlen entsprechen den Zuständen, auf die die Steuerelemente
    /// das Ergebnis abbilden (10 sichtbar, 20 versteckt).
    /// </summary>
    public enum NeRechteStatus
    {
        Erlaubt = 10,
        ERLAUBT = Erlaubt,
        aktiv = Erlaubt,
        Nicht_vorhanden = 20,
        InActiv = Nicht_vorhanden,
    }
}
