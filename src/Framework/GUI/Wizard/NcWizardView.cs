/*
 * The wizard window: the list of its pages on the left, the current page in the middle and the
 * buttons Zurück, Weiter, Abbrechen and Fertigstellen below. The buttons and the page list only
 * raise events; the model does the work and reports back, and the window follows it and closes
 * once the model has a result.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.GUI.Steuerelemente;

namespace GalmeVio.Framework.GUI.Wizard
{
    /// <summary>
    /// Wizard window driven by an NcWizardModel; it redraws whenever the model reports a change.
    /// </summary>
    public class NcWizardView : NcForm
    {
        public delegate void NdWizardButtonClick();
        public delegate void NdWizardZustandWechselnClick(int pZustand);

        public event NdWizardButtonClick WeiterButtonClickEvent;
        public event NdWizardButtonClick ZurueckButtonClickEvent;
        public event NdWizardButtonClick AbbrechenButtonClickEvent;
        public event NdWizardButtonClick FertigstellenButtonClickEvent;
        public event NdWizardZustandWechselnClick WizardZustandWechselnEvent;

        private readonly NcWizardModel mModel;
        private readonly ListBox lbxZustaende = new ListBox { Dock = DockStyle.Left, Width = 180 };
        private readonly Panel pnlSeite = new Panel { Dock = DockStyle.Fill };
        /// <summary>
        /// True while the view itself sets the list's items or selection, so SelectedIndexChanged
        /// does not send that back as a user request to change page.
        /// </summary>
        private bool mAktualisiert;

        public NcWizardView(NcWizardModel pModel)
        {
            mModel = pModel;
            Text = "Assistent";
            Size = new Size(760, 520);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel xLeiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            // Controls flow right to left, so reading left to right the buttons are Zurück,
            // Weiter, Abbrechen, Fertigstellen.
            xLeiste.Controls.AddRange(new Control[] { Knopf("Fertigstellen", () => FertigstellenButtonClickEvent), Knopf("Abbrechen", () => AbbrechenButtonClickEvent),
                                                      Knopf("Weiter", () => WeiterButtonClickEvent), Knopf("Zurück", () => ZurueckButtonClickEvent) });
            // Docking is applied from the last added control back to the first: the bar takes the
            // bottom, the list the left, and the page panel fills the rest.
            Controls.Add(pnlSeite);
            Controls.Add(lbxZustaende);
            Controls.Add(xLeiste);
            lbxZustaende.SelectedIndexChanged += (s, e) =>
            {
                if (!mAktualisiert && WizardZustandWechselnEvent != null && lbxZustaende.SelectedIndex >= 0)
                    WizardZustandWechselnEvent(lbxZustaende.SelectedIndex);
            };
            // Every model change, including a finished or cancelled wizard, reaches Anzeigen.
            mModel.WizardZustandGeaendertEvent += Anzeigen;
        }

        private NcButton Knopf(string pText, System.Func<NdWizardButtonClick> pEreignis)
        {
            NcButton xKnopf = new NcButton { Text = pText, Width = 100 };
            // The event is read through the function at click time, so handlers added after
            // construction are still called; with no handler, a click does nothing.
            xKnopf.Click += (s, e) => { if (pEreignis() != null) pEreignis()(); };
            return xKnopf;
        }

        /// <summary>
        /// Zeigt die Seiten des Models und seine aktuelle Seite.
        /// </summary>
        public void Initialisieren()
        {
            mAktualisiert = true;
            lbxZustaende.Items.Clear();
            // A page is listed by its description, or by its name when the description is empty.
            lbxZustaende.Items.AddRange(mModel.WizardZustaende.Select(s => (object)(string.IsNullOrEmpty(s.Beschreibung) ? s.Name : s.Beschreibung)).ToArray());
            mAktualisiert = false;
            // Shows the current page and selects it in the list after the items are in place.
            Anzeigen();
        }

        private void Anzeigen()
        {
            if (mModel.Ergebnis.HasValue)
            {
                // Setting DialogResult closes the modal window. Fertiggestellt gives OK;
                // Abgebrochen and Fehler give Cancel.
                DialogResult = mModel.Ergebnis == NeWizardErgebnis.Fertiggestellt ? DialogResult.OK : DialogResult.Cancel;
                return;
            }
            mAktualisiert = true;
            // The list's selection follows the model, and is -1 when there are no pages.
            lbxZustaende.SelectedIndex = mModel.WizardZustaende.Count > 0 ? mModel.AktuellerZustand : -1;
            mAktualisiert = false;
            // The previous page is only taken out of the panel before the current page is docked
            // in.
            pnlSeite.Controls.Clear();
            if (mModel.AktuelleSeite != null)
            {
                mModel.AktuelleSeite.Dock = DockStyle.Fill;
                pnlSeite.Controls.Add(mModel.AktuelleSeite);
            }
        }

        /// <summary>
        /// Zeigt den Assistenten modal über dem Hauptfenster.
        /// </summary>
        public NeWizardErgebnis ShowLockedDialog()
        {
            DialogResult xErgebnis = ShowDialog(General.NcEnvironment.GUIForm);
            // Any result other than OK, including closing the window directly, is reported as
            // Abgebrochen.
            return xErgebnis == DialogResult.OK ? NeWizardErgebnis.Fertiggestellt : NeWizardErgebnis.Abgebrochen;
        }
    }
}
