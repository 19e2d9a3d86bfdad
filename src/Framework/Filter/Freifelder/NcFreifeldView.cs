/*
 * Shows a form with a grid in which the user gives the free fields of a process their own names.
 * Each time the form becomes visible, FreifelderLaden rebuilds one row per NiFreifeldInfo from the
 * list passed to the constructor, showing the original name next to an editable current name.
 * Clicking Speichern writes the edited names back into those same objects, matched by Name. A
 * separate settings class exposes a Bezeichnung value per process and free field type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.GUI;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Vorgaenge;

namespace GalmeVio.Framework.Filter.Freifelder
{
    /// <summary>
    /// Name has no NaFeldInformation attribute and serves as the key by which btnSpeichern_Click
    /// finds the matching NiFreifeldInfo; the two attributed properties carry indexes 0 and 1.
    /// </summary>
    class NcFreifelderZuweisung
    {
        public string Name { get; set; }

        [NaFeldInformation("Freifeld", 0)]
        public string Freifeld { get; set; }

        [NaFeldInformation("Bezeichnung", 1)]
        public NcZuweisungsItem Bezeichnung { get; set; }
    }

    public class NcFreifeldView : NcForm
    {
        #region . interne Felder .

        /// <summary>
        /// The constructor's list is held by reference, not copied, so saved names change the
        /// caller's NiFreifeldInfo objects.
        /// </summary>
        private List<NiFreifeldInfo> mFreifelder;        

        private IContainer components;
        private NcZuweisungsGrid zgFreifelder;
        private NcLabel lbHinweis;
        private NcButton btnSpeichern;

        #endregion

        #region . Konstruktor .
        public NcFreifeldView(List<NiFreifeldInfo> pFreifelder)
        {
            InitializeComponent();

            mFreifelder = pFreifelder;
        }
        #endregion

        #region . interne Methoden .

        /// <summary>
        ///     Lädt die Freifelder neu.
        /// </summary>
        private void NcFreifeldView_VisibleChanged(object sender, EventArgs e)
        {
            // Reloading on every show discards edits that were not saved before the form was
            // hidden.
            if (Visible)
            {
                FreifelderLaden();
            }
        }

        /// <summary>
        ///     Speichert die geänderte Liste der Freifelder.
        /// </summary>
        private void btnSpeichern_Click(object sender, EventArgs e)
        {            
            NiFreifeldInfo lFreifeld;

            foreach (NcFreifelderZuweisung tmpFreifeld in zgFreifelder.GetZuweisungen<NcFreifelderZuweisung>())
            {
                // Rows are matched by Name. A row with no match or no cell item is skipped, and if
                // several infos share a Name, only the first is updated.
                lFreifeld = mFreifelder.Where(f => f.Name == tmpFreifeld.Name).FirstOrDefault();

                if (lFreifeld != null && tmpFreifeld.Bezeichnung != null)
                {
                    // An empty cell is stored as an empty string rather than null, and saving
                    // leaves the form open.
                    if (tmpFreifeld.Bezeichnung.Value == null)
                    {
                        lFreifeld.Bezeichnung = string.Empty;
                    }
                    else
                    {
                        lFreifeld.Bezeichnung = tmpFreifeld.Bezeichnung.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        ///     Lädt die Freifelder und fügt Sie der Liste hinzu.
        /// </summary>
        private void FreifelderLaden()
        {            
            NcFreifelderZuweisung lFreifeldZuweisung = null;
            NcZuweisungsItem lItem = null;

            List<object> lFreifelder = new List<object>();

            foreach (NiFreifeldInfo lFreifeldInfo in mFreifelder)
            {
                lFreifeldZuweisung = new NcFreifelderZuweisung();

                lFreifeldZuweisung.Name = lFreifeldInfo.Name;
                lFreifeldZuweisung.Freifeld = lFreifeldInfo.OrginalBezeichnung;
                
                lItem = new NcZuweisungsItem();
                
                // Each row gets a fresh item for text editing, preloaded with the current
                // Bezeichnung, so grid edits reach the info object only through saving.
                lItem.EditArt = NeEditArt.Text;           
                lItem.Value = lFreifeldInfo.Bezeichnung;

                lFreifeldZuweisung.Bezeichnung = lItem;
                lFreifelder.Add(lFreifeldZuweisung);
            }

            zgFreifelder.SetZuweisungen(lFreifelder);
        }
        #endregion

        #region . Designer .

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.zgFreifelder = new NcZuweisungsGrid();
            this.lbHinweis = new NcLabel(this.components);
            this.btnSpeichern = new NcButton(this.components);
            ((ISupportInitialize)(this.zgFreifelder)).BeginInit();
            this.SuspendLayout();
            // 
            // zgFreifelder
            // 
            this.zgFreifelder.AllowUserToAddRows = false;
            this.zgFreifelder.AllowUserToDeleteRows = false;
            this.zgFreifelder.AllowUserToResizeRows = false;
            this.zgFreifelder.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                | AnchorStyles.Left)
                | AnchorStyles.Right)));
            this.zgFreifelder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.zgFreifelder.DatensatzAuswahl = false;
            this.zgFreifelder.DatensatzAuswahlStandardwert = true;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(181, 207, 112);
            dataGridViewCellStyle1.SelectionForeColor = Color.Black;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.zgFreifelder.DefaultCellStyle = dataGridViewCellStyle1;
            this.zgFreifelder.EmbeddedHelpIDs = null;
            this.zgFreifelder.EnableHeadersVisualStyles = false;
            this.zgFreifelder.HelpID = null;
            this.zgFreifelder.Location = new Point(0, 52);
            this.zgFreifelder.MultiSelect = false;
            this.zgFreifelder.Name = "zgFreifelder";
            this.zgFreifelder.Nummerierung = false;
            this.zgFreifelder.RowHeadersVisible = false;
            this.zgFreifelder.SelectionMode = DataGridViewSelectionMode.CellSelect;
            this.zgFreifelder.Size = new Size(455, 347);
            this.zgFreifelder.TabIndex = 0;
            // 
            // lbHinweis
            // 
            this.lbHinweis.EmbeddedHelpIDs = null;
            this.lbHinweis.HelpID = null;
            this.lbHinweis.Location = new Point(5, 12);
            this.lbHinweis.Name = "lbHinweis";
            this.lbHinweis.Size = new Size(470, 29);
            this.lbHinweis.TabIndex = 1;
            this.lbHinweis.Text = "Legen Sie hier eigene Namen für die Freifelder in diesem Vorgang fest. Dadurch ist eine einfachere Konfiguration des Vorgangs möglich.";
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnSpeichern.EmbeddedHelpIDs = null;
            this.btnSpeichern.HelpID = null;
            this.btnSpeichern.Location = new Point(376, 405);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new Size(75, 23);
            this.btnSpeichern.TabIndex = 2;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new EventHandler(this.btnSpeichern_Click);
            // 
            // NcFreifeldView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(455, 432);
            this.Controls.Add(this.btnSpeichern);
            this.Controls.Add(this.lbHinweis);
            this.Controls.Add(this.zgFreifelder);
            this.Name = "NcFreifeldView";
            this.Text = "Freifelder";
            this.VisibleChanged += new EventHandler(this.NcFreifeldView_VisibleChanged);
            ((ISupportInitialize)(this.zgFreifelder)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

    class NcPropFreifeldInfo : NcEinstellungen
    {
        [NaEinstellung(NaEinstellung.NeEinstellungsTyp.StringAnzeige)]
        public string Bezeichnung
        {
            // An unset value reads as an empty string, and the setter reports each change through
            // EigenschaftGeandert.
            get { return this.EigenschaftLaden(() => Bezeichnung, string.Empty); }
            set { this.EigenschaftGeandert(() => Bezeichnung, value); }
        }

        /// <summary>
        /// The settings are keyed by the process and by the free field type's numeric value as
        /// text; for example, a type with value 3 gives the key 3.
        /// </summary>
        public NcPropFreifeldInfo(NiVorgang pVorgang, NeFreifeldTyp pFreifeldTyp)
            : base(pVorgang, Convert.ToInt32(pFreifeldTyp).ToString())
        {
        }
    }
}
