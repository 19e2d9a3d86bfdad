using System.Collections.Generic;
using System.Windows.Forms;
using GalmeVio.Common.TOs;

namespace GalmeVio.Filter.Artikel
{
  partial class NcExportBaseFilterArtikelView
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcExportBaseFilterArtikelView));
        this.btnArtikelUebertragen = new System.Windows.Forms.Button();
        this.btnArtikelAbfragen = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).BeginInit();
        this.scDataGridSplitter.Panel2.SuspendLayout();
        this.scDataGridSplitter.SuspendLayout();
        this.pnlTransferDatenAuswahl.SuspendLayout();
        this.pnlButtonleite.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.scSubItems)).BeginInit();
        this.scSubItems.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlFilter
        // 
        resources.ApplyResources(this.pnlFilter, "pnlFilter");
        // 
        // scDataGridSplitter
        // 
        this.scDataGridSplitter.Panel2Collapsed = true;
        resources.ApplyResources(this.scDataGridSplitter, "scDataGridSplitter");
        // 
        // pnlTransferDatenAuswahl
        // 
        resources.ApplyResources(this.pnlTransferDatenAuswahl, "pnlTransferDatenAuswahl");
        // 
        // pnlButtonleite
        // 
        this.pnlButtonleite.Controls.Add(this.btnArtikelUebertragen);
        this.pnlButtonleite.Controls.Add(this.btnArtikelAbfragen);
        resources.ApplyResources(this.pnlButtonleite, "pnlButtonleite");
        // 
        // pnlTransferDatenAuswahlIconbar
        // 
        resources.ApplyResources(this.pnlTransferDatenAuswahlIconbar, "pnlTransferDatenAuswahlIconbar");
        // 
        // pnlFilterIconbar
        // 
        resources.ApplyResources(this.pnlFilterIconbar, "pnlFilterIconbar");
        // 
        // TKSelektor
        // 
        resources.ApplyResources(this.TKSelektor, "TKSelektor");
        // 
        // scSubItems
        // 
        resources.ApplyResources(this.scSubItems, "scSubItems");
        // 
        // btnArtikelUebertragen
        // 
        resources.ApplyResources(this.btnArtikelUebertragen, "btnArtikelUebertragen");
        this.btnArtikelUebertragen.Name = "btnArtikelUebertragen";
        this.btnArtikelUebertragen.UseVisualStyleBackColor = true;
        this.btnArtikelUebertragen.Click += new System.EventHandler(this.buttonArtikelUebertragen_Click);
        // 
        // btnArtikelAbfragen
        // 
        resources.ApplyResources(this.btnArtikelAbfragen, "btnArtikelAbfragen");
        this.btnArtikelAbfragen.Name = "btnArtikelAbfragen";
        this.btnArtikelAbfragen.UseVisualStyleBackColor = true;
        this.btnArtikelAbfragen.Click += new System.EventHandler(this.buttonArtikelAbfragen_Click);
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.HelpID = "t_1722";
        this.Name = "NcExportBaseFilterArtikelView";
        this.scDataGridSplitter.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).EndInit();
        this.scDataGridSplitter.ResumeLayout(false);
        this.pnlTransferDatenAuswahl.ResumeLayout(false);
        this.pnlButtonleite.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.scSubItems)).EndInit();
        this.scSubItems.ResumeLayout(false);
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Delegatendefinition für das ArtikelAbrufen-Ereignis
    /// </summary>
    /// <param name="pFilterwerte">Filterwerte zur Steuerung des Plugins</param>
    public delegate void NdArtikelAbrufen(Dictionary<string, string> pFilterwerte);

    /// <summary>
    /// Das <c>ArtikelAbrufen</c>-Ereignis.
    /// </summary>
    public event NdArtikelAbrufen ArtikelAbrufenEvent;

    /// <summary>
    /// Delegatendefinition für das ArtikelUebertragen-Ereignis
    /// </summary>
    /// <param name="pArtikel">Die zu übertragenden Artikel</param>
    public delegate void NdArtikelUebertragen(List<NiToArtikel> pArtikel);

    /// <summary>
    /// Das <c>ArtikelUebertragen</c>-Ereignis.
    /// </summary>
    public event NdArtikelUebertragen ArtikelUebertragenEvent;

    /// <summary>
    /// Button für das Übertragungsevent.
    /// </summary>
    private Button btnArtikelUebertragen;

    /// <summary>
    /// Button für den Abfrageevent.
    /// </summary>
    private Button btnArtikelAbfragen;
  }
}
