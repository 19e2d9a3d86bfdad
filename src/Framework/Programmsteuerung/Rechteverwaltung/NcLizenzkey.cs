/*
 * A modal key prompt built entirely in code: the constructor lays out prompt, text box, message
 * label and two buttons; OK or the Enter key runs SchluesselPruefen, which asks the
 * NcRechteverwaltung passed in, and RegistrierungsschluesselAbfragen shows the dialog and turns
 * its outcome into a string.
 */
using System.Windows.Forms;

namespace GalmeVio.Framework.Programmsteuerung.Rechteverwaltung
{
    /// <summary>
    /// Dialog, der den Registrierungsschlüssel abfragt. Ein Schlüssel, den die Rechteverwaltung
    /// ablehnt, wird gemeldet und erneut abgefragt; Abbrechen oder ein leerer Schlüssel gibt einen
    /// leeren Schlüssel zurück.
    /// </summary>
    public class NcLizenzkey : Form
    {
        private readonly NcRechteverwaltung mRechteverwaltung;
        private readonly TextBox txtSchluessel = new TextBox { Width = 300 };
        private readonly Label lblMeldung = new Label { AutoSize = true };

        public NcLizenzkey(NcRechteverwaltung pRechteverwaltung)
        {
            mRechteverwaltung = pRechteverwaltung;
            Text = "Registrierung";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Button btnOk = new Button { Text = "OK" };
            Button btnAbbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            // btnOk gets no DialogResult, so clicking it does not close the form by itself; only
            // SchluesselPruefen closes it, by setting the form's DialogResult.
            btnOk.Click += (s, e) => SchluesselPruefen();
            AcceptButton = btnOk;
            CancelButton = btnAbbrechen;
            FlowLayoutPanel inhalt = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(10) };
            inhalt.Controls.Add(new Label { Text = "Bitte geben Sie Ihren Registrierungsschlüssel ein:", AutoSize = true });
            inhalt.Controls.Add(txtSchluessel);
            inhalt.Controls.Add(lblMeldung);
            FlowLayoutPanel knoepfe = new FlowLayoutPanel { AutoSize = true };
            knoepfe.Controls.Add(btnOk);
            knoepfe.Controls.Add(btnAbbrechen);
            inhalt.Controls.Add(knoepfe);
            Controls.Add(inhalt);
        }

        private void SchluesselPruefen()
        {
            string schluessel = txtSchluessel.Text.Trim();
            // An empty text skips PruefeSchluessel and closes the dialog with OK; the caller then
            // reads back the trimmed empty text, so "   " yields "".
            if (schluessel.Length == 0 || mRechteverwaltung.PruefeSchluessel(schluessel))
            {
                DialogResult = DialogResult.OK;
                return;
            }
            // DialogResult stays unset here, so the dialog remains open for a corrected key or
            // Abbrechen.
            lblMeldung.Text = "Der Registrierungsschlüssel wurde nicht angenommen.";
        }

        public string RegistrierungsschluesselAbfragen()
        {
            // ShowDialog hides rather than disposes the form, so the text box is still readable
            // afterwards; trimming again returns exactly the text that was checked.
            return ShowDialog() == DialogResult.OK ? txtSchluessel.Text.Trim() : string.Empty;
        }
    }
}
