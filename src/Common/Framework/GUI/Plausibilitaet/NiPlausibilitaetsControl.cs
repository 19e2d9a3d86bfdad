using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Common.Framework.GUI.Plausibilitaet
{
    /// <summary>
    /// Eintrag einer Liste, der nach seiner Plausibilität eingefärbt wird.
    /// </summary>
    public interface NiPlausibilitaetsControl
    {
        NePlausibel Plausibel { get; }
    }
}
