using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Common.TKs
{
    /// <summary>
    /// Transferklasse: hält je Feld eines Transferobjekts dessen NeToMemberStatus.
    /// </summary>
    public interface NiTk
    {
        NiTk New();
        NiPlausibilitaet Plausibilitaet { get; set; }
    }
}
