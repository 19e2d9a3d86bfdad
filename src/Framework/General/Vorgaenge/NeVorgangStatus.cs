namespace GalmeVio.Framework.General.Vorgaenge
{
    /// <summary>
    /// Stand eines Vorgangs, den die Controller beim Logger melden. Jeder Schritt meldet seinen
    /// Anfang (START) und sein Ende (FINALLY); die Namen je Zeile sind gleichbedeutend.
    /// </summary>
    public enum NeVorgangStatus
    {
        START,
        Abrufen = START, Fetching = START, ExportAnfordernStart = START, ExportStart = START, kAbrufenStart = START, kUebertragenStart = START,
        Geloggt = START, Uebertragen = START, Exporting = START, VorgangSetzen = START, DatenUebertragungStart = START,
        FINALLY,
        AbrufenBeendet = FINALLY, Fetched = FINALLY, ExportAnfordernEnde = FINALLY, ExportEnde = FINALLY, kAbrufenEnde = FINALLY, kUebertragenEnde = FINALLY,
        Abgerufen = FINALLY, UebertragenBeendet = FINALLY, Exported = FINALLY, Verarbeitet = FINALLY, VorgangErmittelt = FINALLY, DatenUebertragungEnde = FINALLY,
    }
}
