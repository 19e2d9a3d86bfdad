namespace GalmeVio.Framework.General.Vorgaenge
{
    /// <summary>
    /// Ein Vorgang (Job) des Programms.
    /// </summary>
    public interface NiVorgang
    {
        string Name { get; }
    }
}
