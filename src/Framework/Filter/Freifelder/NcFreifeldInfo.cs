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

    /// <summary>
    /// Der vom Anwender vergebene Name wird je Vorgang und Freifeldtyp gespeichert.
    /// </summary>
    public class NcFreifeldInfo : NiFreifeldInfo
    {
        private readonly NcPropFreifeldInfo mProp;

        public NcFreifeldInfo(NeFreifeldTyp pFreifeldTyp, NiVorgang pVorgang)
        {
            Name = pFreifeldTyp.ToString();
            OrginalBezeichnung = Name;
            mProp = new NcPropFreifeldInfo(pVorgang, pFreifeldTyp);
        }

        public string Name { get; private set; }
        public string OrginalBezeichnung { get; private set; }

        public string Bezeichnung
        {
            get { return mProp.Bezeichnung; }
            set { mProp.Bezeichnung = value; }
        }
    }
}
