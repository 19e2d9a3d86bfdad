/*
 * Builds the settings navigation and refreshes it. EinstellungenErzeugen adds four entries
 * (general, connection, currency, database) to the middle area's property list, each with an
 * internal key and a translated caption. It then attaches a new page control to each entry.
 * EinstellungenLaden casts that property list to NiDesignControl and calls OnControlAngezeigt.
 */
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.General;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Framework.Einstellungen
{
  public static class NcProgrammEinstellungen
  {
    /// <summary>
    /// Erzeugt alle Einstellungsseiten
    /// </summary>
    public static void EinstellungenErzeugen()
    {
      #region Properties

      // AddProperty returns the created entry, whose Control is assigned below; the first argument
      // is the entry's key, the second its translated title.
      GUI.Design.NiProperty ergAllgemein = NcEnvironment.EinstellungenDesign.Mitte.Properties.AddProperty("Allgemein", Texte.ID_3);
      GUI.Design.NiProperty ergVerbindung = NcEnvironment.EinstellungenDesign.Mitte.Properties.AddProperty("Verbindungseinstellungen", Texte.ID_4);
      GUI.Design.NiProperty ergWaehrung = NcEnvironment.EinstellungenDesign.Mitte.Properties.AddProperty("Waehrungen", Texte.ID_5);
      GUI.Design.NiProperty ergDatenbank = NcEnvironment.EinstellungenDesign.Mitte.Properties.AddProperty("Datenbank", Texte.ID_325);
      // Controls zuweisen
      ergAllgemein.Control = new NcAllgemeineEinstellungen();
      ergVerbindung.Control = new NcVerbindungsEinstellungen();
      ergWaehrung.Control = new NcWaehrungsEinstellungen();
      ergDatenbank.Control = new NcDatenbank();
      // für Zugriff auf Email-Konten
      NcEnvironment.EmailKonten.ToString();
      #endregion
    }


    /// <summary>
    /// Lädt die Einstellungen
    /// </summary>
    public static void EinstellungenLaden()
    {
      ((GUI.Design.NiDesignControl)NcEnvironment.EinstellungenDesign.Mitte.Properties).OnControlAngezeigt();
    }
  }
}
