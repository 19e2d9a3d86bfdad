using System;
using GalmeVio.Framework.Diagnose.Logging;

namespace GalmeVio.Framework.GUI.Steuerelemente.LogTree
{
    /// <summary>
    /// Eine Spalte des NcLogTree: Überschrift, Breite und der Text, den sie zu einem Logeintrag zeigt.
    /// </summary>
    public class NcLogTreeColumn
    {
        public string Titel { get; private set; }
        public int Breite { get; private set; }
        public Func<NiLoggingEintrag, string> Wert { get; private set; }

        public NcLogTreeColumn(string pTitel, int pBreite, Func<NiLoggingEintrag, string> pWert)
        {
            Titel = pTitel;
            Breite = pBreite;
            Wert = pWert;
        }
    }
}
