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
        NiTk OriginalTk { get; set; }
        void Clone(ref NiTk pCloneTk);
        NiTk MaximalesTKBestimmen(System.Object[] pTOs);
        void PlausibilitaetsergebnisseZuruecksetzen();
    }
}
