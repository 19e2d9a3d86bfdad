namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Art der Lizenz, wie der Lizenzserver sie nennt.
    /// </summary>
    public enum NeLizenzTyp
    {
        Vollversion,
        Demo,
        Free,
    }
}
