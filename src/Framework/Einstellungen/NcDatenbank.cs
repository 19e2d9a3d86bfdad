/*
 * Settings page for transfer history cleanup and database compression. Loading reads a new
 * NcPropEinstellungen into a checkbox, an integer text box and a second checkbox. Saving copies
 * those three values back into that same instance and then gives NcEnvironment a newly created
 * NcPropEinstellungen. EventsRegistrieren wires the three controls to the base class's dirty flag,
 * and the days box is enabled only while cleanup is checked.
 */
using System;
using System.ServiceModel;
using System.Windows.Forms;

using GalmeVio.Filter;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Einstellungen
{
    public partial class NcDatenbank : NcFilterItemEinstellung
    {
        #region Eigenschaften
        #region Felder
        /// <summary>
        /// Set by EinstellungenLaden and written by EinstellungenSpeichern, so a load must happen
        /// before a save.
        /// </summary>
        private NcPropEinstellungen mPropEinstellungen;
        #endregion
        #endregion

        //BOOKMARK: Konstruktor
        #region Konstruktor
        public NcDatenbank():base()
        {
            InitializeComponent();
        }
        #endregion

        #region automatische Bereinigung
        /// <summary>
        /// Bound in the designer and never detached, so it also fires when EinstellungenLaden
        /// changes Checked.
        /// </summary>
        private void cbAutomatischeBereinigung_CheckedChanged(object sender, EventArgs e)
        {
            etxtAnzahlDerTage.Enabled = ((NcCheckBox)sender).Checked;
        }
        #endregion

        //BOOKMARK: EventsRegistrieren
        #region EventsRegistrieren
        /// <summary>
        /// Registriert alle ValueChanged-Events der Controls
        /// </summary>
        public override void EventsRegistrieren()
        {
            // The same three controls must appear in EventsDeRegistrieren, or else loading would
            // mark the page as changed.
            cbAutomatischeBereinigung.CheckedChanged += TextChangedEventHandler;
            etxtAnzahlDerTage.TextChanged += TextChangedEventHandler;
            cbDatenbankKomprimieren.CheckedChanged += TextChangedEventHandler;
        }
        #endregion

        //BOOKMARK: EventsDeRegistrieren
        #region EventsDeRegistrieren
        /// <summary>
        /// De-Registriert alle ValueChanged-Events der Controls
        /// </summary>
        public override void EventsDeRegistrieren()
        {
            cbAutomatischeBereinigung.CheckedChanged -= TextChangedEventHandler;
            etxtAnzahlDerTage.TextChanged -= TextChangedEventHandler;
            cbDatenbankKomprimieren.CheckedChanged -= TextChangedEventHandler;
        }
        #endregion

        //BOOKMARK: StatusErmitteln
        #region StatusErmitteln
        /// <summary>
        /// Ermittelt den Status des Einstellung-Controls.
        /// </summary>
        public override void StatusErmitteln()
        {
            // The page reports itself complete whatever its values are.
            Status = NeEinstellungenStatus.Vollstaendig;
        }
        #endregion

        //BOOKMARK: EinstellungenLaden
        #region EinstellungenLaden
        public override void EinstellungenLaden()
        {
            mPropEinstellungen = new NcPropEinstellungen();
            
            cbAutomatischeBereinigung.Checked = mPropEinstellungen.TransferHistorieAutomatischBereinigen;
            // An interval of 30 appears as the text "30".
            etxtAnzahlDerTage.Text = mPropEinstellungen.TransferHistorieBereinigungsintervallInTagen.ToString();
            cbDatenbankKomprimieren.Checked = mPropEinstellungen.DatenbankKomprimieren;
        }
        #endregion

        //BOOKMARK: EinstellungenSpeichern
        #region EinstellungenSpeichern
        /// <summary>
        /// Stellt die Eigenschaften des Controls zusammen und übergibt sie
        /// der Klasse NcEnvironment.
        /// </summary>
        public override void EinstellungenSpeichern()
        {
            mPropEinstellungen.TransferHistorieAutomatischBereinigen = cbAutomatischeBereinigung.Checked;
            // The days box takes only non-negative integers, so "45" becomes 45. Empty text makes
            // Convert.ToInt32 throw FormatException, which the base class callers catch and log.
            mPropEinstellungen.TransferHistorieBereinigungsintervallInTagen = Convert.ToInt32(etxtAnzahlDerTage.Text);
            mPropEinstellungen.DatenbankKomprimieren = cbDatenbankKomprimieren.Checked;

            NcEnvironment.ProgrammEinstellungen = new NcPropEinstellungen();
        }
        #endregion
    }
}
