/*
 * Builds the export view that lists fetched records in the grid dgvDaten and offers filter and
 * data-selection panels, select-all and clear buttons, list settings, a detail list and tabbed
 * detail views. Derived views must override Initialisierung, which the model constructor calls
 * before it sets up button images, the record count and the TKSelektor hook. The grid's
 * DataSourceChanged and Sorted events, typing in tbxSuchen, F3 and the step buttons all feed one
 * in-grid text search. That search shares mSuchErgebnisse and mSuchErgebnisPointer. SpringeZuZelle
 * switches the grid to single-cell selection to show a hit, and a left click on a cell restores
 * full-row multi-selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Framework.General.Exceptions;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView;
using GalmeVio.Filter.Export;
using GalmeVio.Framework.Properties;
using GalmeVio.Framework.GUI.Steuerelemente.TkMaske;

namespace GalmeVio.Framework.Filter.Export
{
   /// <summary>
   /// Klasse welche die Übertragung von Daten anhand einer Datenauswahl behandelt
   /// Die Klasse implementiert die View im MVC Pattern
   /// </summary>
   public partial class NcExportFilterDatenAuswahlView : NcExportFilterView
   {
      #region Properties

      #region Filterpanel
      /// <summary>
      /// Backing field for FilterPanelAktiv; it starts true to match panels that are visible on
      /// first display.
      /// </summary>
      private bool mFilterPanelAktiv = true;

      /// <summary>
      /// De/Aktiviert das Panel des Filters
      /// </summary>
      [System.ComponentModel.Category("GalmeVio")]
      [System.ComponentModel.Description("Legt fest ob das Filterpanel sichtbar sein soll oder nicht.")]
      [System.ComponentModel.Browsable(true)]
      public bool FilterPanelAktiv
      {
         get
         {
            return mFilterPanelAktiv;
         }

         set
         {
            // Shows or hides the filter panel and its toggle button together, so a hidden filter
            // cannot be reopened from the icon bar.
            mFilterPanelAktiv = value;
            pnlFilter.Visible = mFilterPanelAktiv;
            btnFilter.Visible = mFilterPanelAktiv;
         }
      }
      #endregion

      #region SubDatengrid
      private bool mSubDatenGrid = true;

      /// <summary>
      /// De/Aktiviert die SubDatengridansicht
      /// </summary>
      [System.ComponentModel.Category("GalmeVio")]
      [System.ComponentModel.Browsable(true)]
      [System.ComponentModel.Description("Legt fest ob das SubDatenGrid sichtbar sein soll oder nicht.")]
      public bool SubDatenGridAktiv
      {
         get
         {
            return mSubDatenGrid;
         }

         set
         {
            mSubDatenGrid = value;
         }
      }
      #endregion

      #region Datenpanel
      private bool mDatenPanelAktiv = true;
      #endregion

      #region Datenauswahlpanel
      private bool mDatenAuswahlPanelAktiv = true;

      /// <summary>
      /// De/Aktiviert das Datenauswahlpanel und die IconBar
      /// </summary>
      [System.ComponentModel.Category("GalmeVio")]
      [System.ComponentModel.Description("Legt fest ob das Datenauswahlpanel sichtbar sein soll oder nicht.")]
      [System.ComponentModel.Browsable(true)]
      public bool DatenAuswahlPanelAktiv
      {
         get
         {
            return mDatenAuswahlPanelAktiv;
         }
         set
         {
            // Hides or shows both the selection panel and its icon bar.
            // TKSelektorTKPropGeandertEventHandler uses this setter to hide them when no mask is
            // present.
            mDatenAuswahlPanelAktiv = value;
            pnlTransferDatenAuswahl.Visible = mDatenAuswahlPanelAktiv;
            pnlTransferDatenAuswahlIconbar.Visible = mDatenAuswahlPanelAktiv;
         }
      }
      #endregion

      #endregion

      #region UI Element Handling
      /// <summary>
      /// Initialisierung der UI Elemente
      /// </summary>
      protected virtual void Initialisierung()
      {
         // The model constructor calls this method, so every view built with a model must override
         // it, or construction fails here with NexException.
         throw new NexException("Die Initialisierung-Methode der View muss überschrieben werden!");
      }

      /// <summary>
      /// Hinzufügen eines DetailElements.
      /// </summary>
      /// <param name="pDetailElement"></param>
      protected void DetailElementHinzufuegen(object pDetailElement)
      {
         // An empty list keeps the AppWorkspace background set by the designer; the first added
         // element turns it white, and AlleDetailElementeLoeschen turns it grey again.
         lbxDetailElemente.Items.Add(pDetailElement);
         lbxDetailElemente.BackColor = System.Drawing.Color.White;
      }

      /// <summary>
      /// Selektiert ein Element in der Liste über das angegebene Objekt.
      /// </summary>
      /// <param name="pDetailElement">Detailelement.</param>
      protected void DetailElementSelektieren(object pDetailElement)
      {
         // An object that is not in the list leaves the current selection unchanged. A successful
         // selection raises SelectedIndexChanged, which reaches DetailElementSelektiert.
         if (lbxDetailElemente.Items.Contains(pDetailElement))
         {
            lbxDetailElemente.SelectedItem = pDetailElement;
         }
      }

      /// <summary>
      /// Löscht alle Elemente im Steuerelement lbxDetailElemente.
      /// </summary>
      protected void AlleDetailElementeLoeschen()
      {
         lbxDetailElemente.Items.Clear();
         // Returns the list to the same AppWorkspace background the designer gives it while it is
         // empty.
         lbxDetailElemente.BackColor = SystemColors.AppWorkspace;
      }

      /// <summary>
      /// Erstellt eine Detailansicht (Tabulator + Steuerelement) im Steuerelement tscSubDaten.
      /// </summary>
      /// <param name="pName">Name der zu erstellenden Detailansicht</param>
      /// <param name="pBezeichnung">Bezeichnung des Tabulators der zu erstellenden Detailansicht</param>
      /// <param name="pControl">Zu verwendendes Steuerelement</param>
      protected void DetailAnsichtErstellen(string pName, string pBezeichnung, Control pControl)
      {
         // Uses NePlausibel.Keine as the check state when the caller gives none.
         DetailAnsichtErstellen(pName, pBezeichnung, pControl, NePlausibel.Keine);
      }

      /// <summary>
      /// Erstellt eine Detailansicht (Tabulator + Steuerelement) im Steuerelement tscSubDaten.
      /// </summary>
      /// <param name="pName">Name der zu erstellenden Detailansicht</param>
      /// <param name="pBezeichnung">Bezeichnung des Tabulators der zu erstellenden Detailansicht</param>
      /// <param name="pControl">Zu verwendendes Steuerelement</param>
      protected void DetailAnsichtErstellen(string pName, string pBezeichnung, Control pControl, NePlausibel pPlausibel)
      {
         tscSubDaten.TabHinzufuegen(pName, pBezeichnung, pControl, pPlausibel);
      }

      /// <summary>
      /// Ruft das zur Detailansicht zugehörige Control ab.
      /// </summary>
      /// <param name="pName">Name der Detailansicht deren Control abgerufen werden soll.</param>
      /// <returns>Referenz auf das Control</returns>
      protected Control DetailAnsichtControlAbrufen(string pName)
      {
         return tscSubDaten.TabControlAbrufen(pName);
      }

      /// <summary>
      /// Selektiert die angegebene Detailansicht im TabStrip-Control.
      /// </summary>
      /// <param name="pSubDatenGridName">Name der zu selektierenden Detailansicht.</param>
      protected void DetailAnsichtSelektieren(string pSubDatenGridName)
      {
         tscSubDaten.SelectTab(pSubDatenGridName);
      }

      /// <summary>
      /// Entfernt alle Detailansichten aus dem Steuerelement tscSubDaten.
      /// </summary>
      protected void AlleDetailAnsichtenLoeschen()
      {
         tscSubDaten.AlleTabsEntfernen();
      }

      /// <summary>
      /// Ermittelt den Namen der gerade aktiven Detailansicht im TabStrip-Control
      /// </summary>
      /// <returns>Name der selektierten Detailansicht</returns>
      protected string SelektierteDetailAnsichtenAbrufen()
      {
         // Maps a null selected tab to string.Empty, so callers can compare the result without a
         // null check.
         return string.IsNullOrEmpty(tscSubDaten.SelectedTab) ? string.Empty : tscSubDaten.SelectedTab;
      }

      /// <summary>
      /// Event für die Selektierung eines Detailelements in der Liste.
      /// </summary>
      /// <param name="pDetailElement">Referenz auf das selektierte Element.</param>
      protected virtual void DetailElementSelektiert(object pDetailElement)
      {

      }

      /// <summary>
      /// Regelt die Sichtbarkeit einer Detailansicht.
      /// </summary>
      /// <param name="pName">Name der Detailansicht.</param>
      /// <param name="pSichtbar">Sichtbarkeitsstatus.</param>
      protected void DetailAnsichtSichtbarkeitAendern(string pName, bool pSichtbar)
      {
         // Takes the first tab whose Name matches; an unknown name changes nothing.
         var aTab = (tscSubDaten.Tabs.Where(t => t.Name == pName)).FirstOrDefault();
         if (aTab != null)
         {
            aTab.Visible = pSichtbar;
         }
      }

      /// <summary>
      /// Ruft die Sichtbarkeit einer angegebenen Detailansicht ab.
      /// </summary>
      /// <param name="pName">Name der Detailansicht.</param>
      /// <returns>True wenn sichtbar, False wenn nicht sichtbar.</returns>
      protected bool DetailAnsichtSichtbarkeitAbrufen(string pName)
      {
         var aTab = (tscSubDaten.Tabs.Where(t => t.Name == pName)).FirstOrDefault();
         // An unknown name yields false, just like a hidden tab.
         return aTab != null && aTab.Visible;
      }

      #endregion

      #region Suche
      /// <summary>
      /// Each hit is stored as Point(column index, row index), so X is the column and Y the row.
      /// Row indices go stale after sorting or a new data source, which is why both events rerun
      /// the search.
      /// </summary>
      private List<Point> mSuchErgebnisse = new List<Point>();
      /// <summary>
      /// Index into mSuchErgebnisse of the hit currently shown. The step handlers change it first
      /// and then let AktualisiereSuchButtons clamp it back into range.
      /// </summary>
      private int mSuchErgebnisPointer;

      /// <summary>
      /// Schaut sich den Inhalt der Datenzeilen an und vergleicht diese mit dem Suchtext.
      /// </summary>
      private void SucheTextInZellen()
      {
         // Results are rebuilt from scratch on every call, so no hit from a former text or row
         // order survives.
         mSuchErgebnisse.Clear();
         if (tbxSuchen.Text.Length > 0)
         {
            // Both the search text and each cell text are lower-cased, so "ABC" finds "xabcx"; the
            // match is a case-insensitive substring test.
            string aSearchFor = tbxSuchen.Text.ToLower();
            foreach(DataGridViewRow aRow in dgvDaten.Rows)
            {
               // The search starts at column index 2, so the first two columns are never searched.
               for(int i = 2; i < aRow.Cells.Count; i++)
               {
                  if (aRow.Cells[i].Value != null)
                  {
                     string aCellContent = aRow.Cells[i].Value.ToString().ToLower();
                     if (aCellContent.Contains(aSearchFor))
                     {
                        // Rows are scanned in order and columns left to right, so hits are ordered
                        // by row first and then by column.
                        mSuchErgebnisse.Add(new Point(i, aRow.Index));
                     }
                  }
               }
            }

            // A hit jumps to the first match at once. No hit colours the box OrangeRed, and an
            // empty text restores the normal colour.
            if (mSuchErgebnisse.Count > 0)
            {
               tbxSuchen.BackColor = SystemColors.Window;
               mSuchErgebnisPointer = 0;
               ZeigeSucheErgbnis(mSuchErgebnisPointer);
            }
            else
            {
               tbxSuchen.BackColor = Color.OrangeRed;
            }
         }
         else
         {
            tbxSuchen.BackColor = SystemColors.Window;
         }

         // Back is always off after a fresh search because the pointer is 0. Forward is on only
         // with at least two hits; with one hit there is nowhere to step.
         btnSucheZurueck.Enabled = false;
         btnSucheVor.Enabled = mSuchErgebnisse.Count > 1;
      }

      /// <summary>
      /// Zeigt den ein Suchergebnis anhand des Indexes an.
      /// </summary>
      /// <param name="pSuchErgebnisIndex"></param>
      private void ZeigeSucheErgbnis(int pSuchErgebnisIndex)
      {
         // Out-of-range indices are ignored here, so a step past either end shows nothing, and
         // AktualisiereSuchButtons then pulls the pointer back.
         if (pSuchErgebnisIndex >= 0 && pSuchErgebnisIndex < mSuchErgebnisse.Count)
         {
            SpringeZuZelle(mSuchErgebnisse[pSuchErgebnisIndex]);
         }
      }

      /// <summary>
      /// Setzt alle Suchvorgänge wieder zurück.
      /// </summary>
      private void SucheZuruecksetzen()
      {
         mSuchErgebnisse.Clear();
         mSuchErgebnisPointer = 0;
         // With an empty list AktualisiereSuchButtons leaves the pointer at -1 and disables both
         // buttons.
         AktualisiereSuchButtons();
      }

      /// <summary>
      /// Springt zur angegebenen Zelle im Grid.
      /// </summary>
      /// <param name="pPoint">Spalte und Reihe der zu selektierende Zelle</param>
      private void SpringeZuZelle(Point pPoint)
      {
         // An empty grid has no cell to select or scroll to, and the index clamping below would go
         // negative.
         if (dgvDaten.RowCount == 0 || dgvDaten.ColumnCount == 0)
         {
            return;
         }

         int aRowIndex = pPoint.Y;
         int aColumnIndex = pPoint.X;

         // Clamps the point into the grid. With 10 rows, a stored row 12 becomes row 9.
         if (aRowIndex < 0)
            aRowIndex = 0;

         if (aColumnIndex < 0)
            aColumnIndex = 0;

         if (aRowIndex >= dgvDaten.RowCount)
            aRowIndex = dgvDaten.RowCount - 1;

         if (aColumnIndex >= dgvDaten.ColumnCount)
            aColumnIndex = dgvDaten.ColumnCount - 1;

         // A hit in a hidden column cannot be selected or scrolled to horizontally, so only the
         // row is brought into view.
         if (dgvDaten.Columns[aColumnIndex].Visible)
         {
            // um die zelle zu selektieren muss der selektionsmodus auf cell gesetzt werden
            // da wir aber alles wieder auf Rowbasis ändern wollen entsprechend den default einstellungen
            // müssen wir den wieder umstellen 
            dgvDaten.MultiSelect = false;
            dgvDaten.SelectionMode = DataGridViewSelectionMode.CellSelect;
            dgvDaten.Rows[aRowIndex].Cells[aColumnIndex].Selected = true;
            // Scrolls the hit's column to the left edge so a match in a wide row is visible.
            dgvDaten.FirstDisplayedScrollingColumnIndex = aColumnIndex;
         }

         // Scrolls the hit's row to the top of the grid, even when its column is hidden.
         dgvDaten.FirstDisplayedScrollingRowIndex = aRowIndex;
      }

      /// <summary>
      /// Aktiviert oder deaktiviert die Suchen-Buttons
      /// </summary>
      private void AktualisiereSuchButtons()
      {
         // Clamps the pointer and sets the buttons. With 3 hits and the pointer at 2, pressing F3
         // raises it to 3, so nothing is shown, and this method sets it back to 2 and disables
         // forward.
         if (mSuchErgebnisPointer <= 0)
         {
            mSuchErgebnisPointer = 0;
            btnSucheZurueck.Enabled = false;
         }
         else
         {
            btnSucheZurueck.Enabled = true;
         }

         // With no results Count - 1 is -1, so the pointer ends at -1 here.
         if (mSuchErgebnisPointer >= mSuchErgebnisse.Count - 1)
         {
            mSuchErgebnisPointer = mSuchErgebnisse.Count - 1;
            btnSucheVor.Enabled = false;
         }
         else
         {
            btnSucheVor.Enabled = true;
         }
      }

      #endregion

      #region Konstrukturs

      public NcExportFilterDatenAuswahlView()
      {
         InitializeComponent();
      }

      public NcExportFilterDatenAuswahlView(NcExportFilterModel pModel)
         : base(pModel)
      {
         // The designer constructor skips Initialisierung, so the base method's exception is
         // raised only for views built with a model.
         InitializeComponent();

         // Runs before the button images and the record count are set, so an override sees the
         // controls but not yet these settings.
         Initialisierung();

         // Die Images bei den Buttons setzen..
         btnTransferDatenAuswahl.BackgroundImageLayout = ImageLayout.Stretch;
         btnTransferDatenAuswahl.BackgroundImage = Resources.F_ein_24x24;
         btnFilter.BackgroundImageLayout = ImageLayout.Stretch;
         btnFilter.BackgroundImage = Resources.F_aus_24x24;
         btnDatensaetzeDeSelektieren.BackgroundImage = Resources.Keine_Balken_22x22;
         btnDatensaetzeDeSelektieren.BackgroundImageLayout = ImageLayout.Stretch;
         btnDatensaetzeSelektieren.BackgroundImage = Resources.Alle_Balken_22x22;
         btnDatensaetzeSelektieren.BackgroundImageLayout = ImageLayout.Stretch;
         btnKonfiguration.BackgroundImage = Resources.Konf_24x24;
         btnKonfiguration.BackgroundImageLayout = ImageLayout.Stretch;

         // Nach der Initialisierung das Label für die Anzahl der Datensätze updaten
         dgvDaten_DataSourceChanged(null, null);

         // Event zum de/aktivieren der Datenauswahl falls keine TKMaske angegeben wird
         TKSelektor.TKMaskeGeandertEvent += new NcTKMaskeSelektor.NdTKMaskeGeandert(TKSelektorTKPropGeandertEventHandler);

         // The handler is applied once by hand because the event fires only on later changes. It
         // hides the selection panel at once if no mask is present.
         TKSelektorTKPropGeandertEventHandler(TKSelektor.TKMaskeVorhanden);
      }
      #endregion

      #region Event Handling
      /// <summary>
      /// De/aktiviert den Bereich für die Datenauswahl
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnTransferdatenAuswahlAusblenden_Click(object sender, EventArgs e)
      {
         // Toggles the selection panel and swaps the icon. The visible state gets the same image
         // the constructor sets.
         if(pnlTransferDatenAuswahl.Visible)
         {
            pnlTransferDatenAuswahl.Visible = false;
            btnTransferDatenAuswahl.BackgroundImage = Resources.F_aus_24x24;
         }
         else
         {
            pnlTransferDatenAuswahl.Visible = true;
            btnTransferDatenAuswahl.BackgroundImage = Resources.F_ein_24x24;
         }
         
      }

      /// <summary>
      /// De/aktiviert den Bereich für den Filter
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnFilterlAusblenden_Click(object sender, EventArgs e)
      {
         // Toggles the filter panel and swaps the icon. The visible state gets the same image the
         // constructor sets.
         if (pnlFilter.Visible)
         {
            pnlFilter.Visible = false;
            btnFilter.BackgroundImage = Resources.F_ein_24x24;
         }
         else
         {
            pnlFilter.Visible = true;
            btnFilter.BackgroundImage = Resources.F_aus_24x24;
         }
      }
      /// <summary>
      /// Wenn sich die Datenquelle im dgvDaten ändert aktualisiert die Anzeige für die Anzahl der Datensätze.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dgvDaten_DataSourceChanged(object sender, EventArgs e)
      {
         // Also called once from the constructor with null arguments; the handler reads only the
         // grid, not sender or e.
         lbDatensatzAnzahl.Text = dgvDaten.RowCount.ToString();

         // The select-all and clear buttons appear only when the grid offers record selection. The
         // designer sets DatensatzAuswahl to false.
         btnDatensaetzeDeSelektieren.Visible = dgvDaten.DatensatzAuswahl;
         btnDatensaetzeSelektieren.Visible = dgvDaten.DatensatzAuswahl;

         // With no source or no rows, selection and search are disabled and old hits are dropped,
         // because their row indices no longer exist.
         if (dgvDaten.DataSource == null || dgvDaten.RowCount <= 0)
         {
            btnDatensaetzeDeSelektieren.Enabled = false;
            btnDatensaetzeSelektieren.Enabled = false;
            tbxSuchen.Enabled = false;
            SucheZuruecksetzen();
         }
         else
         {
            btnDatensaetzeDeSelektieren.Enabled = true;
            btnDatensaetzeSelektieren.Enabled = true;
            tbxSuchen.Enabled = true;
            // Wenn Text vor datasource update da ist in zelle springen.
            if (tbxSuchen.Text.Length > 0)
            {
               // A search text typed before the reload is searched again on the new rows, and the
               // view jumps to the first hit.
               SucheTextInZellen();
            }
         }
      }

      /// <summary>
      /// Hebt die Selektierung auf.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnDatensaetzeDeSelektieren_Click(object sender, EventArgs e)
      {
         dgvDaten.AlleReihenDeSelektieren();         
      }

      /// <summary>
      /// Selektiert alle Datensätze
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnDatensaetzeSelektieren_Click(object sender, EventArgs e)
      {
         dgvDaten.AlleReihenSelektieren();
      }

      /// <summary>
      /// Verhindert manuelle änderungen der Höhe der Buttonleiste.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void pnlButtonleiste_Resize(object sender, EventArgs e)
      {
         // Pins the button bar to 34 pixels whenever anything resizes it.
         pnlButtonleite.Height = 34;
      }

      /// <summary>
      /// Event Handler zum de/aktivieren der Datenauswahl falls keine TKMaske angegeben wird.
      /// </summary>
      /// <param name="pTKMaskeVorhanden"></param>
      private void TKSelektorTKPropGeandertEventHandler(bool pTKMaskeVorhanden)
      {
         // Only a missing mask acts here, by hiding the selection panel. A true value leaves the
         // panel as it is.
         if (!pTKMaskeVorhanden)
         {
            DatenAuswahlPanelAktiv = false;
         }
      }

      /// <summary>
      /// Öffnet den Dialog für die Listenkonfiguration.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void btnKonfiguration_Click(object sender, EventArgs e)
      {
         dgvDaten.KonfigurationAnzeigen();
      }

      private void lbxDetailElemente_SelectedIndexChanged(object sender, EventArgs e)
      {
         //Erfolgt nur, wenn ein Element in der Liste selektiert wurde.
         if (lbxDetailElemente.SelectedIndex >= 0)
         {
            // Clearing the list sets SelectedIndex to -1, which this check filters out, so
            // overrides receive only real elements.
            DetailElementSelektiert(lbxDetailElemente.Items[lbxDetailElemente.SelectedIndex]);
         }

      }


      private void tbxSuchen_TextChanged(object sender, EventArgs e)
      {
         // Searches on every keystroke, so each change rebuilds the hit list and jumps to the
         // first hit.
         SucheTextInZellen();
      }

      private void btnSucheZurueck_Click(object sender, EventArgs e)
      {
         // Steps first and then clamps. From pointer 0 the index -1 shows nothing, and the clamp
         // returns it to 0.
         ZeigeSucheErgbnis(--mSuchErgebnisPointer);
         AktualisiereSuchButtons();
      }

      private void btnSucheVor_Click(object sender, EventArgs e)
      {
         // Steps first and then clamps. From the last hit, the next index shows nothing and is
         // pulled back.
         ZeigeSucheErgbnis(++mSuchErgebnisPointer);
         AktualisiereSuchButtons();
      }

      /// <summary>
      /// Refreshed die Suche
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dgvDaten_Sorted(object sender, EventArgs e)
      {
         // Sorting moves rows, so the stored row indices are stale; the search is rerun on the new
         // order.
         SucheTextInZellen();
      }

      /// <summary>
      /// Aktiviert Multiselect wenn linksclick auf Row
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void dgvDaten_MouseDown(object sender, DataGridViewCellMouseEventArgs e)
      {
         if (e.Button == MouseButtons.Left)
         {
            // Undoes the cell mode and single selection that SpringeZuZelle sets to show a hit, so
            // the user's click works on full rows again.
            if (dgvDaten.SelectionMode == DataGridViewSelectionMode.CellSelect)
            {
               dgvDaten.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            if (dgvDaten.MultiSelect == false)
            {
               dgvDaten.MultiSelect = true;
            }

         }
      }

      private void tbxSuchen_KeyDown(object sender, KeyEventArgs e)
      {
         // Shift+F3 is tested first because plain F3 also matches on KeyCode when Shift is held.
         // Shift+F3 steps back, and F3 alone steps forward.
         if (e.Shift && e.KeyCode == Keys.F3)
         {
            ZeigeSucheErgbnis(--mSuchErgebnisPointer);
            AktualisiereSuchButtons();
         }
         else if (e.KeyCode == Keys.F3)
         {
            ZeigeSucheErgbnis(++mSuchErgebnisPointer);
            AktualisiereSuchButtons();
         }
         else if (e.KeyData == Keys.Return)
         {
            // KeyData must equal Return with no modifier keys. Enter reruns the search and jumps
            // back to the first hit.
            SucheTextInZellen();
         }
      }
      #endregion

   }
}
