namespace GalmeVio.Framework.GUI.WizardNeu
{
    /// <summary>
    /// Ein Assistent, der die Einstellungen eines Filters abfragt.
    /// </summary>
    public interface NiWizard
    {
    }
}
