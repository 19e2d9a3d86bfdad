using System;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Filter.Export
{
    /// <summary>
    /// Erzeugt den Exportfilter eines Vorgangs.
    /// </summary>
    public delegate NiExportFilterItem NdNeuenExportFilterErstellen(NiVorgang pVorgang, bool pAutomatisiert);

    /// <summary>
    /// Beschreibung eines Exportfilters: Vorgangsart, Name, Typ des Zielfilters, Rechteschlüssel und Erzeugung.
    /// </summary>
    public interface NiExportFilter
    {
        NeVorgangsArten VorgangsArt { get; set; }
        string Filtername { get; set; }
        Type ZielFilterTyp { get; set; }
        string RechteKey { get; set; }
        NdNeuenExportFilterErstellen ExportFilterErstellenDelegate { get; set; }
    }
}
