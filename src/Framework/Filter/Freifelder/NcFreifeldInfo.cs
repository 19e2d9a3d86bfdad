using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.Freifelder
{
    /// <summary>
    /// Art eines Freifelds: Beschriftung und Wert, Beschriftung oder Wert, oder Werte als Liste.
    /// </summary>
    public enum NeFreifeldTyp
    {
        CaptionAndValue,
        CaptionOrValue,
        CaptionOrValueAsList,
    }

    /// <summary>
    /// Ein Freifeld eines Vorgangs mit seinem ursprünglichen und seinem vom Anwender vergebenen Namen.
    /// </summary>
    public interface NiFreifeldInfo
    {
        string Name { get; }
        string OrginalBezeichnung { get; }
        string Bezeichnung { get; set; }
    }

    public class NcFreifeldInfo : NiFreifeldInfo
    {
        public NcFreifeldInfo(NeFreifeldTyp pFreifeldTyp, NiVorgang pVorgang)
        {
            Name = pFreifeldTyp.ToString();
            OrginalBezeichnung = Name;
            Bezeichnung = Name;
        }

        public string Name { get; private set; }
        public string OrginalBezeichnung { get; private set; }
        public string Bezeichnung { get; set; }
    }
}
