using System;
using GalmeVio.Common.Enumerations;

namespace GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView
{
    /// <summary>
    /// Ein mögliches Feld (eine Spalte) des NcExtendedDataGridView: ein Member eines TKs.
    /// </summary>
    public class NcFeld
    {
        public string TkName { get; set; }
        public bool TkNameAnzeigen { get; set; }
        public NeInstanzTypen? Instanz { get; set; }
        public string Feldname { get; set; }
        public string Feldbezeichnung { get; set; }

        /// <summary>
        /// Name der Spalte: Instanz (oder TK-Name) und Feldname, z. B. "Artikel->EAN".
        /// </summary>
        public string KompletterFeldname
        {
            get { return String.Format("{0}->{1}", Instanz.HasValue ? Instanz.Value.ToString() : TkName, Feldname); }
        }
    }
}
