namespace GalmeVio.Common.Framework
{
    /// <summary>
    /// Kennzeichnet ein Steuerelement des Frameworks.
    /// </summary>
    public interface NiControl
    {
    }
}
