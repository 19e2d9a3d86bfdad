/*
 * Settings page for the currencies: whether the exchange rates are fetched daily, and which
 * download code stands for each of the program's currency codes, one pair per grid row. Loading
 * reads a new NcPropEinstellungen into the check box and the grid; saving writes both back and
 * gives NcEnvironment a newly created NcPropEinstellungen.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Filter;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Einstellungen
{
    public class NcWaehrungsEinstellungen : NcFilterItemEinstellung
    {
        private NcPropEinstellungen mPropEinstellungen;
        private readonly NcCheckBox cbTagesaktuell = new NcCheckBox { Name = "cbTagesaktuell", Text = "Währungskurse tagesaktuell bestimmen", Location = new Point(12, 12), AutoSize = true };
        /// <summary>
        /// Fill spreads the two columns over the grid width. The first column holds the program's
        /// currency code, the second the download code.
        /// </summary>
        private readonly DataGridView dgvZuordnung = new DataGridView { Name = "dgvZuordnung", Location = new Point(12, 45), Size = new Size(420, 200), AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public NcWaehrungsEinstellungen()
        {
            Name = "NcWaehrungsEinstellungen";
            dgvZuordnung.Columns.Add("Waehrung", "Währung");
            dgvZuordnung.Columns.Add("Download", "Code für den Download");
            pnlEinstellungen.Controls.Add(cbTagesaktuell);
            pnlEinstellungen.Controls.Add(dgvZuordnung);
        }

        public override void EventsRegistrieren()
        {
            cbTagesaktuell.CheckedChanged += TextChangedEventHandler;
            dgvZuordnung.CellValueChanged += CellValueChanged;
            // Deleting a row reaches the same handler as editing a cell, so removing a mapping
            // also counts as a change.
            dgvZuordnung.UserDeletingRow += CellValueChanged;
        }

        public override void EventsDeRegistrieren()
        {
            cbTagesaktuell.CheckedChanged -= TextChangedEventHandler;
            dgvZuordnung.CellValueChanged -= CellValueChanged;
            dgvZuordnung.UserDeletingRow -= CellValueChanged;
        }

        /// <summary>
        /// Routes grid events with different argument types to the base TextChangedEventHandler
        /// through one signature.
        /// </summary>
        private void CellValueChanged(object sender, EventArgs e)
        {
            TextChangedEventHandler(sender, e);
        }

        /// <summary>
        /// Always complete: no grid content or check box state makes this page invalid.
        /// </summary>
        public override void StatusErmitteln()
        {
            Status = NeEinstellungenStatus.Vollstaendig;
        }

        public override void EinstellungenLaden()
        {
            mPropEinstellungen = new NcPropEinstellungen();
            cbTagesaktuell.Checked = mPropEinstellungen.WaehrungskurseTagesaktuellBestimmen;
            // Clearing first keeps a repeated load from appending the mapping twice.
            dgvZuordnung.Rows.Clear();
            foreach (KeyValuePair<string, string> xZuordnung in mPropEinstellungen.WaehrungskurseZuordnung)
                dgvZuordnung.Rows.Add(xZuordnung.Key, xZuordnung.Value);
        }

        /// <summary>
        /// Needs EinstellungenLaden to have run first, because it writes into the object that
        /// method creates; otherwise mPropEinstellungen is null.
        /// </summary>
        public override void EinstellungenSpeichern()
        {
            Dictionary<string, string> xZuordnung = new Dictionary<string, string>();
            foreach (DataGridViewRow xZeile in dgvZuordnung.Rows)
            {
                // Skips the grid's empty entry row and rows without a currency. A repeated
                // currency keeps its last row: rows EUR with A, USD with nothing, EUR with B save
                // EUR as B and USD as an empty string.
                if (!xZeile.IsNewRow && !string.IsNullOrEmpty(Convert.ToString(xZeile.Cells[0].Value)))
                    xZuordnung[Convert.ToString(xZeile.Cells[0].Value)] = Convert.ToString(xZeile.Cells[1].Value);
            }
            mPropEinstellungen.WaehrungskurseTagesaktuellBestimmen = cbTagesaktuell.Checked;
            // The whole mapping is replaced, so currencies deleted from the grid are gone after
            // saving.
            mPropEinstellungen.WaehrungskurseZuordnung = xZuordnung;
            NcEnvironment.ProgrammEinstellungen = new NcPropEinstellungen();
        }
    }
}
