using System;
using System.Windows.Forms;

namespace GalmeVio.Framework.General
{
    /// <summary>
    /// Start und Ende des Programms: Initialisieren legt das Datenverzeichnis an und richtet das
    /// Logging ein, Shutdown beendet
    /// das Programm, auf Wunsch nach einer Meldung.
    /// </summary>
    public class NcStartUpShutDown
    {
        public void Initialisieren()
        {
            System.IO.Directory.CreateDirectory(NcEnvironment.DatenVerzeichnis);
            NcEnvironment.Log.Initialisieren();
        }

        public void Shutdown()
        {
            Application.Exit();
            Environment.Exit(0);
        }

        public void Shutdown(string pMeldung)
        {
            MessageBox.Show(pMeldung, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            Shutdown();
        }
    }
}
