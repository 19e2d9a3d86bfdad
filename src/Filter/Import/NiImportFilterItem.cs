using System;
using System.Collections.Generic;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Interface;

namespace GalmeVio.Filter.Import
{
    /// <summary>
    /// Meldet den Fortschritt eines Importfilters als Text.
    /// </summary>
    public delegate void NdFortschrittsMeldung(String pMeldung);

    /// <summary>
    /// Der Importfilter eines Vorgangs: er schreibt die Daten, die sein Exportfilter liefert, in das Zielsystem.
    /// </summary>
    public interface NiImportFilterItem : NiFilterItem
    {
        String FilterSystem { get; }
        NiVorgang Vorgang { get; }
        NiInterfaceItem ExportInterfaceItem { get; }
        NiInterfaceItem ImportInterfaceItem { get; }
        NiFilterItem ExportFilter { get; }
        Dictionary<string, NdItemEinstellungErzeugen> ItemBezogeneEinstellungen { get; }
        Dictionary<string, NdItemEinstellungErzeugen> AllgemeineItemBezogeneEinstellungen { get; }
        event NdFortschrittsMeldung FortschrittsMeldung;
        void AktionStarten();
        void AktionBeenden();
    }
}
