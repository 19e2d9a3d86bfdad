/*
 * Keeps a grid's chosen column names as a display setting per job and job instance, loaded and
 * saved through the NcEinstellungen base.
 */
using System.Collections.Generic;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView
{
    /// <summary>
    /// Die gewählten Spalten (vollständige Feldnamen) eines NcExtendedDataGridView je Vorgang und Instanz.
    /// </summary>
    public class NcPropExtendedDataGridView : NcEinstellungen
    {
        public NcPropExtendedDataGridView(NiVorgang pVorgang, string pVorgangInstanz)
            : base(pVorgang, pVorgangInstanz)
        {
        }

        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.Anzeige)]
        public List<string> Felder
        {
            // Without a stored value, a new empty list is returned, which the dialog reads as "use
            // the initial columns".
            get { return this.EigenschaftLaden(new List<string>(), () => this.Felder); }
            set { this.EigenschaftGeandert(() => this.Felder, value); }
        }
    }
}
