namespace GalmeVio.Framework.Programmsteuerung.Rechteverwaltung
{
    /// <summary>
    /// Programmversionen; der Name ohne die ersten zehn Zeichen ist die Versionsnummer.
    /// </summary>
    public enum NeProgrammversion
    {
        Programm_V7,
    }
}
