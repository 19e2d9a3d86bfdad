namespace GalmeVio.Framework.Filter.ItemGroup
{
    /// <summary>
    /// Die Schnittstellengruppe, zu der ein Exportfilter gehört.
    /// </summary>
    public class NcFilterItemGroup
    {
    }
}
