namespace GalmeVio.Framework.GUI.Steuerelemente
{
    /// <summary>
    /// Zustände, auf die die Steuerelemente das Ergebnis der Rechteprüfung abbilden.
    /// </summary>
    internal enum NeRechteStatusEnum
    {
        aktiv = 10,
        inaktiv = 20,
        disabled = 30,
    }
}
