/*
 * Settings page for the connection: the connection timeout in seconds. Loading reads a new
 * NcPropEinstellungen into an integer text box; saving writes it back and gives NcEnvironment a
 * newly created NcPropEinstellungen. An empty entry makes Convert.ToInt32 throw, which the base
 * class callers catch and log.
 */
using System;
using System.Drawing;
using GalmeVio.Filter;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Einstellungen
{
    public class NcVerbindungsEinstellungen : NcFilterItemEinstellung
    {
        private NcPropEinstellungen mPropEinstellungen;
        private readonly NcLabel lbTimeOut = new NcLabel { Text = "Verbindungstimeout (Sekunden):", Location = new Point(12, 15), AutoSize = true };
        private readonly NcExtendedTextBox etxtTimeOut = new NcExtendedTextBox { Name = "etxtTimeOut", TextBoxTyp = NeTextBoxTyp.Integer, NegativeZahlenErlaubt = false, Location = new Point(220, 12), Width = 80 };

        public NcVerbindungsEinstellungen()
        {
            Name = "NcVerbindungsEinstellungen";
            pnlEinstellungen.Controls.Add(lbTimeOut);
            pnlEinstellungen.Controls.Add(etxtTimeOut);
        }

        public override void EventsRegistrieren()
        {
            etxtTimeOut.TextChanged += TextChangedEventHandler;
        }

        public override void EventsDeRegistrieren()
        {
            etxtTimeOut.TextChanged -= TextChangedEventHandler;
        }

        public override void StatusErmitteln()
        {
            Status = NeEinstellungenStatus.Vollstaendig;
        }

        public override void EinstellungenLaden()
        {
            mPropEinstellungen = new NcPropEinstellungen();
            etxtTimeOut.Text = mPropEinstellungen.VerbindungsTimeOut.ToString();
        }

        public override void EinstellungenSpeichern()
        {
            mPropEinstellungen.VerbindungsTimeOut = Convert.ToInt32(etxtTimeOut.Text);
            NcEnvironment.ProgrammEinstellungen = new NcPropEinstellungen();
        }
    }
}
