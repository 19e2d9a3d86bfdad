namespace GalmeVio.Common.Enumerations
{
    /// <summary>
    /// Art eines Vorgangs (was von wo nach wo übertragen wird).
    /// </summary>
    public enum NeVorgangsArten
    {
        Allgemein,
        Artikel_Auslesen,
        Artikel_Einlesen,
        Bestand_Export,
        Bestand_Import,
        Bestellung_Export,
        Bestellung_Import,
        Buchung_Import,
        Kunde_Export,
        Kunde_Import,
    }
}
