/*
 * Starts the application: rendering defaults first, then the rights manager's initialisation and
 * licence check, then the main window, the four Registrieren calls and the message loop, which
 * runs until that window closes.
 */
using System;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.Design;
using GalmeVio.Framework.Programmsteuerung.Rechteverwaltung;

namespace GalmeVio
{
    static class Program
    {
        /// <summary>
        /// Der Einstiegspunkt des Programms.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            // Die Lizenzprüfung beendet das Programm, wenn kein gültiger Schlüssel vorliegt.
            NcRechteverwaltung.Handle.Initialisieren();
            NcRechteverwaltung.Handle.PruefeLizenzSchluessel();

            NcHauptfenster xHauptfenster = new NcHauptfenster();
            GalmeVio.Stubs.NcArtikelSysteme.Registrieren();
            GalmeVio.Stubs.NcKundenSysteme.Registrieren();
            GalmeVio.Stubs.NcBestellungenSysteme.Registrieren();
            GalmeVio.Stubs.NcBuchungenSysteme.Registrieren();
            Application.Run(xHauptfenster);
        }
    }
}
