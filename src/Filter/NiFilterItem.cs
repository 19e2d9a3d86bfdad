using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter
{
    /// <summary>
    /// Erzeugt die Einstellungsseite, die ein Filter für seinen Vorgang anbietet.
    /// </summary>
    public delegate NiFilterItemEinstellung NdItemEinstellungErzeugen(string pName, NiFilterItem pImportFilter, NiFilterItem pExportFilter, NiVorgang pVorgang);

    /// <summary>
    /// Ein Import- oder Exportfilter eines Vorgangs.
    /// </summary>
    public interface NiFilterItem
    {
        bool Automatisiert { get; }
        NiTkMaske TkMaskeErstellen();
    }

    /// <summary>
    /// Der Exportfilter eines Vorgangs: er holt die Daten aus dem Quellsystem und übergibt sie seinem Importfilter.
    /// </summary>
    public interface NiExportFilterItem : NiFilterItem
    {
    }
}
