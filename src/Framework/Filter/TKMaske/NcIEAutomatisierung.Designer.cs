using System.Windows.Forms;

using GalmeVio.Filter;
using GalmeVio.Framework.General;
using GalmeVio.Framework.GUI;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.GUI.Steuerelemente.TkMaske;

namespace GalmeVio.Framework.Filter.TKMaske
{
    partial class NcIEAutomatisierung
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcIEAutomatisierung));
            this.gbxTransferOptionen = new GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox(this.components);
            this.txtOptionenBeschreibung = new GalmeVio.Framework.GUI.Steuerelemente.NcTextBox(this.components);
            this.tkSelektor = new GalmeVio.Framework.GUI.Steuerelemente.TkMaske.NcTKMaskeSelektor();
            this.hbtnAutomatisierung = new WindowsFormsApplication20.NcHelpButton();
            this.pnlEinstellungen.SuspendLayout();
            this.gbxTransferOptionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEinstellungen
            // 
            this.pnlEinstellungen.Controls.Add(this.hbtnAutomatisierung);
            this.pnlEinstellungen.Controls.Add(this.gbxTransferOptionen);
            this.pnlEinstellungen.Size = new System.Drawing.Size(299, 291);
            // 
            // gbxTransferOptionen
            // 
            this.gbxTransferOptionen.Controls.Add(this.txtOptionenBeschreibung);
            this.gbxTransferOptionen.Controls.Add(this.tkSelektor);
            this.gbxTransferOptionen.EmbeddedHelpIDs = null;
            this.gbxTransferOptionen.HelpID = null;
            this.gbxTransferOptionen.Location = new System.Drawing.Point(3, 5);
            this.gbxTransferOptionen.Name = "gbxTransferOptionen";
            this.gbxTransferOptionen.Size = new System.Drawing.Size(243, 260);
            this.gbxTransferOptionen.TabIndex = 31;
            this.gbxTransferOptionen.TabStop = false;
            this.gbxTransferOptionen.Text = "Transferoptionen";
            // 
            // txtOptionenBeschreibung
            // 
            this.txtOptionenBeschreibung.BackColor = System.Drawing.SystemColors.Control;
            this.txtOptionenBeschreibung.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOptionenBeschreibung.EmbeddedHelpIDs = null;
            this.txtOptionenBeschreibung.HelpID = null;
            this.txtOptionenBeschreibung.Location = new System.Drawing.Point(12, 19);
            this.txtOptionenBeschreibung.Multiline = true;
            this.txtOptionenBeschreibung.Name = "txtOptionenBeschreibung";
            this.txtOptionenBeschreibung.Size = new System.Drawing.Size(222, 34);
            this.txtOptionenBeschreibung.TabIndex = 1;
            this.txtOptionenBeschreibung.Text = "Legen Sie hier fest welche Merkmale im Automatik-Modus übertragen werden sollen:";
            // 
            // tkSelektor
            // 
            this.tkSelektor.EmbeddedHelpIDs = null;
            this.tkSelektor.HelpID = null;
            this.tkSelektor.Location = new System.Drawing.Point(12, 55);
            this.tkSelektor.MultiColumn = true;
            this.tkSelektor.Name = "tkSelektor";
            this.tkSelektor.Size = new System.Drawing.Size(222, 184);
            this.tkSelektor.TabIndex = 0;
            // 
            // hbtnAutomatisierung
            // 
            this.hbtnAutomatisierung.Appearance = System.Windows.Forms.Appearance.Button;
            this.hbtnAutomatisierung.AutoSize = true;
            this.hbtnAutomatisierung.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("hbtnAutomatisierung.BackgroundImage")));
            this.hbtnAutomatisierung.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.hbtnAutomatisierung.EmbeddedHelpIDs = new string[] {
        "TD_1416"};
            this.hbtnAutomatisierung.FlatAppearance.BorderSize = 0;
            this.hbtnAutomatisierung.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnAutomatisierung.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnAutomatisierung.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hbtnAutomatisierung.HelpID = null;
            this.hbtnAutomatisierung.Location = new System.Drawing.Point(252, 60);
            this.hbtnAutomatisierung.Name = "hbtnAutomatisierung";
            this.hbtnAutomatisierung.OnlineHelpID = "a7da5fa6-1e2a-4b86-bf53-928e67165db3";
            this.hbtnAutomatisierung.Size = new System.Drawing.Size(20, 20);
            this.hbtnAutomatisierung.TabIndex = 69;
            this.hbtnAutomatisierung.UseVisualStyleBackColor = true;
            // 
            // NcIEAutomatisierung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            HelpID = "";
            this.Name = "NcIEArtikelAutomatisierung";
            this.Size = new System.Drawing.Size(299, 322);
            this.pnlEinstellungen.ResumeLayout(false);
            this.pnlEinstellungen.PerformLayout();
            this.gbxTransferOptionen.ResumeLayout(false);
            this.gbxTransferOptionen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private NcGroupBox gbxTransferOptionen;
        private NcTKMaskeSelektor tkSelektor;
        private NcTextBox txtOptionenBeschreibung;
        private WindowsFormsApplication20.NcHelpButton hbtnAutomatisierung;
    }
}
