namespace GalmeVio.Framework.Einstellungen
{
    partial class NcDatenbank 
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcDatenbank));
            this.gbxTransferHistorieBereinigung = new GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox();
            this.etxtAnzahlDerTage = new GalmeVio.Framework.GUI.Steuerelemente.NcExtendedTextBox();
            this.cbAutomatischeBereinigung = new GalmeVio.Framework.GUI.Steuerelemente.NcCheckBox();
            this.lbAnzahlDerTage = new GalmeVio.Framework.GUI.Steuerelemente.NcLabel();
            this.hbtnAutomatischeBereinigung = new WindowsFormsApplication20.NcHelpButton();
            this.hbtnAnzahlDerTage = new WindowsFormsApplication20.NcHelpButton();
            this.hbtnDatenbankKomprimieren = new WindowsFormsApplication20.NcHelpButton();
            this.gbxDatenbank = new GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox();
            this.cbDatenbankKomprimieren = new GalmeVio.Framework.GUI.Steuerelemente.NcCheckBox();
            this.pnlEinstellungen.SuspendLayout();
            this.gbxTransferHistorieBereinigung.SuspendLayout();
            this.gbxDatenbank.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlEinstellungen
            //
            this.pnlEinstellungen.Controls.Add(this.hbtnDatenbankKomprimieren);
            this.pnlEinstellungen.Controls.Add(this.gbxDatenbank);
            this.pnlEinstellungen.Controls.Add(this.hbtnAnzahlDerTage);
            this.pnlEinstellungen.Controls.Add(this.hbtnAutomatischeBereinigung);
            this.pnlEinstellungen.Controls.Add(this.gbxTransferHistorieBereinigung);
            resources.ApplyResources(this.pnlEinstellungen, "pnlEinstellungen");
            // 
            // gbxTransferHistorieBereinigung
            // 
            this.gbxTransferHistorieBereinigung.Controls.Add(this.etxtAnzahlDerTage);
            this.gbxTransferHistorieBereinigung.Controls.Add(this.cbAutomatischeBereinigung);
            this.gbxTransferHistorieBereinigung.Controls.Add(this.lbAnzahlDerTage);
            this.gbxTransferHistorieBereinigung.EmbeddedHelpIDs = null;
            this.gbxTransferHistorieBereinigung.HelpID = "";
            resources.ApplyResources(this.gbxTransferHistorieBereinigung, "gbxTransferHistorieBereinigung");
            this.gbxTransferHistorieBereinigung.Name = "gbxTransferHistorieBereinigung";
            this.gbxTransferHistorieBereinigung.TabStop = false;
            // 
            // etxtAnzahlDerTage
            // 
            this.etxtAnzahlDerTage.EmbeddedHelpIDs = null;
            resources.ApplyResources(this.etxtAnzahlDerTage, "etxtAnzahlDerTage");
            this.etxtAnzahlDerTage.HelpID = null;
            this.etxtAnzahlDerTage.Nachkommastellen = 0;
            this.etxtAnzahlDerTage.Name = "etxtAnzahlDerTage";
            this.etxtAnzahlDerTage.NegativeZahlenErlaubt = false;
            this.etxtAnzahlDerTage.TextBoxTyp = GalmeVio.Framework.GUI.Steuerelemente.NeTextBoxTyp.Integer;
            // 
            // cbAutomatischeBereinigung
            // 
            resources.ApplyResources(this.cbAutomatischeBereinigung, "cbAutomatischeBereinigung");
            this.cbAutomatischeBereinigung.EmbeddedHelpIDs = null;
            this.cbAutomatischeBereinigung.HelpID = null;
            this.cbAutomatischeBereinigung.Name = "cbAutomatischeBereinigung";
            this.cbAutomatischeBereinigung.UseVisualStyleBackColor = true;
            this.cbAutomatischeBereinigung.CheckedChanged += new System.EventHandler(this.cbAutomatischeBereinigung_CheckedChanged);
            // 
            // lbAnzahlDerTage
            // 
            resources.ApplyResources(this.lbAnzahlDerTage, "lbAnzahlDerTage");
            this.lbAnzahlDerTage.EmbeddedHelpIDs = null;
            this.lbAnzahlDerTage.HelpID = null;
            this.lbAnzahlDerTage.Name = "lbAnzahlDerTage";
            // 
            // hbtnAutomatischeBereinigung
            // 
            resources.ApplyResources(this.hbtnAutomatischeBereinigung, "hbtnAutomatischeBereinigung");
            this.hbtnAutomatischeBereinigung.EmbeddedHelpIDs = null;
            this.hbtnAutomatischeBereinigung.FlatAppearance.BorderSize = 0;
            this.hbtnAutomatischeBereinigung.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnAutomatischeBereinigung.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnAutomatischeBereinigung.HelpID = null;
            this.hbtnAutomatischeBereinigung.Name = "hbtnAutomatischeBereinigung";
            this.hbtnAutomatischeBereinigung.OnlineHelpID = "ff46c04f-5bee-4402-8cff-ca51d3277b31";
            this.hbtnAutomatischeBereinigung.UseVisualStyleBackColor = true;
            // 
            // hbtnAnzahlDerTage
            // 
            resources.ApplyResources(this.hbtnAnzahlDerTage, "hbtnAnzahlDerTage");
            this.hbtnAnzahlDerTage.EmbeddedHelpIDs = null;
            this.hbtnAnzahlDerTage.FlatAppearance.BorderSize = 0;
            this.hbtnAnzahlDerTage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnAnzahlDerTage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnAnzahlDerTage.HelpID = null;
            this.hbtnAnzahlDerTage.Name = "hbtnAnzahlDerTage";
            this.hbtnAnzahlDerTage.OnlineHelpID = "90e718d4-06d8-4baa-8d6d-f107b039458e";
            this.hbtnAnzahlDerTage.UseVisualStyleBackColor = true;
            // 
            // hbtnDatenbankKomprimieren
            // 
            resources.ApplyResources(this.hbtnDatenbankKomprimieren, "hbtnDatenbankKomprimieren");
            this.hbtnDatenbankKomprimieren.EmbeddedHelpIDs = null;
            this.hbtnDatenbankKomprimieren.FlatAppearance.BorderSize = 0;
            this.hbtnDatenbankKomprimieren.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnDatenbankKomprimieren.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(207)))), ((int)(((byte)(112)))));
            this.hbtnDatenbankKomprimieren.HelpID = null;
            this.hbtnDatenbankKomprimieren.Name = "hbtnDatenbankKomprimieren";
            this.hbtnDatenbankKomprimieren.OnlineHelpID = "6d5ede26-e926-4377-8c7b-1309b6909057";
            this.hbtnDatenbankKomprimieren.UseVisualStyleBackColor = true;
            // 
            // gbxDatenbank
            // 
            this.gbxDatenbank.Controls.Add(this.cbDatenbankKomprimieren);
            this.gbxDatenbank.EmbeddedHelpIDs = null;
            this.gbxDatenbank.HelpID = "";
            resources.ApplyResources(this.gbxDatenbank, "gbxDatenbank");
            this.gbxDatenbank.Name = "gbxDatenbank";
            this.gbxDatenbank.TabStop = false;
            // 
            // cbDatenbankKomprimieren
            // 
            resources.ApplyResources(this.cbDatenbankKomprimieren, "cbDatenbankKomprimieren");
            this.cbDatenbankKomprimieren.EmbeddedHelpIDs = null;
            this.cbDatenbankKomprimieren.HelpID = null;
            this.cbDatenbankKomprimieren.Name = "cbDatenbankKomprimieren";
            this.cbDatenbankKomprimieren.UseVisualStyleBackColor = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NcDatenbank";
            this.pnlEinstellungen.ResumeLayout(false);
            this.pnlEinstellungen.PerformLayout();
            this.gbxTransferHistorieBereinigung.ResumeLayout(false);
            this.gbxTransferHistorieBereinigung.PerformLayout();
            this.gbxDatenbank.ResumeLayout(false);
            this.gbxDatenbank.PerformLayout();
            this.ResumeLayout(false);
        }
        #region components

        private System.ComponentModel.IContainer components;
        private GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox gbxTransferHistorieBereinigung;
        private GalmeVio.Framework.GUI.Steuerelemente.NcCheckBox cbAutomatischeBereinigung;
        private WindowsFormsApplication20.NcHelpButton hbtnAnzahlDerTage;
        private WindowsFormsApplication20.NcHelpButton hbtnAutomatischeBereinigung;
        private GalmeVio.Framework.GUI.Steuerelemente.NcLabel lbAnzahlDerTage;
        private GalmeVio.Framework.GUI.Steuerelemente.NcExtendedTextBox etxtAnzahlDerTage;
        private WindowsFormsApplication20.NcHelpButton hbtnDatenbankKomprimieren;
        private GalmeVio.Framework.GUI.Steuerelemente.NcGroupBox gbxDatenbank;
        private GalmeVio.Framework.GUI.Steuerelemente.NcCheckBox cbDatenbankKomprimieren;
        #endregion
    }
}
