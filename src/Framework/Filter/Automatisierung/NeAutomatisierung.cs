namespace GalmeVio.Framework.Filter.Automatisierung
{
    /// <summary>
    /// Zustand eines automatischen Vorgangs.
    /// </summary>
    public enum NeAutomatisierungsStatus
    {
        Beendet,
        Laeuft,
    }

    /// <summary>
    /// Wie ein Zeitplan seine Läufe festlegt: im Abstand von Minuten innerhalb eines Zeitfensters,
    /// oder zu Startzeiten an jedem Tag, an Wochentagen oder an Tagen bestimmter Monate.
    /// </summary>
    public enum NeAusfuehrungsArten
    {
        Intervall,
        Taeglich,
        Woechentlich,
        Monatlich,
    }

    /// <summary>
    /// Ob ein monatlicher Zeitplan Tage des Monats oder Wochentage bestimmter Wochen des Monats nennt.
    /// </summary>
    public enum NeAusfuehrungsArtenMonatlich
    {
        Tage,
        Wochen,
    }
}
