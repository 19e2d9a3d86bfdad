/*
 * Shows a list of records (NcDatensatz) in a grid whose columns come from configured fields rather
 * than from the records' own type. FelderTKHinzufuegen collects candidate fields by reflecting
 * over a TK, and the saved or initial configuration picks which of them become columns.
 * DatensaetzeHinzufuegen then builds a DataTable with one row per record and binds it, and
 * DataSourceChanged styles the generated columns. Optional numbering, check-box and validity
 * columns are placed at the front, and rows are colored by their plausibility. The shared list
 * mDatensaetze maps the hidden ID column back to the records, which is how checked or selected
 * records are read back. Fields must be registered before records are added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.Uebersetzungen;
using GalmeVio.Common.TOs;
using GalmeVio.Common;
using GalmeVio.Common.TKs;
using GalmeVio.Common.Enumerations;
using GalmeVio.Framework.General.Vorgaenge;
using GalmeVio.Framework.General.Attribute;
using System.Reflection;
using GalmeVio.Framework.Filter;
using GalmeVio.Framework.Filter.TOs;
using GalmeVio.Framework.Filter.Plausibilitaet;

namespace GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView
{
    /// <summary>
    /// Grid that adds a context menu, per-record check boxes and validity coloring on top of
    /// DataGridView, and carries the help IDs required by NiHelpControl.
    /// </summary>
    public class NcExtendedDataGridView : DataGridView , NiHelpControl
    {
        #region Properties

        /// <summary>
        /// When true, DatensaetzeHinzufuegen adds a bool column named DatensatzAuswahl and the
        /// rebuilt context menu gets the check and uncheck items. The menu is rebuilt only in the
        /// constructor and after records are added, so a change takes effect with the next
        /// DatensaetzeHinzufuegen.
        /// </summary>
        bool mDatensatzAuswahl;
        [Category("GalmeVio"), Browsable(true), Description("Legt fest ob eine zusätzliche Spalte mit CheckBoxen eingefügt werden soll, mit der ausgewält werden kann ,welche Datensätze übertragen werden sollen.")]
        public bool DatensatzAuswahl
        {
            get { return mDatensatzAuswahl; }
            set
            {
                mDatensatzAuswahl = value;
            }
        }

        /// <summary>
        /// Passed as DefaultValue of the DatensatzAuswahl DataColumn and starts as true.
        /// </summary>
        bool mDatensatzAuswahlStandardwert = true;
        [Browsable(true), Category("GalmeVio"), Description("Legt fest welchen Standardwert die Datensatzauswahl haben soll.")]
        public bool DatensatzAuswahlStandardwert
        {
            get { return mDatensatzAuswahlStandardwert; }
            set { mDatensatzAuswahlStandardwert = value; }
        }

        /// <summary>
        /// When true, DatensaetzeHinzufuegen inserts an auto-numbered Int64 column named
        /// Nummerierung at ordinal 0.
        /// </summary>
        bool mNummerierung;
        [Category("GalmeVio"), Browsable(true), Description("Legt fest ob eine zusätzliche Spalte mit eingefügt werden soll, in der eine Fortlaufende Nummerieung angezeigt wird.")]
        public bool Nummerierung
        {
            get { return mNummerierung; }
            set
            {
                mNummerierung = value;
            }
        }

        /// <summary>
        /// When true, a string column named Plausibilitaet is added, and DatenreiheBefuellen fills
        /// it with "OK", "Warnung" or "Fehler" for each record.
        /// </summary>
        bool mPlausibilitaetAnzeigen;
        [Category("GalmeVio"), Browsable(true), Description("Legt fest ob eine zusätzliche Spalte mit eingefügt werden soll, in der eine Ausrufezeichen für fehlerhafte Artikel angezeigt wird.")]
        public bool PlausibilitaetAnzeigen
        {
            get { return mPlausibilitaetAnzeigen; }
            set
            {
                mPlausibilitaetAnzeigen = value;
            }
        }

        #endregion 

        #region NiHelpControl Members

        [Category("GalmeVio"), Browsable(true), Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
        public string HelpID
        {
            get;
            set;
        }

        [Category("GalmeVio"), Browsable(true), Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
        public string[] EmbeddedHelpIDs
        {
            get;
            set;
        }

        [Category("GalmeVio"), Browsable(true), Description("Legt die OnlineHelpID fest unter der die Hilfe gesucht wird."), DefaultValue("leer")]
        public string OnlineHelpID
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden from designer serialization, so a value set in the designer is not written into
        /// the form's generated code.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Category("GalmeVio"), Browsable(true), Description("Legt die neue OnlineHelp ID fest unter der die Hilfe gesucht wird.")]
        public string OnlineHelpIDXYZ
        {
            get;
            set;
        }

        /// <summary>
        /// Vorgang and VorgangInstanz key the stored column configuration. Both are handed to the
        /// configuration dialog and to NcPropExtendedDataGridView, which supplies the saved field
        /// names.
        /// </summary>
        public NiVorgang Vorgang
        {
            get;
            set;
        }

        public string VorgangInstanz
        {
            get;
            set;
        }

        #endregion

        #region Fields
        /// <summary>
        /// Holds the grid's only context menu. MouseClick opens it, and KontextMenueInitialisieren
        /// rebuilds its items.
        /// </summary>
        private ContextMenu mContextMenueDatensatzAuswahlHeader = new ContextMenu();
        /// <summary>
        /// Records currently listed, in the order they were added. Rows are matched back to them by
        /// comparing the hidden ID cell with NcDatensatz.ID, and the first match wins if IDs
        /// repeat.
        /// </summary>
        private List<NcDatensatz> mDatensaetze = new List<NcDatensatz>();
        private Color mDefaultBackColor = Color.Transparent;
        /// <summary>
        /// Every field that may be shown, filled by FelderTKHinzufuegen and kept unique by
        /// KompletterFeldname.
        /// </summary>
        private List<NcFeld> mFelder = new List<NcFeld>();
        /// <summary>
        /// Fields currently turned into columns, in column order. This list is either taken from
        /// the saved configuration or copied from mInitialeFelderKonfiguration.
        /// </summary>
        private List<NcFeld> mKonfigurierteFelder = new List<NcFeld>();
        /// <summary>
        /// Fallback selection used when no saved configuration exists.
        /// </summary>
        private List<NcFeld> mInitialeFelderKonfiguration = new List<NcFeld>();
        #endregion

        /// <summary>
        /// At construction DatensatzAuswahl is still false, so the menu built here only holds the
        /// configuration item until DatensaetzeHinzufuegen rebuilds it.
        /// </summary>
        public NcExtendedDataGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AllowUserToResizeColumns = true;
            AllowUserToOrderColumns = true;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            EnableHeadersVisualStyles = false;
            MultiSelect = true;
            ReadOnly = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            // Grid columns are generated from the bound DataTable, so the table's column names,
            // order and captions decide what the grid shows.
            AutoGenerateColumns = true;
            DoubleBuffered = true;

            DataSourceChanged += DataGridViewDataSourceChangedEventHandler;
            // Attached to MouseClick, so a right click on any part of the grid, cells included,
            // opens the menu.
            MouseClick += DataGridViewColumnHeaderMouseClickEventHandler;
            CurrentCellDirtyStateChanged += NcDataGridView_CurrentCellDirtyStateChanged;
            // Colors and check-box locks are reapplied both after rows are added and after every
            // sort, so they stay with the records they belong to.
            RowsAdded += NcExtendedDataGridView_RowsAdded;
            Sorted += NcExtendedDataGridView_Sorted;

            DefaultCellStyle.SelectionBackColor = NcFarben.Selektiert;
            DefaultCellStyle.SelectionForeColor = Color.Black;

            KontextMenueInitialisieren();
        }

        private void NcExtendedDataGridView_Sorted(object sender, EventArgs e)
        {
            SelektierbareZeilenFestlegenUndEinfaerben();
        }

        private void NcExtendedDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            SelektierbareZeilenFestlegenUndEinfaerben();
        }

        /// <summary>
        /// For each row, finds the record through the hidden ID cell and sets its colors and
        /// check-box editability. No plausibility or Plausibel gives normal colors and an editable
        /// box. Nichtplausibel1 gives warning colors but the box stays editable. Any other value
        /// gives error colors, and the box is unchecked and made read-only. Does nothing unless the
        /// check column exists.
        /// </summary>
        private void SelektierbareZeilenFestlegenUndEinfaerben()
        {
            if (!DatensatzAuswahl || !Columns.Contains("DatensatzAuswahl")) return;
            foreach (DataGridViewRow reihe in Rows)
            {
                // Rows whose ID converts to -1 are skipped.
                long tmpToID = NcCastHelper.ConvertTo<long>(reihe.Cells["ID"].Value, -1);
                if (tmpToID == -1) continue;
                NcDatensatz tmpDS = mDatensaetze.Where(d => d.ID == tmpToID).FirstOrDefault();
                if (reihe != null)
                {
                    if (tmpDS.Plausibilitaet == null || tmpDS.Plausibilitaet.Plausibel == NePlausibel.Plausibel) 
                    {
                        if (DatensatzAuswahl) reihe.Cells["DatensatzAuswahl"].ReadOnly = false;
                        // Copies the first cell's own style color, which replaces a warning or
                        // error color left from an earlier pass.
                        reihe.DefaultCellStyle.BackColor = reihe.Cells[0].Style.BackColor;
                        reihe.DefaultCellStyle.SelectionBackColor = NcFarben.Selektiert;
                    }
                    else if (tmpDS.Plausibilitaet.Plausibel == NePlausibel.Nichtplausibel1)
                    {
                        if (DatensatzAuswahl) reihe.Cells["DatensatzAuswahl"].ReadOnly = false;
                        reihe.DefaultCellStyle.BackColor = NcFarben.Warnung;
                        reihe.DefaultCellStyle.SelectionBackColor = NcFarben.WarnungSelektiert;
                    }
                    else
                    {
                        if (DatensatzAuswahl)
                        {
                            reihe.Cells["DatensatzAuswahl"].Value = false;
                            reihe.Cells["DatensatzAuswahl"].ReadOnly = true;
                        }
                        reihe.DefaultCellStyle.BackColor = NcFarben.Fehler;
                        reihe.DefaultCellStyle.SelectionBackColor = NcFarben.FehlerSelektiert;
                    }
                }
            }
        }

        /// <summary>
        /// Applies only to DataTable sources. Each table column's Caption becomes the header text,
        /// and the caption "Invisible" hides the column, which is how the ID column from
        /// TabellenSpaltenErzeugen disappears. Check-box columns stay editable while every other
        /// column is made read-only, so the check boxes are the only editable cells.
        /// </summary>
        public void DataGridViewDataSourceChangedEventHandler(object sender, EventArgs e)
        {
            if (!(DataSource is DataTable)) return;
            DataTable tmpDataTable = DataSource as DataTable;
            foreach (DataGridViewColumn column in Columns)
            {
                if (tmpDataTable.Columns.Contains(column.Name))
                {
                    if (tmpDataTable.Columns[column.Name].Caption == "Invisible")
                    {
                        column.Visible = false;
                    }
                    column.HeaderText = tmpDataTable.Columns[column.Name].Caption;
                }

                if (column is DataGridViewCheckBoxColumn)
                {
                    // Check-box columns get a fixed width of 45 and are sized to their header.
                    column.Width = 45;
                    column.SortMode = DataGridViewColumnSortMode.Automatic;
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    (column as DataGridViewCheckBoxColumn).TrueValue = true;
                    (column as DataGridViewCheckBoxColumn).FalseValue = false;
                }
                else
                {
                    column.ReadOnly = true;
                    column.SortMode = DataGridViewColumnSortMode.Automatic;
                }

                // The numbering and validity columns are named explicitly because
                // DatensaetzeHinzufuegen gives them these names.
                if (column.Name == "Nummerierung")
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    column.ReadOnly = true;
                }

                if (column.Name == "Plausibilitaet")
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    column.ReadOnly = true;
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                if (column.Name == "EAN")
                {
                    column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
            }
        }

        private void DataGridViewColumnHeaderMouseClickEventHandler(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                mContextMenueDatensatzAuswahlHeader.Show(this, e.Location);
            }
        }

        /// <summary>
        /// Dispatches on MenuItem.Name, so the cases must match the names set in
        /// KontextMenueInitialisieren. Separators and unknown names fall through and do nothing.
        /// </summary>
        private void ContextMenueItemClickEventHandler(object sender, EventArgs e)
        {
            if (sender is MenuItem)
            {
                MenuItem tmpItem = (MenuItem)sender;
                switch (tmpItem.Name)
                {
                    case "AktivierenItem":
                        AlleReihenSelektieren();
                        break;
                    case "DeaktivierenItem":
                        AlleReihenDeSelektieren();
                        break;
                    case "SelektierteItemsAktivieren":
                        MarkierteReihenSelektieren();
                        break;
                    case "SelektierteItemsDeaktivieren":
                        MarkierteReihenDeSelektieren();
                        break;
                    case "Listenkonfiguration":
                        KonfigurationAnzeigen();
                        break;
                    default:
                        break;
                }
            }
        }

        // Das DataGridView hat bei Stati Probleme, das changed-Event wird deswegen explizit
        // ausgelöst. Siehe Posting "DataGridView CheckBox event handling" auf MSDN-Forum.
        private void NcDataGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing right away pushes the new check value into the bound DataTable row, so
            // GetDatensaetzeFromDataSource sees it even while the cell still has focus.
            if (CurrentCell != null && CurrentCell.ValueType == typeof(Boolean))
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// The global help handler is attached only at runtime, so the designer never touches
        /// NcEnvironment.Hilfe.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();

            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            HelpRequested += NcEnvironment.Hilfe.HilfeEventHandler;
        }

        #region Methoden

        /// <summary>
        /// Clears the menu before adding items, so repeated calls do not duplicate entries. The
        /// four check items and their separators appear only when DatensatzAuswahl is set, and the
        /// configuration item is always last. Captions come from Texte.
        /// </summary>
        private void KontextMenueInitialisieren()
        {
            mContextMenueDatensatzAuswahlHeader.MenuItems.Clear();

            if (DatensatzAuswahl)
            {
                MenuItem tmpAktivierenItem = new MenuItem(Texte.ID_156);
                tmpAktivierenItem.Name = "AktivierenItem";
                tmpAktivierenItem.Click += ContextMenueItemClickEventHandler;
                mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpAktivierenItem);

                MenuItem tmpDeaktivierenItem = new MenuItem(Texte.ID_157);
                tmpDeaktivierenItem.Name = "DeaktivierenItem";
                tmpDeaktivierenItem.Click += ContextMenueItemClickEventHandler;
                mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpDeaktivierenItem);

                MenuItem tmpLinie = new MenuItem("-");
                mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpLinie);

                MenuItem tmpSelektierteItemsAktivierenItem = new MenuItem(Texte.ID_158);
                tmpSelektierteItemsAktivierenItem.Name = "SelektierteItemsAktivieren";
                tmpSelektierteItemsAktivierenItem.Click += ContextMenueItemClickEventHandler;
                mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpSelektierteItemsAktivierenItem);

                MenuItem tmpSelektierteItemsDeaktivierenItem = new MenuItem(Texte.ID_159);
                tmpSelektierteItemsDeaktivierenItem.Name = "SelektierteItemsDeaktivieren";
                tmpSelektierteItemsDeaktivierenItem.Click += ContextMenueItemClickEventHandler;
                mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpSelektierteItemsDeaktivierenItem);

                tmpLinie = new MenuItem("-");
                mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpLinie);
            }

            MenuItem tmpKonfigurationItem = new MenuItem(Texte.ID_326);
            tmpKonfigurationItem.Name = "Listenkonfiguration";
            tmpKonfigurationItem.Click += ContextMenueItemClickEventHandler;
            mContextMenueDatensatzAuswahlHeader.MenuItems.Add(tmpKonfigurationItem);
        }

        /// <summary>
        /// Fügt alle Felder, die in einem TK definiert sind in die Felderliste der Anzeige hinzu
        /// Dabei wird kurz nach einem To des entsprechenden Types geprüft,
        /// ob dort Felder als additional in UEbergabeContainer gekennzeichnet sind
        /// </summary>
        /// <param name="pConfigTK">Der neeTk aus dem der Holtyp kommt</param>
        /// <param name="pConfigTo">Ein leeres Config To um zu pruefen ob es soviele NeToFelder gibt wie auch NiTkFelder</param>
        public void FelderTKHinzufuegen(NiTk pConfigTK, NiTo pConfigTo, Boolean pTkNameAnzeigen)
        {
            // Overload without an instance, so captions use the TK name prefix when
            // pTkNameAnzeigen is true.
            FelderTKHinzufuegen(pConfigTK, pConfigTo, pTkNameAnzeigen, null);
        }

        public void FelderTKHinzufuegen(NiTk pConfigTK, NiTo pConfigTo, NeInstanzTypen pInstanz)
        {
            // Instance overload. The prefix is always shown, and it is the instance name rather
            // than the TK name.
            FelderTKHinzufuegen(pConfigTK, pConfigTo, true, pInstanz);
        }

        /// <summary>
        /// Each public TK property of type NeToMemberStatus whose value is Request or Mandatory
        /// becomes a field named after that property. TkName is the TK type name with "NcTk"
        /// removed, so a type NcTkArtikel gives "Artikel". A label comes from
        /// NaFeldInformation.AngezeigterName on the TO property with the same name, if that
        /// property has one. Fields whose KompletterFeldname is already known are skipped, so
        /// adding the same TK twice changes nothing. pConfigTo must be non-null whenever pConfigTK
        /// is.
        /// </summary>
        private void FelderTKHinzufuegen(NiTk pConfigTK, NiTo pConfigTo, Boolean pTkNameAnzeigen, NeInstanzTypen? pInstanz)
        {
            if (pConfigTK == null) return;
            Type tmpTKTyp = pConfigTK.GetType();
            Type tmpTOTyp = pConfigTo.GetType();
            List<PropertyInfo> tmpTOPropertiesisInfos = tmpTOTyp.GetProperties().ToList();
            // Felder im TK auf Vorhandensein prüfen
            foreach (PropertyInfo tmpTKPropertyInfo in tmpTKTyp.GetProperties())
            {
                NcFeld tmpFeld = new NcFeld();
                tmpFeld.TkName = tmpTKTyp.Name.Replace("NcTk", "");
                tmpFeld.TkNameAnzeigen = pTkNameAnzeigen;
                tmpFeld.Instanz = pInstanz;

                if (tmpTKPropertyInfo.PropertyType == typeof(NeToMemberStatus))
                {
                    NeToMemberStatus tmpStatus = (NeToMemberStatus)tmpTKPropertyInfo.GetValue(pConfigTK, null);
                    if (tmpStatus == NeToMemberStatus.Request || tmpStatus == NeToMemberStatus.Mandatory)
                    {
                        tmpFeld.Feldname = tmpTKPropertyInfo.Name;

                        PropertyInfo tmpTOPropertyInfo = tmpTOPropertiesisInfos.Where(p => p.Name == tmpTKPropertyInfo.Name).FirstOrDefault();
                        if (tmpTOPropertyInfo != null && tmpTOPropertyInfo.IsDefined(typeof(NaFeldInformation), true))
                        {
                            Object[] tmpInformationen = tmpTOPropertyInfo.GetCustomAttributes(typeof(NaFeldInformation), true);
                            // Only the first NaFeldInformation attribute is read, and an empty
                            // AngezeigterName leaves Feldbezeichnung unset, so the caption falls
                            // back to Feldname.
                            if (!String.IsNullOrEmpty(((NaFeldInformation)tmpInformationen[0]).AngezeigterName))
                            {
                                tmpFeld.Feldbezeichnung = ((NaFeldInformation)tmpInformationen[0]).AngezeigterName;
                            }
                        }

                        NcFeld tmpIdenticalCheck = mFelder.Where(f => f.KompletterFeldname == tmpFeld.KompletterFeldname).FirstOrDefault();
                        if (tmpIdenticalCheck == null)
                        {
                            mFelder.Add(tmpFeld); 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only names already present in mFelder, in the given order, and silently drops
        /// unknown names. For this reason it must run after the FelderTKHinzufuegen calls.
        /// </summary>
        public void InitialeFelderkonfigurationFestlegen(List<string> pFeldeNamen)
        {
            mInitialeFelderKonfiguration.Clear();
            foreach (string tmpFeldName in pFeldeNamen)
            {
                NcFeld tmpFeld = mFelder.Where(f => f.KompletterFeldname == tmpFeldName).FirstOrDefault();
                if (tmpFeld != null)
                {
                    mInitialeFelderKonfiguration.Add(tmpFeld);
                }
            }
        }

        /// <summary>
        /// The dialog is modal, so the saved configuration is read back only after it closes. Then
        /// the table is rebuilt from the records already listed.
        /// </summary>
        public void KonfigurationAnzeigen()
        {
            NcExtendedDataGridViewConfig tmpGridViewConfig = new NcExtendedDataGridViewConfig(mFelder, mInitialeFelderKonfiguration, Vorgang, VorgangInstanz);
            tmpGridViewConfig.ShowDialog();
            KonfigurierteFelderLaden();
            if (mDatensaetze.Count > 0)
            {
                // A copy is passed because DatensaetzeHinzufuegen clears mDatensaetze before
                // reading its argument. Passing the list itself would empty it, and the grid would
                // end up blank.
                DatensaetzeHinzufuegen(mDatensaetze.ToArray().ToList());
            }
        }

        /// <summary>
        /// Reads the saved field names for Vorgang and VorgangInstanz. Names missing from mFelder
        /// and repeated names are skipped. If nothing is saved, a copy of the initial configuration
        /// is used, so later edits to mKonfigurierteFelder cannot alter
        /// mInitialeFelderKonfiguration.
        /// </summary>
        private void KonfigurierteFelderLaden()
        {
            NcPropExtendedDataGridView tmpExtendedDataGridViewConfig = new NcPropExtendedDataGridView(Vorgang, VorgangInstanz);
            mKonfigurierteFelder.Clear();
            if (tmpExtendedDataGridViewConfig.Felder.Count > 0)
            {
                foreach (string tmpKonfiguriertesFeld in tmpExtendedDataGridViewConfig.Felder)
                {
                    NcFeld tmpFeld = mFelder.Where(f => f.KompletterFeldname == tmpKonfiguriertesFeld).FirstOrDefault();
                    if (tmpFeld != null && !mKonfigurierteFelder.Contains(tmpFeld))
                    {
                        mKonfigurierteFelder.Add(tmpFeld);
                    }
                }
            }else{
                mKonfigurierteFelder = mInitialeFelderKonfiguration.ToArray().ToList();
            }
        }

        /// <summary>
        /// Rebuilds the whole table from the given records. The order of steps matters. Data
        /// columns are created first and filled row by row, column types are fixed once all rows
        /// exist, and the check column is added last. After that, ordinals are set so the front
        /// reads Nummerierung, DatensatzAuswahl, Plausibilitaet. With all three enabled they sit at
        /// 0, 1 and 2; without numbering, the check column is at 0 and the validity column at 1.
        /// </summary>
        public void DatensaetzeHinzufuegen(List<NcDatensatz> pDatensaetze)
        {
            // Das Datasource wird hier kurz deaktiviert, da sonst das automatische erstellen der Spalten durchgeführt wird!
            DataSource = null;
            // The old record list is cleared even when the new one is empty.
            mDatensaetze.Clear();

            // An empty list leaves the grid unbound with no rows, and the context menu is not
            // rebuilt.
            if (pDatensaetze.Count <= 0) return;

            // Datasource initialisieren
            DataTable tmpDataTable;
            tmpDataTable = new DataTable();
            DataRow tmpDataRow = null;

            // Spalten erstellen
            List<DataColumn> tmpOutputSpaltenListe = TabellenSpaltenErzeugen();
            tmpDataTable.Columns.AddRange(tmpOutputSpaltenListe.ToArray());

            // Nummerierung einfügen
            if(this.Nummerierung)
            {
                // Auto-increment from 1 with step 1 numbers rows 1, 2, 3 in the order they are
                // added. The number is stored in the row, so it moves with the row when sorted.
                DataColumn tmpNummerColumn = new DataColumn("Nummerierung", Type.GetType("System.Int64"));
                tmpNummerColumn.AutoIncrement = true;
                tmpNummerColumn.AutoIncrementSeed = 1;
                tmpNummerColumn.AutoIncrementStep = 1;
                // An empty caption becomes an empty header through DataSourceChanged.
                tmpNummerColumn.Caption = "";
                tmpDataTable.Columns.Add(tmpNummerColumn);

                tmpNummerColumn.SetOrdinal(0);
            }

            // Plausibilität einfügen
            DataColumn tmpPlausiColumn = null;
            if (this.PlausibilitaetAnzeigen)
            {
                tmpPlausiColumn = new DataColumn("Plausibilitaet", typeof(string));
                tmpPlausiColumn.Caption = "Plausibel";
                tmpDataTable.Columns.Add(tmpPlausiColumn);
                
                if (this.Nummerierung)
                {
                    tmpPlausiColumn.SetOrdinal(1);
                }
                else
                {
                    tmpPlausiColumn.SetOrdinal(0);
                }
            }

            // Data columns are created without a type, which means string, so every value is first
            // stored as text. The first differing TO property type seen for a column is recorded
            // here, and the column is retyped after all rows are filled.
            Dictionary<string, Type> tmpNewDataTypes = new Dictionary<string,Type>();

            // Reihen initialisieren
            foreach (NcDatensatz tmpDatenSatz in pDatensaetze)
            {
                tmpDataRow = tmpDataTable.NewRow();
                DatenreiheBefuellen(ref tmpDataRow, ref tmpDataTable, tmpDatenSatz, ref tmpNewDataTypes);

                tmpDataTable.Rows.Add(tmpDataRow);
                // mDatensaetze ends up in the same order as pDatensaetze.
                mDatensaetze.Add(tmpDatenSatz);
            }

            foreach (KeyValuePair<string, Type> tmpTypChange in tmpNewDataTypes)
            {
                // If the conversion is refused, for example for an enum type, the column simply
                // stays a string column.
                ChangeColumnDataType(tmpDataTable, tmpTypChange.Key, tmpTypChange.Value);
            }

            // DatensatzauswahlColumn einfügen.
            if (this.DatensatzAuswahl)
            {
                DataColumn tmpCheckColumn = new DataColumn("DatensatzAuswahl", typeof(bool));
                tmpCheckColumn.DefaultValue = DatensatzAuswahlStandardwert;
                // The caption "[x]" becomes the check column's header text.
                tmpCheckColumn.Caption = "[x]";
                tmpDataTable.Columns.Add(tmpCheckColumn);

                if (this.Nummerierung)
                {
                    tmpCheckColumn.SetOrdinal(1);
                    if (tmpPlausiColumn != null)
                    {
                        tmpPlausiColumn.SetOrdinal(2);
                    }
                }
                else
                {
                    tmpCheckColumn.SetOrdinal(0); 
                    if (tmpPlausiColumn != null)
                    {
                        tmpPlausiColumn.SetOrdinal(1);
                    }
                }
            }

            // Das Datasource wird im Nachgang gesetzt, damit erstmal die Spalten aufgebaut werden.
            this.DataSource = tmpDataTable;
            // Rebuilt here so the check items match the current DatensatzAuswahl value.
            KontextMenueInitialisieren();
        }

        /// <summary>
        /// Loads the configuration lazily when no fields are configured yet. Always starts with an
        /// untyped ID column captioned "Invisible", which is hidden in the grid but read by every
        /// ID lookup. A data column is filled only when its name, KompletterFeldname, equals the
        /// "Prefix-&gt;Property" name built in DatenfelderBefuellen.
        /// </summary>
        private List<DataColumn> TabellenSpaltenErzeugen()
        {
            if (mKonfigurierteFelder.Count <= 0)
            {
                KonfigurierteFelderLaden();
            }
            List<DataColumn> tmpOutputSpaltenListe = new List<DataColumn>();
            DataColumn tmpDatenSpalte = null;

            // ID-Spalte anlegen.
            tmpDatenSpalte = new DataColumn("ID");
            tmpDatenSpalte.Caption = "Invisible";
            tmpOutputSpaltenListe.Add(tmpDatenSpalte);

            // Spalten einfügen
            foreach (NcFeld tmpFeld in mKonfigurierteFelder)
            {
                tmpDatenSpalte = new DataColumn(tmpFeld.KompletterFeldname);

                // The label is Feldbezeichnung if set, otherwise Feldname. With TkNameAnzeigen
                // set, the instance name, or else TkName, goes on the line above. For example,
                // TkName "Artikel" and Feldname "EAN" with no label give "Artikel", a line break,
                // then "EAN".
                var tmpCaption = tmpFeld.Feldname;
                if (!String.IsNullOrEmpty(tmpFeld.Feldbezeichnung))
                {
                    tmpCaption = tmpFeld.Feldbezeichnung;
                }

                if (tmpFeld.TkNameAnzeigen)
                {
                    if (tmpFeld.Instanz != null)
                    {
                        tmpDatenSpalte.Caption = String.Format("{0}{1}{2}", tmpFeld.Instanz.Value.ToString(), Environment.NewLine, tmpCaption);
                    }
                    else
                    {
                        // Formatierungsregeln für Bezeichnung.
                        tmpDatenSpalte.Caption = String.Format("{0}{1}{2}", tmpFeld.TkName, Environment.NewLine, tmpCaption);
                    }
                }
                else
                {
                    tmpDatenSpalte.Caption = tmpCaption;
                }

                tmpOutputSpaltenListe.Add(tmpDatenSpalte);
            }
            return tmpOutputSpaltenListe;
        }

        /// <summary>
        /// The ID and the validity text are written only when HauptTo is set. Plausibility values
        /// other than the three handled leave the validity cell empty. TOs from TOListe are then
        /// written under their TO type prefix and instance TOs under their instance key. A later TO
        /// that maps to the same column overwrites an earlier value.
        /// </summary>
        private void DatenreiheBefuellen(ref DataRow pDatenReihe, ref DataTable pDataTable, NcDatensatz pDatensatz,  ref Dictionary<string, Type> pNewDatatypes)
        {
            // Die TO-ID wird als erstes eingetragen.
            if (pDatensatz.HauptTo != null)
            {
                pDatenReihe["ID"] = pDatensatz.HauptTo.ID ;

                if (PlausibilitaetAnzeigen && pDatensatz.Plausibilitaet != null)
                {
                    if (pDatensatz.Plausibilitaet.Plausibel == NePlausibel.Plausibel)
                    {
                        pDatenReihe["Plausibilitaet"] = "OK";
                    }
                    else if (pDatensatz.Plausibilitaet.Plausibel == NePlausibel.Nichtplausibel1)
                    {
                        pDatenReihe["Plausibilitaet"] = "Warnung";
                    }
                    else if (pDatensatz.Plausibilitaet.Plausibel == NePlausibel.Nichtplausibel2)
                    {
                        pDatenReihe["Plausibilitaet"] = "Fehler";
                    }
                }
            }

            // Das Hauptto wird auch mit eingetragen.
            if (pDatensatz.TOListe != null)
            {
                foreach (NiTo tmpTO in pDatensatz.TOListe)
                {
                    DatenfelderBefuellen(pDatenReihe, pDataTable, tmpTO,null, ref pNewDatatypes);
                }
            }

            // Instanztos mit TO eintragen.
            if (pDatensatz.InstanzTOListe != null)
            {
                foreach (KeyValuePair<NeInstanzTypen, NiTo> tmpTOKonfig in pDatensatz.InstanzTOListe)
                {
                    DatenfelderBefuellen(pDatenReihe, pDataTable, tmpTOKonfig.Value, tmpTOKonfig.Key, ref pNewDatatypes);
                }
            }
        }

        /// <summary>
        /// Walks up the base types to the class derived directly from NcTo, so subclasses share
        /// their base's column prefix. For example, a type derived from NcToArtikel writes to
        /// "Artikel-&gt;...". With an instance, the instance name is used as the prefix instead.
        /// Properties marked NaInnerToInformation and properties without a matching column are
        /// skipped.
        /// </summary>
        private static void DatenfelderBefuellen(DataRow pDatenReihe, DataTable pDataTable, NiTo pTo, NeInstanzTypen? pInstanz, ref Dictionary<string, Type> pNewDatatypes)
        {
            if (pTo == null)
            {
                return;
            }
            PropertyInfo[] properties = pTo.GetType().GetProperties();

            Type tmpRealTOType = pTo.GetType();
            // If the chain reaches a class whose base is object without passing NcTo, the walk
            // stops there and that class's name is used.
            while (tmpRealTOType.BaseType != typeof(NcTo))
            {
                if (tmpRealTOType == null || tmpRealTOType.BaseType == typeof(object))
                    break;

                tmpRealTOType = tmpRealTOType.BaseType;
            }

            string tmpTONameID = tmpRealTOType.Name.Replace("NcTo", "");
            string spaltenID = String.Empty;
            foreach (PropertyInfo pi in properties)
            {
                // Innere TOs werden ignoriert.
                if (pi.IsDefined(typeof(NaInnerToInformation), true)) continue;

                if (!pInstanz.HasValue)
                {
                    // Spalten ID erstellen.
                    spaltenID = String.Format("{0}->{1}", tmpTONameID, pi.Name);
                }
                else
                { 
                    spaltenID = String.Format("{0}->{1}", pInstanz.Value.ToString(), pi.Name);
                }
                
                if (pDataTable.Columns.Contains(spaltenID))
                {
                    // Only the first type that differs from the column's current type is recorded,
                    // so later TOs cannot override it.
                    if (!pNewDatatypes.ContainsKey(spaltenID) && pDataTable.Columns[spaltenID].DataType != pi.PropertyType)
                    {
                        pNewDatatypes.Add(spaltenID, pi.PropertyType);
                    }

                    if (pi.PropertyType != typeof(string))
                    {
                        pDatenReihe[spaltenID] = pi.GetValue(pTo, null);
                    }
                    else
                    {
                        String tmpString = (string)pi.GetValue(pTo, null);
                        // Strings longer than 5000 characters are cut to 5000 and given "...",
                        // which stores 5003 characters. Shorter strings and null are stored
                        // unchanged.
                        if (tmpString != null && tmpString.Length > 5000)
                        {
                            tmpString = tmpString.Substring(0,5000);
                            tmpString = String.Format("{0}...", tmpString);
                            pDatenReihe[spaltenID] = tmpString;
                        }
                        else
                        {
                            pDatenReihe[spaltenID] = pi.GetValue(pTo, null);
                        }
                    }
                }
            }
        }


        /// <summary>Changes the data type of a column.</summary>
        /// <param name="table">The table with the column.</param>
        /// <param name="columnname">The name of the column to be changed.</param>
        /// <param name="newtype">The new type of the column.</param>
        /// <returns>True if the column type was changed, false if not.</returns>
        public static bool ChangeColumnDataType(DataTable table, string columnname, Type newtype)
        {
            // Retypes a column by adding a temporary column named "temperary" of the new type and
            // converting every value into it with Convert.ChangeType. It then removes the old
            // column, renames the new one and restores its caption and position. Values that fail
            // to convert, such as "abc" or an empty cell into Int64, are left empty without error,
            // whereas "12" becomes 12. If a column named "temperary" already exists, Add throws
            // and the method returns false.
            if (!table.Columns.Contains(columnname) || newtype.IsEnum)
                return false; // follow all necessary preconditions, including that
            // type conversion for Enums is troublesome and thus not done; Enums will remain strings, although could also be integers
            DataColumn column = table.Columns[columnname];
            if (column.DataType == newtype)
                return true; // if the current column's (data)type is already the newtype, no further
            // Try to Change the type of the column

            try
            {
                DataColumn newcolumn = new DataColumn("temperary", newtype);
                table.Columns.Add(newcolumn);
                foreach (DataRow row in table.Rows)
                {
                    try
                    {
                        row["temperary"] = Convert.ChangeType(row[columnname], newtype);
                    }
                    catch
                    { }
                }
                // The ordinal is read before removal, because removing the column shifts the
                // columns after it.
                int ordinal = column.Ordinal;
                table.Columns.Remove(columnname);
                newcolumn.ColumnName = column.ColumnName;
                newcolumn.Caption = column.Caption;
                newcolumn.SetOrdinal(ordinal);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Liefert die im DataGridView vorhandenen Datensätze, wenn ein Datenset an das Steuerelement gegeben wird.
        /// </summary>
        /// <returns></returns>
        public List<NcDatensatz> GetDatensaetzeFromDataSource()
        {
            // Returns the records whose check box is true, or every record when the check feature
            // or column is absent. Rows are read in DataTable insertion order, not in the grid's
            // sorted order. Returns null when the source is not a DataTable, which is also the
            // case after an empty DatensaetzeHinzufuegen.
            if (!(DataSource is DataTable)) return null;
            DataTable tmpDataTabelle = DataSource as DataTable;
            List<NcDatensatz> tmpOutputDatensaetze = new List<NcDatensatz>();
            foreach (DataRow tmpDszenRow in tmpDataTabelle.Rows)
            {
                if (!DatensatzAuswahl || !tmpDataTabelle.Columns.Contains("DatensatzAuswahl") || Convert.ToBoolean(tmpDszenRow["DatensatzAuswahl"]))
                {
                    // The ID is read through its text form, because the ID column is untyped and
                    // holds strings.
                    long tmpID = Convert.ToInt64(tmpDszenRow["ID"].ToString());
                    NcDatensatz tmpDatensatz = mDatensaetze.Where(d => d.ID == tmpID).FirstOrDefault();
                    if (tmpDatensatz != null)
                    {
                        tmpOutputDatensaetze.Add(tmpDatensatz);
                    }
                }
            }

            return tmpOutputDatensaetze;
        }

        /// <summary>
        /// Each HauptTo is cast through object, so any C compiles, and a mismatched type throws
        /// InvalidCastException at run time.
        /// </summary>
        public List<C> GetHauptTOsFromDataSource<C>()
        {
            // Liste der Anzuzeigenden IDs holen.
            List<NcDatensatz> tmpDatensaetze = GetDatensaetzeFromDataSource();
            List<C> tmpFinaleliste = new List<C>();

            foreach (NcDatensatz tmpDatensatz in tmpDatensaetze)
            {
                tmpFinaleliste.Add((C)(object)tmpDatensatz.HauptTo);
            }

            return tmpFinaleliste;
        }

        public NcDatensatz GetSelektiertenDatensatz()
        {
            if (!(DataSource is DataTable)) return null;
            // Returns null unless exactly one row is highlighted.
            if (SelectedRows.Count != 1) return null;

            DataTable tmpDataTabelle = DataSource as DataTable;
            long tmpToID = NcCastHelper.ConvertTo<long>(SelectedRows[0].Cells["ID"].Value, -1);
            if (tmpToID == -1) return null;
            
            return mDatensaetze.Where(d => d.ID == tmpToID).FirstOrDefault();
        }

        /// <summary>
        /// Highlights every row whose ID text equals pTo.ID. Any earlier selection is cleared
        /// first, so only matching rows end up selected.
        /// </summary>
        public void SetSelektiertesTO(NiTo pTo)
        {
            if (!(DataSource is DataTable)) return;
            if (!(DataSource as DataTable).Columns.Contains("ID")) return;

            ClearSelection();

            foreach (DataGridViewRow tmpRow in Rows)
            {
                if (tmpRow.Cells["ID"].Value.ToString() == pTo.ID.ToString())
                {
                    tmpRow.Selected = true;
                }
            }
        }

        #endregion 

        #region Kontextmenü

        /// <summary>
        /// Checks every row, but SelektierenWennErlaubt leaves rows with errors unchecked.
        /// </summary>
        public void AlleReihenSelektieren()
        {
            if (DatensatzAuswahl)
            {
                foreach (DataGridViewRow tmpReihe in Rows)
                {
                    SelektierenWennErlaubt(tmpReihe, true);
                }
            }
        }

        public void AlleReihenDeSelektieren()
        {
            if (DatensatzAuswahl)
            {
                foreach (DataGridViewRow tmpReihe in Rows)
                {
                    SelektierenWennErlaubt( tmpReihe, false);
                }
            }
        }

        /// <summary>
        /// Acts only on highlighted rows, which lets the user check a block of rows at once.
        /// </summary>
        public void MarkierteReihenSelektieren()
        {
            if (DatensatzAuswahl)
            {
                foreach (DataGridViewRow tmpReihe in Rows)
                {
                    if (tmpReihe.Selected)
                    {
                        SelektierenWennErlaubt( tmpReihe, true);
                    }
                }
            }
        }

        public void MarkierteReihenDeSelektieren()
        {
            if (DatensatzAuswahl)
            {
                foreach (DataGridViewRow tmpReihe in Rows)
                {
                    if (tmpReihe.Selected)
                    {
                        SelektierenWennErlaubt( tmpReihe, false);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the check cell only for a known record that is not Nichtplausibel2, so warnings
        /// may be checked but errors never. Callers test only the DatensatzAuswahl flag, so the
        /// DatensatzAuswahl column must already exist, which DatensaetzeHinzufuegen ensures.
        /// </summary>
        private void SelektierenWennErlaubt(DataGridViewRow pReihe, bool pSelektiert)
        {
            long tmpToID = NcCastHelper.ConvertTo<long>(pReihe.Cells["ID"].Value, -1);
            if (tmpToID == -1) return;
            NcDatensatz tmpDatensatz = mDatensaetze.Where(d => d.ID == tmpToID).FirstOrDefault();
            if ( tmpDatensatz != null && (tmpDatensatz.Plausibilitaet == null || tmpDatensatz.Plausibilitaet.Plausibel != NePlausibel.Nichtplausibel2))
            {
                pReihe.Cells["DatensatzAuswahl"].Value = pSelektiert;
            }
        }
        #endregion   
    }
}
