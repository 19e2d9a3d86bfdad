using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;

namespace GalmeVio.Framework.GUI.Textkonfigurator
{
    /// <summary>
    /// Ein für den Text registriertes Geschäftsobjekt: ein TO mit seinen Werten oder nur ein TK
    /// (dessen Felder angeboten werden), und die Rolle, in der es steht.
    /// </summary>
    internal class NcVariablenContainer
    {
        internal NiTo To { get; private set; }
        internal NiTk Tk { get; private set; }
        internal NeInstanzTypen? Instanz { get; private set; }

        internal NcVariablenContainer(NiTo pTo, NeInstanzTypen? pInstanz = null)
        {
            To = pTo;
            Instanz = pInstanz;
        }

        internal NcVariablenContainer(NiTk pTk, NeInstanzTypen? pInstanz = null)
        {
            Tk = pTk;
            Instanz = pInstanz;
        }

        /// <summary>
        /// Der Name des Typs ohne Präfix, z. B. "Artikel" für ein NcToArtikel oder NcTkArtikel.
        /// </summary>
        internal string TypName
        {
            get
            {
                string lName = (To != null ? (object)To : Tk).GetType().Name;
                return lName.StartsWith("NcTo") || lName.StartsWith("NcTk") ? lName.Substring(4) : lName;
            }
        }
    }
}
