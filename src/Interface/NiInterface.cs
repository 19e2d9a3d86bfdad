namespace GalmeVio.Interface
{
    /// <summary>
    /// Ein angebundenes System (Quelle oder Ziel eines Vorgangs).
    /// </summary>
    public interface NiInterface
    {
        string InterfaceName { get; }
    }
}
