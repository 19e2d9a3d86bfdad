/*
 * Shows arrays of NiTo objects in a DataGridView by copying their properties into a DataTable
 * built through reflection and binding that table as DataSource. SetTOsAsDataSource builds the
 * columns with TabellenSpaltenErzeugen from the first object's type and fills one row per object
 * with DatenreiheBefuellen. It keeps each object in a dictionary keyed by its ID and can add a
 * numbering column and a boolean checkbox column. Assigning the table raises DataSourceChanged,
 * whose handler hides columns captioned "Invisible", copies captions into the headers and leaves
 * only checkbox columns editable. The right-click menu and the four row methods set the checkbox
 * cells. GetTOsFromDataSource and GetSelektiertesTO map row IDs back through the dictionary, so
 * they rely on the last SetTOsAsDataSource call that got past its empty-array check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TKs;
using GalmeVio.Common.TOs;
using GalmeVio.Framework.General.Attribute;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Framework.GUI.Steuerelemente
{
	/// <summary>
	/// Grid that implements NiHelpControl through the help ID properties below. Its fields hold the
	/// option flags, the header context menu and the ID-to-object lookup that links bound rows back
	/// to the objects they were built from.
	/// </summary>
	public class NcDataGridView : System.Windows.Forms.DataGridView, NiHelpControl
	{
		/// <summary>
		/// Legt fest ob eine zusätzliche Spalte mit CheckBoxen eingefügt werden soll,
		/// mit der ausgewält werden kann ,welche Datensätze übertragen werden sollen
		/// </summary>
		private bool mDatensatzAuswahl = false;
		/// <summary>
		/// Read when SetTOsAsDataSource builds the table and by the menu actions and
		/// GetTOsFromDataSource. The setter only stores the flag, so changing it after a DataSource
		/// is set neither adds nor removes the "DatensatzAuswahl" column.
		/// </summary>
		[System.ComponentModel.Category("GalmeVio"),
		 System.ComponentModel.Browsable(true),
		 System.ComponentModel.Description("Legt fest ob eine zusätzliche Spalte mit CheckBoxen eingefügt werden soll, mit der ausgewält werden kann ,welche Datensätze übertragen werden sollen.")]
		public bool DatensatzAuswahl
		{
			get { return mDatensatzAuswahl; }
			set { mDatensatzAuswahl = value; }
		}

		/// <summary>
		/// Legt fest welchen Standardwert die DatensatzAuswahl haben soll.
		/// </summary>
		private bool mDatensatzAuswahlStandardwert = true;
		/// <summary>
		/// Becomes the DefaultValue of the checkbox column, so with true every row starts checked
		/// and GetTOsFromDataSource returns all rows until the user unchecks some. It is only read
		/// while SetTOsAsDataSource runs.
		/// </summary>
		[System.ComponentModel.Category("GalmeVio"),
		 System.ComponentModel.Browsable(true),
		 System.ComponentModel.Description("Legt fest welchen Standardwert die Datensatzauswahl haben soll.")]
		public bool DatensatzAuswahlStandardwert
		{
			get { return mDatensatzAuswahlStandardwert; }
			set { mDatensatzAuswahlStandardwert = value; }
		}

		/// <summary>
		/// Legt fest ob eine zusätzliche Spalte mit eingefügt werden soll, in
		/// der eine Fortlaufende Nummerieung angezeigt wird.
		/// </summary>
		bool mNummerierung = false;
		/// <summary>
		/// Read only inside SetTOsAsDataSource; when true the table gets an auto-incrementing
		/// "Nummerierung" column at position 0.
		/// </summary>
		[System.ComponentModel.Category("GalmeVio"),
		 System.ComponentModel.Browsable(true),
		 System.ComponentModel.Description("Legt fest ob eine zusätzliche Spalte mit eingefügt werden soll, in der eine Fortlaufende Nummerieung angezeigt wird.")]
		public bool Nummerierung 
		{
			get
			{
				return mNummerierung;
			}
			set
			{
				mNummerierung = value;
			}
		}
		/// <summary>
		/// ContextMenüeditems Reeferenzen für die Datensatzauswahlspalte
		/// </summary>
		private System.Windows.Forms.ContextMenu mContextMenueDatensatzAuswahlHeader = new System.Windows.Forms.ContextMenu();

		/// <summary>
		/// Die dargestellten TOs, über ihre ID den Datenreihen zugeordnet.
		/// </summary>
		private Dictionary<long, object> mTOs = new Dictionary<long, object>();

		#region Erweiterung um GalmeVio-Hilfe zu ermöglichen

		/// <summary>
		/// Id, unter der die Hilfe gesucht wird.
		/// </summary>
		[Category("GalmeVio")]
		[Browsable(true)]
		[Description("Legt die ID fest unter der die Hilfe gesucht wird.")]
		public string HelpID { get; set; }

		/// <summary>
		/// IDs, unter denen die Embedded-Hilfe gesucht wird.
		/// </summary>
		[Category("GalmeVio")]
		[Browsable(true)]
		[Description("Legt die IDs fest unter denen die Embedded-Hilfe gesucht wird.")]
		public string[] EmbeddedHelpIDs { get; set; }

		/// <summary>
		/// Online-Hilfe ID, unter der die Hilfe gesucht wird.
		/// </summary>
		[Category("GalmeVio")]
		[Browsable(true)]
		[DefaultValue("leer")]
		[Description("Legt die OnlineHelpID fest unter der die Hilfe gesucht wird.")]
		public string OnlineHelpID { get; set; }

		/// <summary>
		/// Eigenschaft die die letzte Logikh (OnlineHelpIDBreadCrump) aufgebaut hat, um die Hilfe zu suchen.
		/// </summary>
		[Category("GalmeVio")]
		[Browsable(true)]
		[Description("Legt die neue OnlineHelp ID fest unter der die Hilfe gesucht wird.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string OnlineHelpIDXYZ { get; set; }

		#endregion
	
		/// <summary>
		/// DataGridView die ein DataSource setzen kann,
		/// um Anhand der GalmeVio-Konzepte Toklassen
		/// in der Gui darstellen zu können.
		/// Hier werden die Toklassen auf ein datatable
		/// geworfen ,um das Binding zu ermöglichen
		/// </summary>
		public NcDataGridView()
        {
			// Einige Base-Settings für die AnzeigeControl setzen
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			AllowUserToResizeColumns = true;
			// Users may drag columns into a new order; this changes only the display order, not
			// the DataTable columns the getters read.
			AllowUserToOrderColumns = true;
			ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			EnableHeadersVisualStyles = false;
			// Multi-selection lets the "marked rows" menu items act on several highlighted rows at
			// once.
			MultiSelect = true;
			ReadOnly = false;
			RowHeadersVisible = false;
			// Whole-row selection fills SelectedRows, which GetSelektiertesTO and the marked-row
			// methods depend on.
			SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

			/// Events registrieren um ihr Verhalten auszuprogrammieren.
			this.DataSourceChanged += new System.EventHandler(this.DataGridViewDataSourceChangedEventHandler);
			// Hooked to MouseClick on the whole control, so a right-click anywhere in the grid can
			// open the checkbox menu, not only a click on a header.
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGridViewColumnHeaderMouseClickEventHandler);
			// Needed so a click on a checkbox is committed at once instead of when the cell loses
			// focus; without it a value read right after the click would still be the old one.
			this.CurrentCellDirtyStateChanged += new System.EventHandler(this.NcDataGridView_CurrentCellDirtyStateChanged);

			// Einige Projektabhängige ControlSettings setzen
			DefaultCellStyle.SelectionBackColor = Color.FromArgb(181, 207, 112);
			DefaultCellStyle.SelectionForeColor = Color.Black;

			/// Kontextmenü initialisieren für die Datensatzauswahlspalte
			KontextMenueInitialisieren();
        }

		/// <summary>
		/// EventHandler der aufgerufen wird, wenn sich die DataSource ändert.
		/// 
		/// Hier wird die DatenSource in das DataGridView eingebunden und
		/// es werden Änderungen hinsichtlich der Darstellung vorgenommen.
		/// Und erweiterungen um Dix4 bedürfnissen gerecht zu werden.
		/// </summary>
		public void DataGridViewDataSourceChangedEventHandler(object sender, EventArgs e)
		{
			// Any DataSource other than a DataTable, including the null set at the start of
			// SetTOsAsDataSource, is left unformatted.
			if (!(this.DataSource is System.Data.DataTable))
				return;

			System.Data.DataTable vDataTable = this.DataSource as System.Data.DataTable;

			/// Zusätzliche Formatierungen des Aussehens vornehmen
			foreach (System.Windows.Forms.DataGridViewColumn vDataGridViewCol in this.Columns)
			{
				/// Für uns unnötige Spalten verstecken
				if (vDataTable.Columns.Contains(vDataGridViewCol.Name))
				{
					// "Invisible" is the caption marker TabellenSpaltenErzeugen sets for ID
					// columns and fields with FeldAnzeigen false. The header text below is still
					// set to that caption, but the column stays hidden.
					if (vDataTable.Columns[vDataGridViewCol.Name].Caption == "Invisible")
					{
						vDataGridViewCol.Visible = false;
					}

					/// Überschrift setzen, die der Designer in das Caption des Datentables geschrieben hat.
					vDataGridViewCol.HeaderText = vDataTable.Columns[vDataGridViewCol.Name].Caption;
				}

				// The grid creates a checkbox column for every bool DataColumn. That covers the
				// "DatensatzAuswahl" column and any bool property of the objects, and all of them
				// become editable here.
				if (vDataGridViewCol is System.Windows.Forms.DataGridViewCheckBoxColumn)
				{
					// Fixed width of 45 pixels, while AutoSizeMode ColumnHeader below still lets
					// the header text widen the column.
					vDataGridViewCol.Width = 45;
					vDataGridViewCol.ReadOnly = false;
					vDataGridViewCol.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
					vDataGridViewCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
					vDataGridViewCol.HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
					((System.Windows.Forms.DataGridViewCheckBoxColumn)vDataGridViewCol).TrueValue = true;
					((System.Windows.Forms.DataGridViewCheckBoxColumn)vDataGridViewCol).FalseValue = false;
				}
				else
				{
					// Every column that is not a checkbox is read-only, so the checkbox cells are
					// the only values users can edit.
					vDataGridViewCol.ReadOnly = true;
				}

				/// Spezielle Spaltenformatierungen
				if (vDataGridViewCol.Name == "Nummerierung")
				{
					// AllCells sizes the numbering column to its widest number, because its
					// caption is empty and would otherwise give no width.
					vDataGridViewCol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
					vDataGridViewCol.ReadOnly = true;
					
				}
			}
		}

		/// <summary>
		/// EventHandler, der auf der Datensatzauswahlspalte die Rechtsklickkontextmenüone
		/// anzeigt. Mit den Menüpunkten kann der Anwender nun Zeilen in der
		/// Datensatzauswahlspalte anzeigen oder deselektieren.
		/// </summary>
		private void DataGridViewColumnHeaderMouseClickEventHandler(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			/// Wenn die Datensatzauswahlspalte vorhanden ist dann fürmt sich die Spalte aus
			if ((e.Button == System.Windows.Forms.MouseButtons.Right) &&
				(this.Columns.Contains("DatensatzAuswahl")) && (this.DatensatzAuswahl))
			{
				/// Kontextmenü anzeigen
				mContextMenueDatensatzAuswahlHeader.Show(this, e.Location);
			}
		}

		/// <summary>
		/// EventHandler, der nach anklicken eines ContextMenüeditems aufgerufen wird
		/// um die entsprechenden Operationen in der Datensatzauswahlspalte auszufüren.
		/// </summary>
		private void ContextMenueItemClickEventHandler(object sender, System.EventArgs e)
		{
			/// Wenn Datenspalte nicht vorhanden war gibts nichts zu tun
			if (!this.Columns.Contains("DatensatzAuswahl"))
				return;

			/// Fallunterscheidung auf anklicken der Menüeditems
			/// die verschiedenen Operationen ausführen
			if (sender is System.Windows.Forms.MenuItem)
			{
				System.Windows.Forms.MenuItem vMenuItem = (System.Windows.Forms.MenuItem)sender;

				// The index is the item's position in the menu built by
				// KontextMenueInitialisieren: 0 and 1 are the "all" items, 2 is the separator,
				// which has no Click handler, and 3 and 4 are the "marked" items. Reordering the
				// menu items needs the same change to these cases.
				switch (vMenuItem.Index)
				{
					case 0:
						this.AlleReihenSelektieren();
						break;
					case 1:
						this.AlleReihenDeSelektieren();
						break;
					case 3:
						this.MarkierteReihenSelektieren();
						break;
					case 4:
						this.MarkierteReihenDeSelektieren();
						break;
				}
			}
		}
	
		/// <summary>
		/// EventHandler der bei betätigung von Checkboxen ausgelöst wird, 
		/// um den Status des controls anzupassen
		/// </summary>
		private void NcDataGridView_CurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			// Checks the value type, not the column name, so any bool cell is committed at once,
			// not just the selection column.
			if ((this.CurrentCell != null) && (this.CurrentCell.ValueType == typeof(System.Boolean)))
			{
				this.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
			}
		}

		/// <summary>
		/// Registriert nach dem Erzeugen des Controls (außerhalb des Designers)
		/// den EventHandler für die Hilfe.
		/// </summary>
		protected override void OnCreateControl()
		{
			// The base call runs first; the help handler is attached only in the running
			// application. In the designer the global help environment is not used.
			base.OnCreateControl();

            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // Attached here rather than in the constructor because the constructor also runs
            // inside the designer, where DesignMode is not yet known.
            this.HelpRequested += GalmeVio.Framework.General.NcEnvironment.Hilfe.HilfeEventHandler;
		}


		/// <summary>
		/// Initialisieren des Kontextmenüs dass in der Datensatzauswahlgridspalte
		/// der Überschrift per Rechtsklick angezeigt wird.
		/// </summary>
		private void KontextMenueInitialisieren()
		{
			// The menu items are added in a fixed order, because ContextMenueItemClickEventHandler
			// tells them apart only by their Index.
			System.Windows.Forms.MenuItem vMenuItemAlleAnzeigen =  new System.Windows.Forms.MenuItem(Texte.ID_156);
			vMenuItemAlleAnzeigen.Click += ContextMenueItemClickEventHandler;
			mContextMenueDatensatzAuswahlHeader.MenuItems.Add(vMenuItemAlleAnzeigen);

			System.Windows.Forms.MenuItem vMenuItemAlleAusblenden =  new System.Windows.Forms.MenuItem(Texte.ID_157);
			vMenuItemAlleAusblenden.Click += ContextMenueItemClickEventHandler;
			mContextMenueDatensatzAuswahlHeader.MenuItems.Add(vMenuItemAlleAusblenden);

			// A MenuItem whose text is "-" is drawn by Windows Forms as a separator. It takes
			// index 2, which is why the handler has no case 2.
			System.Windows.Forms.MenuItem vMenuItemSeperator= new System.Windows.Forms.MenuItem("-");
			mContextMenueDatensatzAuswahlHeader.MenuItems.Add(vMenuItemSeperator);

			System.Windows.Forms.MenuItem vMenuItemMarkierteAnzeigen = new System.Windows.Forms.MenuItem(Texte.ID_158);
			vMenuItemMarkierteAnzeigen.Click += ContextMenueItemClickEventHandler;
			mContextMenueDatensatzAuswahlHeader.MenuItems.Add(vMenuItemMarkierteAnzeigen);

			System.Windows.Forms.MenuItem vMenuItemMarkierteAusblenden = new System.Windows.Forms.MenuItem(Texte.ID_159);
			vMenuItemMarkierteAusblenden.Click += ContextMenueItemClickEventHandler;
			mContextMenueDatensatzAuswahlHeader.MenuItems.Add(vMenuItemMarkierteAusblenden);
		}


		/// <summary>
		/// Hier wird ein uebergebenes TOs-Array nach DataTable gewandelt und als DataSource zugewiesen.
		/// </summary>
		/// <param name="pTOs">TOs-Array</param>
		public void SetTOsAsDataSource(object[] pTOs)
		{
			// An empty array returns before anything is reset, so the previous table and the
			// previous dictionary stay in place. A null array throws at this check.
			if (pTOs.Length <= 0)
				return;

			/// DataSourceReset
			this.DataSource = null;
			// The dictionary is rebuilt from scratch on each call, so objects from an earlier call
			// can no longer be looked up.
			mTOs.Clear();

			System.Data.DataTable vDataTable = new System.Data.DataTable();
			System.Data.DataRow vDataTableRow = null;

			/// Tabellenspalten anlegen (rekursiv für NeTos).
            List<System.Data.DataColumn> vDataColumns = this.TabellenSpaltenErzeugen(pTOs, "");
            // Columns are derived from the type of pTOs[0]. All elements must share that type,
            // because DatenreiheBefuellen reflects each object's own type and only fills columns
            // whose names match.
            vDataTable.Columns.AddRange(vDataColumns.ToArray());

			if (this.Nummerierung)
			{
				// AutoIncrement numbers the rows as they are added. With seed and step 1, three
				// objects get 1, 2 and 3 in array order.
				System.Data.DataColumn vDataColumn = new System.Data.DataColumn("Nummerierung", System.Type.GetType("System.Int64"));
				vDataColumn.AutoIncrement = true;
				vDataColumn.AutoIncrementSeed = 1;
				vDataColumn.AutoIncrementStep = 1;
				vDataColumn.Caption = "";
				vDataTable.Columns.Add(vDataColumn);
				// Moved to position 0 after the property columns were added, so numbering is
				// always the first column.
				vDataColumn.SetOrdinal(0);
			}

			/// Tabelle initialisieren
			foreach (NiTo vNeTo in pTOs)
			{
				/// Für jedes TO eine neue Row anlegen
				vDataTableRow = vDataTable.NewRow();

				/// Row einmal initialisieren (rekursiv fuer NeTO)
				this.DatenreiheBefuellen(ref vDataTableRow, ref vDataTable, vNeTo, "");
				// Each element is cast to NiTo by the foreach; an element of another type throws
				// InvalidCastException.
				vDataTable.Rows.Add(vDataTableRow);

				///TO dem dictionarie hinzufügen um dem DatasetReihen angehängt werden können.
				mTOs.Add(((NiTo)vNeTo).ID, vNeTo);
			}

			// Datensatzauswahlspalte erzeugen.
            DataColumn vDatensatzAuswahlColumn = null;
            if (this.DatensatzAuswahl)
			{
                // Added after the rows are filled. The new column's DefaultValue is then given to
                // the rows that already exist, so all rows start with
                // DatensatzAuswahlStandardwert.
                vDatensatzAuswahlColumn = new DataColumn("DatensatzAuswahl", typeof(bool));
				vDatensatzAuswahlColumn.DefaultValue = this.DatensatzAuswahlStandardwert;
                vDatensatzAuswahlColumn.Caption = "[x]";
                vDataTable.Columns.Add(vDatensatzAuswahlColumn);

				/// Nummerierung einsortieren, Datenwahl aber hintendran hängen
				if (Nummerierung)
				{
					// With numbering at position 0 the checkbox column goes to position 1; without
					// numbering it becomes the first column.
					vDatensatzAuswahlColumn.SetOrdinal(1);
				}
				else
				{
					vDatensatzAuswahlColumn.SetOrdinal(0);
				}
            }

			// Datatable der GUI DarstellungMasterDetail als Datamember setzen.
			DataSource = vDataTable;
		}

		/// <summary>
		/// Hier wird für jede Spalte ein DataTableColumn erzeugt, damit Binding an das Grid ermöglicht wird
		/// </summary>
		private List<DataColumn> TabellenSpaltenErzeugen(object[] pToKlassen, string pSpaltenNamenPrefix)
		{
			/// Alle PropertyInfo's des TOs holen (Klassen-Attribute)
			System.Reflection.PropertyInfo[] vPropertyInfo = pToKlassen[0].GetType().GetProperties();

			/// MaximalesTK bestimmen.
			NiTk vMaximalenTkDonor = ((NiTk)pToKlassen[0].GetType().GetProperty("Tk").GetValue(pToKlassen[0], null));
			// MaximalesTKBestimmen gets the whole array; the object it returns decides which
			// properties become columns for all rows.
			NiTk vMaximalenTkZumDarstellen = vMaximalenTkDonor.MaximalesTKBestimmen(pToKlassen);

			// For each property name, a property of the same name on this type holds a
			// NeToMemberStatus flag value for that field.
			System.Type vToTypMaximalesTk = vMaximalenTkZumDarstellen.GetType();

			List<System.Data.DataColumn> vListDataClumns = new List<DataColumn>();
			System.Data.DataColumn vDataColumn = null;

			/// Alle PropertyInfos anschauen
			foreach (System.Reflection.PropertyInfo vPropertyInfoItem in vPropertyInfo)
			{
				/// TKs sind unwichtig für das Binding.
				/// Sie in allgemeinen in NeTO.Tk
				if (vPropertyInfoItem.Name == "Tk")
				{
					// The "Tk" property never becomes a column; DatenreiheBefuellen skips it as
					// well because no such column exists.
					continue;
				}

				/// Nun nur noch die Properties filtern mit denen man arbeiten kann
				/// Hierzu gehört zum Beispiel die TO-KlassenElement.Stambezeichnung

				/// Attribute "Member" testen.
				/// Hierdurch /können auch Properties rausgefiltert werden die von einem speziellem TK nicht enthalten sind
				if (vPropertyInfoItem.Name != "ID")
				{
					// "ID" skips this member filter and always gets a column, because the getters
					// need it to find objects again.
					System.Nullable<NeToMemberStatus> vMemberStatus = null;

					/// Attribut Member ermitteln
					if (vToTypMaximalesTk.GetProperty(vPropertyInfoItem.Name) != null)
					{
						vMemberStatus = (NeToMemberStatus)vToTypMaximalesTk.GetProperty(vPropertyInfoItem.Name).GetValue(vMaximalenTkZumDarstellen, null);
						
					}

					// Nur Spalten übernehmen, die im maximalen TK als Member gesetzt sind
					
					if (vMemberStatus == null || !NcEnumHelper.IsSet(vMemberStatus.Value, NeToMemberStatus.Member))
					{
						// A property with no counterpart on the Tk type or without the Member flag
						// is dropped. DatenreiheBefuellen then finds no column for it and skips
						// its value.
						continue;
					}
				}

                /// Auf innerTO testen, wenn Spalte Subklassen enthält
                /// Dieses Subtos gehören visuel mit in die gleiche Datenreihe
                if (vPropertyInfoItem.IsDefined(typeof(NaInnerToInformation), true))
                {
                    /// Feldinformation holen, um den DefaultSichtbar-Wert zu extrahieren.
                    object[] vInnerToAttributeResult = vPropertyInfoItem.GetCustomAttributes(typeof(NaInnerToInformation), true);
                    // AngezeigterName becomes the prefix of every column built from this nested
                    // object; no column is made for the nested property itself.
                    string vAngezeigterName = ((NaInnerToInformation)vInnerToAttributeResult[0]).AngezeigterName;

                    //wenn innerTO existiert aufbereiten und der Liste anhängen
                    List<object> listTos = new List<object>();
                    // Non-null nested values are gathered from all objects, so the first non-null
                    // one defines the nested columns. When all are null, no columns are made for
                    // that property.
                    foreach (object item in pToKlassen)
                    {
                        object t = item.GetType().GetProperty(vPropertyInfoItem.Name).GetValue(item, null);
                        if (t != null)
                        {
                            listTos.Add(t);
                        }
                    }

                    // Erstellen der Columns für InnerTOs - Rekursiv
                    if (listTos.Count > 0)
                    {
                        // The recursion gets only AngezeigterName as prefix, not the outer prefix
                        // joined with it. A nested object two levels down is named after its own
                        // attribute alone.
                        List<System.Data.DataColumn> vListDataColTemp = this.TabellenSpaltenErzeugen(listTos.ToArray(), vAngezeigterName);
                        if (vListDataColTemp != null && vListDataColTemp.Count > 0)
                        {
                            vListDataClumns.AddRange(vListDataColTemp);
                        }
                    }

                }
                else // Standard-Spalte
                {

                    string vSpaltenName = string.Empty;
                    
                    /// wenn das Propertie Feldinformation hat den Wert holen, um den Name der Spalte
                    /// in der Oberfläche zu ändern.
                    if (!string.IsNullOrEmpty(pSpaltenNamenPrefix))
                    {
                        // The "->" form must match the name DatenreiheBefuellen builds, or the
                        // values are not written. Prefix "Kunde" and property "Name" give the
                        // column "Kunde->Name".
                        vSpaltenName = string.Format("{0}->{1}", pSpaltenNamenPrefix, vPropertyInfoItem.Name);
                    }
                    else
                    {
                        vSpaltenName = vPropertyInfoItem.Name;
                    }

                    // The column type is the property type, so each value from DatenreiheBefuellen
                    // can be stored without conversion.
                    vDataColumn = new DataColumn(vSpaltenName, vPropertyInfoItem.PropertyType);
                    
                    string vInnerToName = string.Empty;

                    if (!string.IsNullOrEmpty(pSpaltenNamenPrefix))
                    {
                        // The prefix and a line break start the caption, so a nested field's
                        // header has two lines, for example "Kunde" above "Name".
                        vInnerToName = string.Format("{0}\n", pSpaltenNamenPrefix);
                    }

                    /// wenn das Propertie Feldinformation hat den Wert holen, um den Name der Spalte
                    /// in der Oberfläche zu ändern.
                    if (vPropertyInfoItem.IsDefined(typeof(NaFeldInformation), true))
                    {
                        /// Feldinformation holen, um den DefaultSichtbar-Wert zu extrahieren.
                        NaFeldInformation vFeldInformation = (NaFeldInformation)System.Attribute.GetCustomAttribute(vPropertyInfoItem, typeof(NaFeldInformation));

                        if (!vFeldInformation.FeldAnzeigen)
                        {
                            // The column is still created but hidden by the DataSourceChanged
                            // handler. DatenreiheBefuellen skips such fields, so their cells stay
                            // empty.
                            vDataColumn.Caption = "Invisible";
                        }
                        else
                        {
                            vDataColumn.Caption = string.Format("{0}{1}", vInnerToName, vFeldInformation.AngezeigterName);
                        }

                    }
                    else  //wenn nicht dann hole Namen aus properties
                    {
                        if (vPropertyInfoItem.Name == "ID")
                        {
                            // An ID without field information is hidden, including a nested one
                            // named "prefix->ID". The top-level "ID" column stays in the table for
                            // the getters.
                            vDataColumn.Caption = "Invisible";
                        }
                        else
                        {
                            vDataColumn.Caption = string.Format("{0}{1}", vInnerToName, vPropertyInfoItem.Name);
                        }
                    }

                    vListDataClumns.Add(vDataColumn);
                }
			}

            return vListDataClumns;
		}

		/// <summary>
		/// Hier wird zu jedem Property eine Datenzeile befüllt, um ein Binding am Datagridview für Anzeigezwecke zu ermöglichen
		/// </summary>
		/// <param name="pDatenReihe">ausgefüllte Datenzeile als Bezugsparameter</param>
		/// <param name="pDataTable">Tabelle zu der die Zeile gehört, in diesem Fall die Kommandotabelle</param>
		/// <param name="pTo">NeTo KlassenCast von DatenZeile in eine Tabellenspalte</param>
		/// <param name="pSpaltenPrefix">für den InnerTo String zwischen Elternspalte und Kindspalte </param>
		private void DatenreiheBefuellen(ref System.Data.DataRow pDatenReihe, ref System.Data.DataTable pDataTable, object pTo, string pSpaltenPrefix)
		{
			/// Alle PropertyInfo's ermitteln von pro Object.Typ
			System.Reflection.PropertyInfo[] vPropertyInfo = pTo.GetType().GetProperties();

            string vSpaltenName = string.Empty;

			/// Alle Attribute durchlaufen
			foreach (System.Reflection.PropertyInfo vPropertyInfoItem in vPropertyInfo)
			{
                /// InnerTO? , muss rekursiv gemacht werden
                if (vPropertyInfoItem.IsDefined(typeof(NaInnerToInformation), true))
                {
                    /// Feldinformation holen, um den DefaultSichtbar-Wert zu extrahieren.
                    object[] vInnerToAttributeResult = vPropertyInfoItem.GetCustomAttributes(typeof(NaInnerToInformation), true);
                    string vAngezeigterName = ((NaInnerToInformation)vInnerToAttributeResult[0]).AngezeigterName;

                    object vTest = vPropertyInfoItem.GetValue(pTo, null);

                    // Fills the nested object's values into the same row under its prefix. The
                    // loop then goes on with the nested property itself, which finds no column of
                    // its own and is skipped.
                    if(vTest != null)
                        this.DatenreiheBefuellen(ref pDatenReihe, ref pDataTable, vPropertyInfoItem.GetValue(pTo, null), vAngezeigterName);
                }

                /// In NaFeldInformation über Sichtbarkeit für diese Kommandóanwendung? Datenwert nur setzen wenn Sichtbarkeit gegeben ist,
                /// dann ist der Wert auch in der Spalte vorhanden
                if (vPropertyInfoItem.IsDefined(typeof(NaFeldInformation), true))
                {
                    object[] vFeldinformationAttributeResult = vPropertyInfoItem.GetCustomAttributes(typeof(NaFeldInformation), true);

                    // Fields marked not to be shown are not copied; their hidden column exists but
                    // holds no value.
                    if (!((NaFeldInformation)vFeldinformationAttributeResult[0]).FeldAnzeigen)
                        continue;
                }

				///Spaltennamen mit Prefix belegen wenn dieser existiert.
                
                if (!string.IsNullOrEmpty(pSpaltenPrefix))
                {
                    // Builds the same "prefix->name" key as TabellenSpaltenErzeugen so the value
                    // lands in the column made for it.
                    vSpaltenName = string.Format("{0}->{1}", pSpaltenPrefix, vPropertyInfoItem.Name);
                }
                else
                {
                    vSpaltenName = vPropertyInfoItem.Name;
                }

				/// wenn der Datensatz die Spalte nicht hat ignorieren (z.b. TKs)
				if (pDataTable.Columns.Contains(vSpaltenName))
				{
					/// Object vom NeTO.Member  auf betreffende Tabellenspalte casten.
					pDatenReihe[vSpaltenName] = vPropertyInfoItem.GetValue(pTo, null);
				}
			}
		}

        /// <summary>
        /// Hier werden die Zeilen die sichtbar gechecked sind in TO's gewandelt und als Liste zurueckgegeben.
        /// wenn eine Check vorhanden ist, dann nur Tos zurückgeben die einen Check haben
        /// </summary>
        /// <typeparam name="C">TO <see cref="T:GalmeVio.Common.TOs.NiTo">GalmeVio.Common.TOs.NiTo</see></typeparam>
        /// <returns>TO-Liste</returns>
        public List<C> GetTOsFromDataSource<C>()
        {
            /// Nur wenn DataSource Datatable gibt es was zu tun.
            if (!(this.DataSource is DataTable))
                return null;

            DataTable vDataTable = this.DataSource as DataTable;
            List<C> vTOListe = new List<C>();

            // Walks DataTable.Rows in insertion order, so the list follows the array given to
            // SetTOsAsDataSource, not any sorting the user applied in the grid.
            foreach (DataRow vDataRow in vDataTable.Rows)
            {
                ///nur Zeilen übernehmen, die gecheckt sind.
                if (!this.DatensatzAuswahl || 
                        (!vDataTable.Columns.Contains("DatensatzAuswahl")) || /// wenn es keine Datensatzauswahl gibt, alle nehmen.
                        Convert.ToBoolean(vDataRow["DatensatzAuswahl"]))
                {
                    /// Umwandlungen
                    long vID = Convert.ToInt64(vDataRow["ID"].ToString());
                    // The ID goes through its string form into Int64 and is looked up in the
                    // dictionary. The cast to C throws InvalidCastException when the stored object
                    // is not a C.
                    C vTO  = (C)mTOs[vID] ;

                    /// NeTO der Liste hinzufügen
                    vTOListe.Add(vTO);
                }
            }

            // An empty list means no row qualified, while null means the DataSource is not a
            // DataTable.
            return vTOListe; 
        }

		/// <summary>
		/// Hier werden die bei SelectionMode =true Zeilen die selektiert sind in TO's gewandelt und als das TO zurueckgegeben.
		/// </summary>
		/// <typeparam name="To">TO <see cref="T:GalmeVio.Common.TOs.NiTo">GalmeVio.Common.TOs.NiTo</see></typeparam>
		/// <returns>gibt ein einzelnes to zurück</returns>
		public To GetSelektiertesTO<To>()
		{
			/// Nur wenn DataSource Datatable gibt es was zu tun.
			if (!(this.DataSource is DataTable) || SelectedRows.Count != 1)
				return default(To);

			DataTable vDataTable = this.DataSource as DataTable;
			List<To> vTOListe = new List<To>();

			/// Umwandlungen
			/// hier fehler abfangen, muss kein int sein.
			long vID = NcCastHelper.ConvertTo<long>(SelectedRows[0].Cells["ID"].Value, -1);

			// A conversion result of -1 is taken as "no usable ID" and gives the default value
			// instead of a dictionary lookup.
			if (vID == -1)
				return default(To);

			// The cast to To throws InvalidCastException when the stored object has another type.
			To vTO  = (To)mTOs[vID];

			return vTO;
		}


		/// <summary>
		/// Übergebenes TO aus der Grid SelectedRows raussuchen
		/// </summary>
		/// <param name="pTo">Abstrakter, ToKnoten</param>
		public void SetSelektiertesTO(NiTo pTo)
		{
			if (!(this.DataSource is DataTable))
				return;

			// Without an "ID" column there is nothing to match against, and indexing Cells["ID"]
			// below would fail.
			if (!(this.DataSource as DataTable).Columns.Contains("ID"))
				return;

			DataTable vDataTable = this.DataSource as DataTable;

			ClearSelection();

			foreach (DataGridViewRow vDataGridViewRow in Rows)
			{
				// IDs are compared as strings. Any earlier selection is cleared first, so only
				// matching rows end up selected.
				if (vDataGridViewRow.Cells["ID"].Value.ToString() == pTo.ID.ToString())
					vDataGridViewRow.Selected = true;
			}
		}

		#region MenuoptionenImplementierung

		/// <summary>
		/// Eine Reihe in der Datendansatzkategorie Selektieren
		/// </summary>
		public void AlleReihenSelektieren()
		{
			// Only the option flag is checked here; a missing "DatensatzAuswahl" column would
			// throw when the cell is indexed. The menu handler checks the column first.
			if  (DatensatzAuswahl)
			{
				foreach (DataGridViewRow pDataGridViewRow in Rows)
				{
					// Writing the cell updates the bound DataRow, which is what
					// GetTOsFromDataSource reads.
					pDataGridViewRow.Cells["DatensatzAuswahl"].Value = true;
				}
			}
		}

		/// <summary>
		/// Eine Reihe in der Datendansatzkategorie de-selektieren
		/// </summary>
		public void AlleReihenDeSelektieren()
		{
			if (DatensatzAuswahl)
			{
				foreach (DataGridViewRow pDataGridViewRow in Rows)
				{
					pDataGridViewRow.Cells["DatensatzAuswahl"].Value = false;
				}
			}
		}

		/// <summary>
		/// Selektierte Reihen markieren.
		/// </summary>
		public void MarkierteReihenSelektieren()
		{
			if (DatensatzAuswahl)
			{
				foreach (DataGridViewRow pDataGridViewRow in Rows)
				{
					// Only highlighted rows change; the checkbox state of all other rows is kept.
					if (pDataGridViewRow.Selected)
						pDataGridViewRow.Cells["DatensatzAuswahl"].Value = true;
				}
			}
		}
		
		/// <summary>
		/// Selektierte Reihen Deselektieren.
		/// </summary>
		public void MarkierteReihenDeSelektieren()
		{
			if (DatensatzAuswahl)
			{
				foreach (DataGridViewRow pDataGridViewRow in Rows)
				{
					// Unchecks only highlighted rows, so the remaining checked rows are still
					// returned by GetTOsFromDataSource.
					if (pDataGridViewRow.Selected)
						pDataGridViewRow.Cells["DatensatzAuswahl"].Value = false;
				}
			}
		}
		#endregion MenuoptionenImplementierung
	}
}
