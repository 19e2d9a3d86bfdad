namespace GalmeVio.Common.TOs
{
    /// <summary>
    /// Transferobjekt.
    /// </summary>
    public interface NiTo
    {
        long ID { get; }
    }
}
