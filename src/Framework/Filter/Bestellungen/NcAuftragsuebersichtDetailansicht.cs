/*
 * Overview tab of an order in the order view: order number and date, customer, invoice and
 * delivery address, number of positions, shipping and payment, one row each. AuftragSetzen fills
 * it from the order; parts the order does not have stay empty.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    public class NcAuftragsuebersichtDetailansicht : NcUserControl
    {
        private readonly TableLayoutPanel mTabelle = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public NcAuftragsuebersichtDetailansicht()
        {
            // The label column sizes to its text, and the value column takes the remaining width.
            mTabelle.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            mTabelle.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Dock = DockStyle.Fill;
            Controls.Add(mTabelle);
        }

        public void AuftragSetzen(NiToBestellung pAuftrag, NiVorgang pVorgang)
        {
            // Old rows are removed first so that repeated calls do not stack them. A null order
            // leaves the table empty.
            mTabelle.Controls.Clear();
            if (pAuftrag == null)
                return;
            Zeile("Auftrags-Nr.:", pAuftrag.AuftragsNr);
            Zeile("Bestelldatum:", pAuftrag.BestellDatum.ToString("dd.MM.yyyy"));
            Zeile("Kunde:", pAuftrag.Kunde == null ? null : Adresse(pAuftrag.Kunde.KundenAdresse));
            Zeile("Rechnungsadresse:", Adresse(pAuftrag.Rechnungsadresse));
            Zeile("Lieferadresse:", Adresse(pAuftrag.Lieferadresse));
            // A missing position list is shown as 0 rather than as an empty field.
            Zeile("Positionen:", pAuftrag.Positionen == null ? "0" : pAuftrag.Positionen.Count.ToString());
            Zeile("Versand:", pAuftrag.VersandInformation == null ? null : pAuftrag.VersandInformation.Bezeichnung);
            Zeile("Zahlung:", pAuftrag.ZahlungsInformation == null ? null : pAuftrag.ZahlungsInformation.Bezeichnung);
        }

        /// <summary>
        /// Each call adds two labels, which fill one row of the two-column table. A null value is
        /// shown as empty text.
        /// </summary>
        private void Zeile(string pBeschriftung, string pWert)
        {
            mTabelle.Controls.Add(new NcLabel { Text = pBeschriftung, AutoSize = true });
            mTabelle.Controls.Add(new NcLabel { Text = pWert ?? string.Empty, AutoSize = true });
        }

        private static string Adresse(NiToAdresse pAdresse)
        {
            if (pAdresse == null)
                return null;
            // Empty parts are dropped, and Trim removes the joining space when one half of a pair
            // is empty. For example, Firma empty, Vorname "A", Nachname empty, Strasse "Weg 1",
            // PLZ "10115" and Ort empty give "A, Weg 1, 10115".
            return string.Join(", ", new[] { pAdresse.Firma, (pAdresse.Vorname + " " + pAdresse.Nachname).Trim(), pAdresse.Strasse, (pAdresse.PLZ + " " + pAdresse.Ort).Trim() }
                .Where(t => !string.IsNullOrEmpty(t)));
        }
    }
}
