using System.Collections.Generic;
using GalmeVio.Filter.Artikel;
using GalmeVio.Filter.Bestellungen;

namespace GalmeVio.Interface
{
    /// <summary>
    /// Ein angebundenes System (Quelle oder Ziel eines Vorgangs).
    /// </summary>
    public interface NiInterface
    {
        string InterfaceName { get; }
        string InterfaceBezeichnung { get; }
    }

    /// <summary>
    /// Eine Gruppe von Schnittstellen eines angebundenen Systems.
    /// </summary>
    public interface NiInterfaceItemGroup
    {
        NiInterface Interface { get; }
        string InterfaceItemGroupName { get; }
        string InterfaceItemGroupBezeichnung { get; }
    }

    /// <summary>
    /// Die Schnittstelle, über die ein Vorgang Daten liest oder schreibt.
    /// </summary>
    public interface NiInterfaceItem
    {
        string Name { get; }
        NiInterfaceItemGroup InterfaceItemGroup { get; }
        List<NiHersteller> Hersteller { get; }
        List<NiLieferant> Lieferanten { get; }
        List<NiArtikelKategorie> ArtikelKategorien { get; }
        List<NiEinheit> Einheiten { get; }
        List<NiSteuersatz> Steuersaetze { get; }
        List<NiVersandart> Versandarten { get; }
        List<NiZahlungsart> Zahlungsarten { get; }
        List<GalmeVio.Filter.Kunden.NiKundenGruppe> KundenGruppen { get; }
    }
}
