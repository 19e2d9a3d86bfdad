/*
 * Persisted program-level settings of the rights manager: each property reads through the base
 * class's EigenschaftLaden, passing a default and a selector expression that names the property
 * itself, and writes through EigenschaftGeandert.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;

namespace GalmeVio.Framework.Programmsteuerung.Rechteverwaltung
{
    /// <summary>
    /// Gespeicherte Einstellungen der Rechteverwaltung.
    /// </summary>
    public class NcPropRechteverwaltung : NcEinstellungen
    {
        public NcPropRechteverwaltung()
            : base(NcEnvironment.Vorgaenge.AllgemeinerVorgang)
        {
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
        public string LizenzKey
        {
            get { return this.EigenschaftLaden(string.Empty, () => this.LizenzKey); }
            set { this.EigenschaftGeandert(() => this.LizenzKey, value); }
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Programm)]
        public List<string> UpgradeAngefragt
        {
            // The empty default list is built anew on every read, whether or not a stored value
            // exists.
            get { return this.EigenschaftLaden(new List<string>(), () => this.UpgradeAngefragt); }
            set { this.EigenschaftGeandert(() => this.UpgradeAngefragt, value); }
        }
    }
}
