/*
 * Dialog to choose the columns of an NcExtendedDataGridView: every possible field in a list, the
 * shown ones ticked (the stored choice, else the initial one). OK stores the ticked fields in
 * NcPropExtendedDataGridView; "Standard" ticks the initial choice again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView
{
    public class NcExtendedDataGridViewConfig : NcForm
    {
        private readonly CheckedListBox mFelderListe = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
        /// <summary>
        /// Same order as the list items, index for index; Anhaken and Speichern rely on that to map
        /// rows back to fields.
        /// </summary>
        private readonly List<NcFeld> mFelder;
        private readonly List<NcFeld> mInitialeFelder;
        private readonly NcPropExtendedDataGridView mProp;

        public NcExtendedDataGridViewConfig(List<NcFeld> pFelder, List<NcFeld> pInitialeFelder, NiVorgang pVorgang, string pVorgangInstanz)
        {
            mFelder = pFelder;
            mInitialeFelder = pInitialeFelder;
            mProp = new NcPropExtendedDataGridView(pVorgang, pVorgangInstanz);
            Text = "Spalten konfigurieren";
            Size = new System.Drawing.Size(400, 500);
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel xLeiste = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            NcButton xAbbrechen = new NcButton { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            NcButton xOk = new NcButton { Text = "OK" };
            NcButton xStandard = new NcButton { Text = "Standard" };
            // Saves before setting DialogResult, which closes the modal form. Abbrechen closes
            // through its own DialogResult without saving.
            xOk.Click += (sender, e) => { Speichern(); DialogResult = DialogResult.OK; };
            xStandard.Click += (sender, e) => Anhaken(mInitialeFelder.ConvertAll(f => f.KompletterFeldname));
            xLeiste.Controls.AddRange(new Control[] { xAbbrechen, xOk, xStandard });
            Controls.Add(mFelderListe);
            Controls.Add(xLeiste);
            foreach (NcFeld xFeld in mFelder)
                mFelderListe.Items.Add(string.IsNullOrEmpty(xFeld.Feldbezeichnung) ? xFeld.KompletterFeldname : xFeld.Feldbezeichnung);
            List<string> xGespeichert = mProp.Felder;
            // An empty stored list counts as no choice, so the initial fields are ticked. Saving
            // with nothing ticked therefore brings the defaults back next time.
            Anhaken(xGespeichert.Count > 0 ? xGespeichert : mInitialeFelder.ConvertAll(f => f.KompletterFeldname));
        }

        private void Anhaken(List<string> pFeldnamen)
        {
            for (int i = 0; i < mFelder.Count; i++)
                mFelderListe.SetItemChecked(i, pFeldnamen.Contains(mFelder[i].KompletterFeldname));
        }

        private void Speichern()
        {
            List<string> xFelder = new List<string>();
            // Stored in list order, not in the order the boxes were ticked.
            foreach (int xIndex in mFelderListe.CheckedIndices)
                xFelder.Add(mFelder[xIndex].KompletterFeldname);
            mProp.Felder = xFelder;
        }
    }
}
