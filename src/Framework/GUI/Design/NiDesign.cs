using System;
using System.Windows.Forms;

namespace GalmeVio.Framework.GUI.Design
{
    /// <summary>
    /// Ein Fenster des Programms: sein Mittelbereich und seine Statusanzeige.
    /// </summary>
    public interface NiDesign
    {
        NiDesignBereich Mitte { get; }
        NiStatusAnzeige StatusAnzeige { get; }
    }

    /// <summary>
    /// Bereich eines Fensters, der die Ansicht eines Vorgangs in Reitern oder die Einstellungsseiten zeigt.
    /// </summary>
    public interface NiDesignBereich
    {
        NiTabs Tabs { get; }
        NiProperties Properties { get; }
        void ClearAllControls();
    }

    public interface NiTabs
    {
        bool ContainsTab(string pId);
        NiTab AddTab(string pId, string pText);
    }

    public interface NiTab
    {
        Control Control { get; set; }
    }

    public interface NiProperties
    {
        NiProperty AddProperty(string pName, string pText);
    }

    public interface NiProperty
    {
        Control Control { get; set; }
    }

    public interface NiDesignControl
    {
        void OnControlAngezeigt();
    }

    /// <summary>
    /// Zeigt den Fortschritt eines laufenden Vorgangs; Abbrechen meldet VorgangAbbrechenEvent.
    /// </summary>
    public interface NiStatusAnzeige
    {
        string TitelText { get; set; }
        string StatusText { get; set; }
        event Action VorgangAbbrechenEvent;
        void Anzeigen(string pTitel, string pText);
        void Schliessen();
    }
}
