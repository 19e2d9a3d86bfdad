/*
 * Shows product articles in a grid and shows the selected article's details in tabbed detail
 * views. The view does not fetch or transfer articles itself: its buttons raise
 * ArtikelAbrufenEvent and ArtikelUebertragenEvent, and the fetched articles come back through the
 * model's ArtikelAbgerufenEvent into SetGridSource, which fills the grid on the UI thread and
 * keeps the list for the validation button. Selecting a grid row rebuilds the list of detail
 * elements (the main article first, then its numbered variants) and selects the main article.
 * DetailElementSelektiert builds the detail views only when the kind of element changes, refills
 * them every time, and chooses which tab to bring to the front. The mask built in Initialisierung
 * is loaded into TKSelektor, and SicherheitsabfrageBestaetigen builds the same kind of mask to
 * list what an update transfer will change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Common.TKs;
using GalmeVio.Framework.Filter;
using GalmeVio.Framework.Filter.Artikel;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.Filter.Plausibilitaet;
using GalmeVio.Framework.Filter.TKMaske;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView;
using GalmeVio.Framework.General;
using GalmeVio.Framework.General.Helper;
using GalmeVio.Framework.Uebersetzungen;

namespace GalmeVio.Filter.Artikel
{
  public partial class NcExportBaseFilterArtikelView : NcExportFilterDatenAuswahlView
  {
    /// <summary>
    /// Das zuletzt selektierte DetailElement
    /// </summary>
    private object mSelectedDetailElement;

    /// <summary>
    /// Die zuletzt in der Detailansicht selektiertierte Ansicht
    /// </summary>
    private String mLetzteSelektierteDetailAnsicht = String.Empty;

    /// <summary>
    /// Die Datenliste die zur Plausibllitätsprüfung an die Controller übergeben wird.
    /// </summary>
    private List<NiToArtikel> mArtikelTOs = new List<NiToArtikel>();


    /// <summary>
    /// Erstellt eine Instanz der <see cref="NcExportBaseFilterArtikelView"/>-Klasse.
    /// </summary>
    /// <param name="pModel">Das Model, welches dem Artikelcontrol hinzugeordnet ist.</param>
    public NcExportBaseFilterArtikelView(NcExportBaseFilterArtikelModel pModel)
      : base(pModel)
    {
        //Plausibilität aktivieren
        this.btnPlausibilitaetspruefung.Visible = true;
        // Stretch scales the 24x24 warning icon to the button's size, so the button shows only the
        // image.
        this.btnPlausibilitaetspruefung.BackgroundImageLayout = ImageLayout.Stretch;
        this.btnPlausibilitaetspruefung.BackgroundImage = Framework.Properties.Resources.Log_Warn_24x24;
        // The validation click handler is attached only in this constructor. The parameterless
        // constructor does not attach it, so the button does nothing there.
        this.btnPlausibilitaetspruefung.Click += this.btnPlausibilitaetspruefung_Click;
    }

    /// <summary>
    /// Erstellt eine Instanz der <see cref="NcExportBaseFilterArtikelView"/>-Klasse.
    /// </summary>
    public NcExportBaseFilterArtikelView()
    {
      // This constructor only builds the controls. It passes no model and attaches no model
      // events, grid setup or validation handler.
      this.InitializeComponent();
    }

    /// <summary>
    /// Löst das <c>ArtikelAbrufen</c>-Ereignis aus.
    /// </summary>
    /// <param name="sender">Das die Aktion auslösende Element</param>
    /// <param name="e">Eventparameter</param>
    private void buttonArtikelAbfragen_Click(object sender, EventArgs e)
    {
      // While DataSource is null, buttonArtikelUebertragen_Click returns at once. Clearing it here
      // blocks a transfer of stale rows until new data is shown.
      this.dgvDaten.DataSource = null;

      // Eine leere Liste übergeben, da keinerlei Filter notwendig sind.
      var tmpFilterwerte = new Dictionary<string, string>();

      // No articles are returned here. They arrive later through the model's
      // ArtikelAbgerufenEvent, which EventsRegistrieren routes to SetGridSource.
      this.ArtikelAbrufen(tmpFilterwerte);
    }

    /// <summary>
    /// Löst das <c>ArtikelUebertragen</c>-Ereignis aus.
    /// </summary>
    /// <param name="sender">Das die Aktion auslösende Element</param>
    /// <param name="e">Eventparameter</param>
    private void buttonArtikelUebertragen_Click(object sender, EventArgs e)
    {
      // Guard for the case where nothing is shown yet, or a fetch has just cleared the grid.
      if (this.dgvDaten.DataSource == null)
      {
        return;
      }

      // Takes the main TO of the grid's data source records as NcToArtikel. These are the article
      // TOs that DataGridBefuellen placed into each NcDatensatz.
      var tmpErstenArtikel = this.dgvDaten.GetHauptTOsFromDataSource<NcToArtikel>();
      // Erzeuge eine neue Liste von NiToArtikel. Eine Zuweisung der Liste würde zum Castingfehler führen
      var tmpDataToExport = new List<NiToArtikel>(tmpErstenArtikel.ToArray());

      // An empty list sends nothing. No event is raised and no confirmation box is shown.
      if (tmpDataToExport.Count <= 0)
      {
        return;
      }

      // Short-circuit evaluation: when the export filter runs automated,
      // SicherheitsabfrageBestaetigen is never called, so no dialog appears. Otherwise that method
      // decides, and it returns true without a dialog for models that are not update models.
      var tmpDataTransferbestaetigung = this.Model.ExportFilter.Automatisiert || this.SicherheitsabfrageBestaetigen();

      if (tmpDataTransferbestaetigung)
      {
        // The transfer itself happens in the handlers of ArtikelUebertragenEvent. The view only
        // passes the list it built from the grid.
        this.ArtikelUebertragenEvent(tmpDataToExport);
        // The status display starts only after the event handlers have returned. It is the same
        // helper that fetching and validation use, each with its own pair of text IDs.
        this.StatusAnzeigenStarten(Texte.ID_15, Texte.ID_16);
      }
    }

    /// <summary>
    /// Setzt das DataSource-Property des Datagrids, die eine Liste mit Artikel-TOs enthält
    /// </summary>
    /// <param name="pArtikel">Die TOs mit den Artikeldaten</param>
    internal void SetGridSource(List<NiToArtikel> pArtikel)
    {
        // The list is stored before the grid is filled, so the validation button always works on
        // the latest fetch result. A null or empty result is stored too, and
        // btnPlausibilitaetspruefung_Click then does nothing.
        mArtikelTOs = pArtikel;

        MethodInvoker tmpMethodInvoker = null;

        // InvokeRequired is true when the model raises ArtikelAbgerufenEvent on a thread other
        // than the one that created this control. Windows Forms controls may only be changed on
        // that thread, and Invoke blocks until the UI thread has run the delegate.
        if (this.InvokeRequired)
        {
            if (tmpMethodInvoker == null)
            {
                tmpMethodInvoker = delegate
                                    {
                                        // The delegate captures pArtikel, so the UI thread fills
                                        // the grid with exactly the list this call received.
                                        this.DataGridBefuellen(pArtikel);
                                    };
            }

            // Aktualisierung der Aktivitäteninformation im UI-Thread
            this.Invoke(
                tmpMethodInvoker);
        }
        else
        {
            // The call is already on the UI thread, so the grid is filled directly.
            this.DataGridBefuellen(pArtikel);
        }

        // StatusAnzeige löschen
        NcEnvironment.Design.StatusAnzeige.Schliessen();
    }

    /// <summary>
    /// Wird ausgelöst wenn Datensätze im Daggrid ausgewählt werden.
    /// </summary>
    /// <param name="sender">Das die Aktion auslösende Element</param>
    /// <param name="e">Eventparameter</param>
    private void dgvArtikelSelectionChangedEventHandler(object sender, EventArgs e)
    {
      // A null result means no record is selected. The handler then returns and the detail panel
      // keeps its current content.
      var tmpDatensatz = this.dgvDaten.GetSelektiertenDatensatz();
      if (tmpDatensatz == null)
      {
        return;
      }

      MethodInvoker tmpMethodInvoker = null;

      if (this.InvokeRequired)
      {
        if (tmpMethodInvoker == null)
        {
          tmpMethodInvoker = delegate
          {
            // HauptTo is cast with as, so a row whose main TO is not an NcToArtikel would reach
            // DetailElementeBefuellen as null. That method reads pArtikelTo.SlaveArtikel, so every
            // row is expected to carry an NcToArtikel main TO.
            this.DetailElementeBefuellen(tmpDatensatz.HauptTo as NcToArtikel);
          };
        }

        // Aktualisierung der Aktivitäteninformation im UI-Thread
        this.Invoke(
            tmpMethodInvoker);
      }
      else
      {
        // On the UI thread the detail elements are rebuilt directly from the selected record's
        // main TO.
        this.DetailElementeBefuellen(tmpDatensatz.HauptTo as NcToArtikel);
      }
    }

    /// <summary>
    /// Löst das <c>Plausibilitaetspruefung</c>-Ereignis aus.
    /// </summary>
    /// <param name="sender">Das die Aktion auslösende Element</param>
    /// <param name="e">Eventparameter</param>
    private void btnPlausibilitaetspruefung_Click(object sender, EventArgs e)
    {
        // Validation uses the list stored by SetGridSource, not the rows currently shown. Entries
        // that DataGridBefuellen skipped as null are still in it. The export filter is cast to
        // NcExportBaseFilterArtikelController, so this button needs that controller type.
        if (mArtikelTOs != null && mArtikelTOs.Count > 0)
        {
            (this.Model.ExportFilter as NcExportBaseFilterArtikelController).Plausibilitaetspruefung(mArtikelTOs);
            // Plausibilitaetspruefung is called synchronously, so this status display starts only
            // after it has returned.
            this.StatusAnzeigenStarten(Texte.ID_327, Texte.ID_328);
        }
    }

    #region Initialisierung

    /// <summary>
    /// Setzt die Startwerte zur Initialisierung.
    /// </summary>
    protected override void Initialisierung()
    {
      // Designerelemente aufrufen und initialisieren
      this.InitializeComponent();

      // Fill makes the view take the whole client area of its container.
      this.Dock = DockStyle.Fill;

      // The grid columns must exist before any data arrives. SetGridSource can only be reached
      // after EventsRegistrieren, which runs later in this method.
      this.DatenGridInitialisieren();
      
      // An element with a null TO builds the main article views once at startup, because
      // mSelectedDetailElement is still null. With a null article the error tab stays hidden and
      // the list views get no records, so the tabs exist before any row is selected.
      DetailElementSelektiert(new NcDetailElementToHauptartikel(null));

      // The overview tab is chosen explicitly as the starting tab once the views exist.
      DetailAnsichtSelektieren("Artikeluebersicht");

      // Events are attached only after the grid and the detail views exist. SetGridSource and the
      // selection handler both write into them.
      this.EventsRegistrieren();

      NiTkMaske tmpFilterMaske = this.Model.ExportFilter.TkMaskeErstellen();
      // The export filter supplies the filter mask and the import filter supplies the transfer
      // mask. TKMaskeKonfigurieren combines them for the model's Vorgang. Here the third argument
      // is false, whereas SicherheitsabfrageBestaetigen passes the export filter's Automatisiert
      // flag.
      NiTkMaske tmpTransferMaske = this.Model.ImportFilter.TkMaskeErstellen();

      NcTkMaskenKonfigurator tmkMaskenKonfigurator = new NcTkMaskenKonfigurator(this.Model.Vorgang);
      NiTkMaske tmpImportMaske = tmkMaskenKonfigurator.TKMaskeKonfigurieren(tmpFilterMaske, tmpTransferMaske, false);

      // The configured mask is loaded into TKSelektor. SicherheitsabfrageBestaetigen builds its
      // mask with the same two calls and lists that mask's active elements.
      TKSelektor.TKMaskeLaden(tmpImportMaske);
    }

    /// <summary>
    /// Initialisiert das Datagrid
    /// </summary>
    private void DatenGridInitialisieren()
    {
      // The right is checked under "Service", with the view's ToString() as the second argument.
      // Only the result Erlaubt counts, and only then are the manufacturer and delivery time Name
      // members set to Visible below.
      bool tmpRightPlausibilisieren = NcEnvironment.Rechteverwaltung.PruefeRecht("Service", this.ToString()) == NeRechteStatus.Erlaubt;

      dgvDaten.AllowUserToAddRows = false;
      dgvDaten.AllowUserToDeleteRows = false;
      dgvDaten.AutoSize = false;
      // DatensatzAuswahl enables record selection in the main grid, which feeds the detail panel.
      // The detail lists below set it to false. PlausibilitaetAnzeigen is set only here, for the
      // main grid.
      dgvDaten.DatensatzAuswahl = true;
      dgvDaten.PlausibilitaetAnzeigen = true;

      // Each article member set to Visible here is registered for the main grid through
      // FelderTKHinzufuegen, including all fifty free fields. The initial configuration at the end
      // of the method then picks the defaults from them.
      NcTkArtikel tmpTkArtikel = new NcTkArtikel();

      tmpTkArtikel.ArtikelNr = NeToMemberStatus.Visible;
      tmpTkArtikel.Beschreibung = NeToMemberStatus.Visible;
      tmpTkArtikel.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkArtikel.Breite = NeToMemberStatus.Visible;
      tmpTkArtikel.Bruttopreis = NeToMemberStatus.Visible;
      tmpTkArtikel.BruttoSonderpreis = NeToMemberStatus.Visible;
      tmpTkArtikel.EAN = NeToMemberStatus.Visible;
      tmpTkArtikel.ExterneArtikelID = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld1 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld2 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld3 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld4 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld5 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld6 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld7 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld8 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld9 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld10 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld11 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld12 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld13 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld14 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld15 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld16 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld17 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld18 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld19 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld20 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld21 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld22 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld23 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld24 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld25 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld26 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld27 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld28 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld29 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld30 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld31 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld32 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld33 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld34 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld35 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld36 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld37 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld38 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld39 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld40 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld41 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld42 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld43 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld44 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld45 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld46 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld47 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld48 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld49 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld50 = NeToMemberStatus.Visible;
      tmpTkArtikel.Gewicht = NeToMemberStatus.Visible;
      tmpTkArtikel.Hoehe = NeToMemberStatus.Visible;
      tmpTkArtikel.KurzBeschreibung = NeToMemberStatus.Visible;
      tmpTkArtikel.Menge = NeToMemberStatus.Visible;
      tmpTkArtikel.Nettopreis = NeToMemberStatus.Visible;
      tmpTkArtikel.NettoSonderpreis = NeToMemberStatus.Visible;
      tmpTkArtikel.Status = NeToMemberStatus.Visible;
      tmpTkArtikel.Steuersatz = NeToMemberStatus.Visible;

      // The packaging unit has its own TK. It is registered under the instance type VPE, and
      // DataGridBefuellen puts VerpackungsEinheit into InstanzTOListe under that same key instead
      // of into TOListe.
      NcTkVerpackungsEinheit tmpTkVerpackungsEinheit = new NcTkVerpackungsEinheit();
      tmpTkVerpackungsEinheit.Grundmenge = NeToMemberStatus.Visible;
      tmpTkVerpackungsEinheit.Menge = NeToMemberStatus.Visible;

      NcTkHersteller tmpTkHersteller = new NcTkHersteller();

      tmpTkHersteller.ArtikelNr = NeToMemberStatus.Visible;
      tmpTkHersteller.Beschreibung = NeToMemberStatus.Visible;
      tmpTkHersteller.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkHersteller.EAN = NeToMemberStatus.Visible;

      // Name is the only manufacturer member that depends on the right checked above. The other
      // four are always registered.
      if (tmpRightPlausibilisieren)
      {
        tmpTkHersteller.Name = NeToMemberStatus.Visible;
      }

      NcTkLieferzeit tmpTkLieferzeit = new NcTkLieferzeit();
      tmpTkLieferzeit.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkLieferzeit.DauerInTagen = NeToMemberStatus.Visible;

      // As with the manufacturer, only the delivery time's Name member depends on that right.
      if (tmpRightPlausibilisieren)
      {
        tmpTkLieferzeit.Name = NeToMemberStatus.Visible;
      }

      // Datagridfelder zuweisen
      dgvDaten.FelderTKHinzufuegen(tmpTkArtikel, new NcToArtikel(), false);
      dgvDaten.FelderTKHinzufuegen(tmpTkVerpackungsEinheit, new NcToVerpackungsEinheit(), NeInstanzTypen.VPE);
      // The third argument is false for the article's own TK and true for the manufacturer and
      // delivery time TKs. Those TOs enter each record only when the article has them.
      dgvDaten.FelderTKHinzufuegen(tmpTkHersteller, new NcToHersteller(), true);
      dgvDaten.FelderTKHinzufuegen(tmpTkLieferzeit, new NcToLieferzeit(), true);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // The initial columns are addressed as "TO->Member". Each name must match a TO type and a
      // member registered above. Nine of the registered article members are configured at start.
      tmpInitDatagridFeldkonfiguration.Add("Artikel->ArtikelNr");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->EAN");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Bezeichnung");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Menge");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Bruttopreis");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Nettopreis");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Steuersatz");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Gewicht");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Beschreibung");
      dgvDaten.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);
    }

    /// <summary>
    /// Registriert die Events
    /// </summary>
    private void EventsRegistrieren()
    {
        (this.Model as NcExportBaseFilterArtikelModel).ArtikelAbgerufenEvent += this.SetGridSource;
        // Calling EventsRegistrieren a second time would attach both handlers again, and each
        // fetch or selection would then be handled twice. Initialisierung calls it once.
        this.dgvDaten.SelectionChanged += this.dgvArtikelSelectionChangedEventHandler;
    }
    
    #endregion

    #region Events

    /// <summary>
    /// Löst das <c>ArtikelAbrufen</c>-Ereignis aus.
    /// </summary>
    /// <param name="pFilterwerte">Die Filterwerte für die Steuerung des Plugins</param>
    protected virtual void ArtikelAbrufen(Dictionary<string, string> pFilterwerte)
    {
      // The fetch is done by the handlers of ArtikelAbrufenEvent, which receive the filter values
      // unchanged. Derived views can override this virtual method to pass their own values.
      this.ArtikelAbrufenEvent(pFilterwerte);

      // The status display starts after the event handlers return. SetGridSource closes it again
      // when the articles have been put into the grid.
      this.StatusAnzeigenStarten(Texte.ID_17, Texte.ID_18);
    }

    /// <summary>
    /// Wird aufgerufen, wenn ein DetailElement selektiert wurde.
    /// </summary>
    /// <param name="pDetailElement">Das gewählte DetailElement</param>
    protected override void DetailElementSelektiert(Object pDetailElement)
    {
      // The current tab is read first, before any view is cleared or refilled.
      // AlleDetailAnsichtenLoeschen below may remove it, and FehlerlisteBefuellen may change which
      // tabs are visible.
      String tmpSelectedDetailAnsicht = this.SelektierteDetailAnsichtenAbrufen();

      // A null element changes nothing, not even the remembered element or tab.
      if (pDetailElement == null)
      {
        return;
      }

      if (pDetailElement is NcDetailElementToVariante)
      {
        // The views are recreated only when the kind of element changes, for example from a main
        // article to a variant, because variants have no variant list tab. Moving between two
        // variants, or between two main articles, only refills the existing views.
        if (mSelectedDetailElement == null || mSelectedDetailElement.GetType() != typeof (NcDetailElementToVariante))
        {
          //Alle Detailansichten aus dem DetailTabControl löschen
          this.AlleDetailAnsichtenLoeschen();
          // Detailansichten für das DetailElement erstellen
          this.VariantenAnsichtenErstellen((pDetailElement as NcDetailElementToVariante).To);
        }
        
        // Detailansichten mit Daten befüllen
        this.VariantenAnsichtenBefuellen((pDetailElement as NcDetailElementToVariante).To);
      }
      else if (pDetailElement is NcDetailElementToHauptartikel)
      {
        // Main articles get the extra VariantenListe tab. The same rule applies as for variants:
        // rebuild only when the previous element was of another kind.
        if (mSelectedDetailElement == null ||
            mSelectedDetailElement.GetType() != typeof (NcDetailElementToHauptartikel))
        {
          //Alle Detailansichten aus dem DetailTabControl löschen
          this.AlleDetailAnsichtenLoeschen();

          // Detailansichten für das DetailElement erstellen
          this.HauptartikelAnsichtenErstellen((pDetailElement as NcDetailElementToHauptartikel).To);
        }

        // Detailansichten mit Daten befüllen
        this.HauptartikelAnsichtenBefuellen((pDetailElement as NcDetailElementToHauptartikel).To);
      }

      // After a refill, FehlerlisteBefuellen has shown the error tab only for articles that failed
      // validation. Example: the user is on Preise and selects a failing article, so Artikelfehler
      // comes to the front and Preise is remembered. Then the user selects a valid article: the
      // current tab is Artikelfehler, so the branch below brings Preise back.
      if (!this.DetailAnsichtSichtbarkeitAbrufen("Artikelfehler"))
      {
        // The tab the user had open wins, unless it is empty or is the error tab that is now
        // hidden. It also becomes the remembered tab.
        if (!String.IsNullOrEmpty(tmpSelectedDetailAnsicht) && tmpSelectedDetailAnsicht != "Artikelfehler")
        {
          this.DetailAnsichtSelektieren(tmpSelectedDetailAnsicht);
          this.mLetzteSelektierteDetailAnsicht = tmpSelectedDetailAnsicht;
        }
        else if (String.IsNullOrEmpty(this.mLetzteSelektierteDetailAnsicht))
        {
          // Nothing has been remembered yet, so the overview is the fallback. This is the case on
          // the first call during Initialisierung.
          this.DetailAnsichtSelektieren("Artikeluebersicht");
          this.mLetzteSelektierteDetailAnsicht = "Artikeluebersicht";
        }
        else
        {
          // The current tab was the error tab or empty, so the tab remembered before the error was
          // shown is restored.
          this.DetailAnsichtSelektieren(this.mLetzteSelektierteDetailAnsicht);
        }
      }
      else
      {
        // The error tab is forced to the front. The tab the user had open is remembered, unless it
        // was the error tab itself, so it can be restored for the next valid article. An empty
        // current tab is stored as well, which later leads back to the overview.
        this.DetailAnsichtSelektieren("Artikelfehler");
        if (tmpSelectedDetailAnsicht != "Artikelfehler")
        {
          this.mLetzteSelektierteDetailAnsicht = tmpSelectedDetailAnsicht;
        }
      }

      // The element is stored only after all views are set. The next call therefore compares
      // against the element that is actually shown.
      this.mSelectedDetailElement = pDetailElement;
    }
    #endregion

    #region Methoden

    /// <summary>
    /// Befüllt das Datagrid mit den übergebenen Artikeln.
    /// </summary>
    /// <param name="pArtikelTos">Die anzuzeigenden Artikel</param>
    private void DataGridBefuellen(List<NiToArtikel> pArtikelTos)
    {
      try
      {
        // Layout is suspended while the records are built and added, and resumed in the finally
        // block.
        this.dgvDaten.SuspendLayout();

        var tmpDatensaetze = new List<NcDatensatz>();
        // A null list makes the foreach throw. The catch block below logs this, and SetGridSource
        // still goes on to close the status display.
        foreach (var tmpArtikel in pArtikelTos)
        {
          // Null entries are skipped, so the grid can show fewer rows than the list holds.
          // mArtikelTOs still contains them.
          if (tmpArtikel != null)
          {
            // The article is the record's main TO and is also the first entry in TOListe. Related
            // TOs follow only when present, so records can differ in which TOs they carry.
            var tmpDatensatz = new NcDatensatz(tmpArtikel);
            tmpDatensatz.TOListe.Add(tmpArtikel);
            if (tmpArtikel.Einheit != null)
            {
              tmpDatensatz.TOListe.Add(tmpArtikel.Einheit);
            }
            if (tmpArtikel.Hersteller != null)
            {
              tmpDatensatz.TOListe.Add(tmpArtikel.Hersteller);
            }
            if (tmpArtikel.Lieferzeit != null)
            {
              tmpDatensatz.TOListe.Add(tmpArtikel.Lieferzeit);
            }
            if (tmpArtikel.Status != null)
            {
              tmpDatensatz.TOListe.Add(tmpArtikel.Status);
            }
            if (tmpArtikel.VerpackungsEinheit != null)
            {
              // The packaging unit goes into InstanzTOListe under VPE, matching the key used to
              // register its TK in DatenGridInitialisieren.
              tmpDatensatz.InstanzTOListe.Add(NeInstanzTypen.VPE, tmpArtikel.VerpackungsEinheit);
            }
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }

        // All records are passed in one call after the loop. Null articles have already been left
        // out.
        this.dgvDaten.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
      catch (Exception ex)
      {
        // The exception is logged with the model's Vorgang, the Automatisiert flag, text ID_19 and
        // the exception message. It is not rethrown, so SetGridSource continues and closes the
        // status display.
        NcEnvironment.Log.Error(this.Model.Vorgang, ex, this.Model.ExportFilter.Automatisiert, Texte.ID_19, ex.Message);
      }
      finally
      {
        this.dgvDaten.ResumeLayout();
      }
    }

    /// <summary>
    /// Befüllt die DetailElemente mit dem Hauptartikel und seinen Varianten.
    /// </summary>
    /// <param name="pArtikelTo">Der selektierte Artikel</param>
    private void DetailElementeBefuellen(NcToArtikel pArtikelTo)
    {
      // The old elements are removed first, so a new selection never keeps the variants of the
      // previously selected article.
      this.AlleDetailElementeLoeschen();

      // The main article element always comes first, before its variants.
      var tmpHauptartikel = new NcDetailElementToHauptartikel(pArtikelTo);
      this.DetailElementHinzufuegen(tmpHauptartikel);

      if (pArtikelTo.SlaveArtikel != null)
      {
        // Variants are numbered from 1 in SlaveArtikel order. For example, three variants become
        // elements 1, 2 and 3. If SlaveArtikel is null, only the main article is added.
        int tmpVariantenNummer = 1;
        foreach (var tmpVariante in pArtikelTo.SlaveArtikel)
        {
          var tmpDetailElementVariante = new NcDetailElementToVariante(tmpVariante, tmpVariantenNummer);
          this.DetailElementHinzufuegen(tmpDetailElementVariante);
          tmpVariantenNummer++;
        }
      }

      // The main article element is selected after all elements have been added, so the main
      // article's details are shown first.
      this.DetailElementSelektieren(tmpHauptartikel);
    }

    /// <summary>
    /// Erstellt die Detailansichten für die als Hauptartikel dargestellten Artikel.
    /// </summary>
    /// <param name="pToVariante">Der ArtikelTo der Variante</param>
    private void VariantenAnsichtenErstellen(NiToArtikel pToVariante)
    {
      // A variant gets the same views as a main article except the variant list. The error view is
      // created first and hidden at once.
      this.FehlerlisteErstellen();
      this.ArtikelUebersichtErstellen(pToVariante);
      this.KategorienlisteErstellen(pToVariante);
      this.BilderlisteErstellen(pToVariante);
      this.PreislisteErstellen(pToVariante);
      this.AttributslisteErstellen(pToVariante);
      this.DokumentenlisteErstellen(pToVariante);
      this.LieferantenlisteErstellen(pToVariante);
    }

    /// <summary>
    /// Befüllt die Detailansichten mit den daten der als Hauptartikel selektierten Artikel.
    /// </summary>
    /// <param name="pToVariante">Der ArtikelTo der Variante</param>
    private void VariantenAnsichtenBefuellen(NiToArtikel pToVariante)
    {
      // The refill order matches the creation order. FehlerlisteBefuellen decides whether the
      // error tab is visible, and DetailElementSelektiert checks that afterwards.
      this.FehlerlisteBefuellen(pToVariante);
      this.ArtikelUebersichtBefuellen(pToVariante);
      this.KategorienlisteBefuellen(pToVariante);
      this.BilderlisteBefuellen(pToVariante);
      this.PreislisteBefuellen(pToVariante);
      this.AttributslisteBefuellen(pToVariante);
      this.DokumentenlisteBefuellen(pToVariante);
      this.LieferantenlisteBefuellen(pToVariante);
    }

    /// <summary>
    /// Erstellt die Detailansichten für die als Hauptartikel dargestellten Artikel.
    /// </summary>
    /// <param name="pToArtikel">Der ArtikelTo</param>
    private void HauptartikelAnsichtenErstellen(NiToArtikel pToArtikel)
    {
      // These are the same views as for a variant, plus VariantenListe directly after the
      // overview.
      this.FehlerlisteErstellen();
      this.ArtikelUebersichtErstellen(pToArtikel);
      this.HauptartikelVariantenlisteErstellen(pToArtikel);
      this.KategorienlisteErstellen(pToArtikel);
      this.BilderlisteErstellen(pToArtikel);
      this.PreislisteErstellen(pToArtikel);
      this.AttributslisteErstellen(pToArtikel);
      this.DokumentenlisteErstellen(pToArtikel);
      this.LieferantenlisteErstellen(pToArtikel);
    }

    /// <summary>
    /// Befüllt die Detailansichten mit den daten der als Hauptartikel selektierten Artikel.
    /// </summary>
    /// <param name="pToArtikel">Der ArtikelTo</param>
    private void HauptartikelAnsichtenBefuellen(NiToArtikel pToArtikel)
    {
      // At startup pToArtikel is null. FehlerlisteBefuellen then hides the error tab, and the
      // variant, category, price, document, supplier and attribute lists receive empty record
      // lists.
      this.FehlerlisteBefuellen(pToArtikel);
      this.ArtikelUebersichtBefuellen(pToArtikel);
      this.HauptartikelVariantenlisteBefuellen(pToArtikel);
      this.KategorienlisteBefuellen(pToArtikel);
      this.BilderlisteBefuellen(pToArtikel);
      this.PreislisteBefuellen(pToArtikel);
      this.AttributslisteBefuellen(pToArtikel);
      this.DokumentenlisteBefuellen(pToArtikel);
      this.LieferantenlisteBefuellen(pToArtikel);
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Fehleranzeige eines DetailElemtes
    /// </summary>
    private void FehlerlisteErstellen()
    {
      NcFehlerDetailansicht tmpFehlerDetailansicht = new NcFehlerDetailansicht();
      // The error view is created with NePlausibel.Falsch and is hidden right away. Only
      // FehlerlisteBefuellen makes it visible.
      this.DetailAnsichtErstellen("Artikelfehler", "Fehler", tmpFehlerDetailansicht, NePlausibel.Falsch);
      this.DetailAnsichtSichtbarkeitAendern("Artikelfehler", false);
    }

    /// <summary>
    /// Befüllt die Detailansichter zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Fehlerliste aufgebaut werden soll.</param>
    private void FehlerlisteBefuellen(NiToArtikel pToArtikel)
    {
      // Any result other than NePlausibel.OK counts as an error, not only Falsch. A null article
      // always leads to the hide at the end of the method.
      if (pToArtikel != null && pToArtikel.Tk.Plausibilitaet.Plausibel != NePlausibel.OK)
      {
        // The view is looked up by the same key it was created with. A null result means no view
        // with that key exists, and the tab is still made visible.
        NcFehlerDetailansicht tmpFehlerDetailansicht = (NcFehlerDetailansicht)this.DetailAnsichtControlAbrufen("Artikelfehler");
        if (tmpFehlerDetailansicht != null)
        {
          tmpFehlerDetailansicht.FehlerSetzen(pToArtikel, this.Model.Vorgang);
        }
        // The tab is shown after it has been filled, and the return skips the hide below.
        this.DetailAnsichtSichtbarkeitAendern("Artikelfehler", true);
        return;
      }

      // For a valid or a null article the error tab is hidden. DetailElementSelektiert then picks
      // another tab.
      this.DetailAnsichtSichtbarkeitAendern("Artikelfehler", false);
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige eines ArtikelTo
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void ArtikelUebersichtErstellen(NiToArtikel pToArtikel)
    {
      NcArtikeluebersichtDetailansicht tmpArtikelDetailansicht = new NcArtikeluebersichtDetailansicht();
      // The key "Artikeluebersicht" must match the lookups in ArtikelUebersichtBefuellen and the
      // tab names used in DetailElementSelektiert.
      this.DetailAnsichtErstellen("Artikeluebersicht", "Übersicht", tmpArtikelDetailansicht);
      // The overview is filled when it is created and again in ArtikelUebersichtBefuellen. After a
      // rebuild the same article is therefore set twice.
      tmpArtikelDetailansicht.AuftragSetzen(pToArtikel, this.Model.Vorgang);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void ArtikelUebersichtBefuellen(NiToArtikel pToArtikel)
    {
      // The cast assumes the key holds an NcArtikeluebersichtDetailansicht. A null result skips
      // the fill.
      var tmpArtikelDetailansicht = (NcArtikeluebersichtDetailansicht)this.DetailAnsichtControlAbrufen("Artikeluebersicht");
      if (tmpArtikelDetailansicht != null)
      {
        tmpArtikelDetailansicht.AuftragSetzen(pToArtikel, this.Model.Vorgang);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Varianten.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void HauptartikelVariantenlisteErstellen(NiToArtikel pToArtikel)
    {
      // All detail grids share one setup: no record selection, a selection default of true,
      // numbered rows, the model's Vorgang and their own VorgangInstanz name.
      var tmpVariantenliste = new NcExtendedDataGridView();
      tmpVariantenliste.DatensatzAuswahl = false;
      tmpVariantenliste.DatensatzAuswahlStandardwert = true;
      tmpVariantenliste.Nummerierung = true;
      tmpVariantenliste.Vorgang = this.Model.Vorgang;
      tmpVariantenliste.VorgangInstanz = "Varianten";
      tmpVariantenliste.Dock = DockStyle.Fill;
      
      // Only free fields 1 to 15 are registered for variants, while the main grid registers fields
      // 1 to 50.
      var tmpTkArtikel = new NcTkArtikel();
      tmpTkArtikel.ArtikelNr = NeToMemberStatus.Visible;
      tmpTkArtikel.Beschreibung = NeToMemberStatus.Visible;
      tmpTkArtikel.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkArtikel.Breite = NeToMemberStatus.Visible;
      tmpTkArtikel.Bruttopreis = NeToMemberStatus.Visible;
      tmpTkArtikel.BruttoSonderpreis = NeToMemberStatus.Visible;
      tmpTkArtikel.EAN = NeToMemberStatus.Visible;
      tmpTkArtikel.ExterneArtikelID = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld1 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld2 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld3 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld4 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld5 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld6 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld7 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld8 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld9 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld10 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld11 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld12 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld13 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld14 = NeToMemberStatus.Visible;
      tmpTkArtikel.Freifeld15 = NeToMemberStatus.Visible;
      tmpTkArtikel.Gewicht = NeToMemberStatus.Visible;
      tmpTkArtikel.Hoehe = NeToMemberStatus.Visible;
      tmpTkArtikel.KurzBeschreibung = NeToMemberStatus.Visible;
      tmpTkArtikel.Menge = NeToMemberStatus.Visible;
      tmpTkArtikel.Nettopreis = NeToMemberStatus.Visible;
      tmpTkArtikel.NettoSonderpreis = NeToMemberStatus.Visible;
      tmpTkArtikel.Status = NeToMemberStatus.Visible;
      tmpTkArtikel.Steuersatz = NeToMemberStatus.Visible;

      var tmpTkHersteller = new NcTkHersteller();
      tmpTkHersteller.ArtikelNr = NeToMemberStatus.Visible;
      tmpTkHersteller.Beschreibung = NeToMemberStatus.Visible;
      tmpTkHersteller.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkHersteller.EAN = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpVariantenliste.FelderTKHinzufuegen(tmpTkArtikel, new NcToArtikel(), false);
      // The manufacturer columns read the variant's Hersteller, which
      // HauptartikelVariantenlisteBefuellen adds to the record only when present.
      tmpVariantenliste.FelderTKHinzufuegen(tmpTkHersteller, new NcToHersteller(), true);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // The initial columns match the main grid's, plus BruttoSonderpreis.
      tmpInitDatagridFeldkonfiguration.Add("Artikel->ArtikelNr");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->EAN");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Bezeichnung");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Menge");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Bruttopreis");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Nettopreis");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Steuersatz");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->BruttoSonderpreis");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Gewicht");
      tmpInitDatagridFeldkonfiguration.Add("Artikel->Beschreibung");
      tmpVariantenliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "VariantenListe" must match the lookup in HauptartikelVariantenlisteBefuellen.
      this.DetailAnsichtErstellen("VariantenListe", "Varianten", tmpVariantenliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void HauptartikelVariantenlisteBefuellen(NiToArtikel pToArtikel)
    {
      // The cast assumes the key holds an NcExtendedDataGridView. A null result means the view
      // does not exist, and nothing is filled.
      var tmpVariantenliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("VariantenListe");
      if (tmpVariantenliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();
        // With no article or no variants, an empty record list is still passed to the grid.
        if (pToArtikel != null && pToArtikel.SlaveArtikel != null)
        {
          foreach (var tmpVariante in pToArtikel.SlaveArtikel)
          {
            var tmpDatensatz = new NcDatensatz(tmpVariante);
            tmpDatensatz.TOListe.Add(tmpVariante);
            if (tmpVariante.Hersteller != null)
            {
              tmpDatensatz.TOListe.Add(tmpVariante.Hersteller);
            }
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }
        tmpVariantenliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Kategorien.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void KategorienlisteErstellen(NiToArtikel pToArtikel)
    {
      // Same detail grid setup as the variant list, under the instance name "Kategorien".
      var tmpKategorienliste = new NcExtendedDataGridView();
      tmpKategorienliste.DatensatzAuswahl = false;
      tmpKategorienliste.DatensatzAuswahlStandardwert = true;
      tmpKategorienliste.Nummerierung = true;
      tmpKategorienliste.Vorgang = this.Model.Vorgang;
      tmpKategorienliste.VorgangInstanz = "Kategorien";
      tmpKategorienliste.Dock = DockStyle.Fill;

      var tmpTkArtikelKategorie = new NcTkArtikelKategorie();
      tmpTkArtikelKategorie.BreadCrumb = NeToMemberStatus.Visible;
      tmpTkArtikelKategorie.Beschreibung = NeToMemberStatus.Visible;
      tmpTkArtikelKategorie.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkArtikelKategorie.Name = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpKategorienliste.FelderTKHinzufuegen(tmpTkArtikelKategorie, new NcToArtikelKategorie(), false);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // Only BreadCrumb and Bezeichnung are initial columns. Beschreibung and Name stay registered
      // but are not configured at start.
      tmpInitDatagridFeldkonfiguration.Add("ArtikelKategorie->BreadCrumb");
      tmpInitDatagridFeldkonfiguration.Add("ArtikelKategorie->Bezeichnung");
      tmpKategorienliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "KategorienListe" must match the lookup in KategorienlisteBefuellen.
      this.DetailAnsichtErstellen("KategorienListe", "Kategorien", tmpKategorienliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void KategorienlisteBefuellen(NiToArtikel pToArtikel)
    {
      var tmpKategorienliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("KategorienListe");
      if (tmpKategorienliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();
        // Each category becomes one record with itself as both main TO and only TO. A null article
        // or category list gives an empty record list.
        if (pToArtikel != null && pToArtikel.Kategorien != null)
        {
          foreach (var tmpKategorie in pToArtikel.Kategorien)
          {
            var tmpDatensatz = new NcDatensatz(tmpKategorie);
            tmpDatensatz.TOListe.Add(tmpKategorie);
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }
        tmpKategorienliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Bildern.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void BilderlisteErstellen(NiToArtikel pToArtikel)
    {
      // Same detail grid setup, under the instance name "Bilder".
      var tmpBilderliste = new NcExtendedDataGridView();
      tmpBilderliste.DatensatzAuswahl = false;
      tmpBilderliste.DatensatzAuswahlStandardwert = true;
      tmpBilderliste.Nummerierung = true;
      tmpBilderliste.Vorgang = this.Model.Vorgang;
      tmpBilderliste.VorgangInstanz = "Bilder";
      tmpBilderliste.Dock = DockStyle.Fill;

      var tmpTkBild = new NcTkBild();
      tmpTkBild.Name = NeToMemberStatus.Visible;
      tmpTkBild.Pfad = NeToMemberStatus.Visible;
      tmpTkBild.URL = NeToMemberStatus.Visible;
      tmpTkBild.Zugriffsart = NeToMemberStatus.Visible;
      // MD5Hash is registered but is not one of the four initial columns below.
      tmpTkBild.MD5Hash = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpBilderliste.FelderTKHinzufuegen(tmpTkBild, new NcToBild(), false);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      tmpInitDatagridFeldkonfiguration.Add("Bild->Name");
      tmpInitDatagridFeldkonfiguration.Add("Bild->Zugriffsart");
      tmpInitDatagridFeldkonfiguration.Add("Bild->Pfad");
      tmpInitDatagridFeldkonfiguration.Add("Bild->URL");
      tmpBilderliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "BilderListe" must match the lookup in BilderlisteBefuellen.
      this.DetailAnsichtErstellen("BilderListe", "Bilder", tmpBilderliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void BilderlisteBefuellen(NiToArtikel pToArtikel)
    {
      var tmpBilderliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("BilderListe");
      if (tmpBilderliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();

        // Images are not read from a single property of the article.
        // NcBilderHelper.BilderListeErmitteln determines them, and the null and empty checks below
        // handle its result.
        List<NiToBild> tmpBilder = NcBilderHelper.BilderListeErmitteln(pToArtikel); 
 
        // A null or empty result leaves the record list empty, and it is still passed to the grid.
        if (tmpBilder != null && tmpBilder.Count > 0) 
        { 
          foreach (NiToBild tmpBild in tmpBilder) 
          { 
            NcDatensatz tmpDatensatzBild = new NcDatensatz(tmpBild); 
            tmpDatensatzBild.TOListe.Add(tmpBild); 
            tmpDatensaetze.Add(tmpDatensatzBild); 
          } 
        }
        tmpBilderliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Preisen.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void PreislisteErstellen(NiToArtikel pToArtikel)
    {
      // Same detail grid setup, under the instance name "Preise".
      var tmpPreisliste = new NcExtendedDataGridView();
      tmpPreisliste.DatensatzAuswahl = false;
      tmpPreisliste.DatensatzAuswahlStandardwert = true;
      tmpPreisliste.Nummerierung = true;
      tmpPreisliste.Vorgang = this.Model.Vorgang;
      tmpPreisliste.VorgangInstanz = "Preise";
      tmpPreisliste.Dock = DockStyle.Fill;

      var tmpTkArtikelPreis = new NcTkArtikelPreis();
      tmpTkArtikelPreis.AbMenge = NeToMemberStatus.Visible;
      tmpTkArtikelPreis.Bruttopreis = NeToMemberStatus.Visible;
      tmpTkArtikelPreis.BruttoSonderpreis = NeToMemberStatus.Visible;
      tmpTkArtikelPreis.Nettopreis = NeToMemberStatus.Visible;
      tmpTkArtikelPreis.NettoSonderpreis = NeToMemberStatus.Visible;

      // The price group TK is registered with true, like the other TOs that enter a record only
      // when present.
      var tmpTkPreisGruppe = new NcTkPreisGruppe();
      tmpTkPreisGruppe.Beschreibung = NeToMemberStatus.Visible;
      tmpTkPreisGruppe.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkPreisGruppe.Name = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpPreisliste.FelderTKHinzufuegen(tmpTkArtikelPreis, new NcToArtikelPreis(), false);
      tmpPreisliste.FelderTKHinzufuegen(tmpTkPreisGruppe, new NcToPreisGruppe(), true);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // The initial columns mix ArtikelPreis and PreisGruppe members. The prefix names the TO each
      // column belongs to.
      tmpInitDatagridFeldkonfiguration.Add("ArtikelPreis->Bruttopreis");
      tmpInitDatagridFeldkonfiguration.Add("ArtikelPreis->Nettopreis");
      tmpInitDatagridFeldkonfiguration.Add("ArtikelPreis->AbMenge");
      tmpInitDatagridFeldkonfiguration.Add("PreisGruppe->Bezeichnung");
      tmpInitDatagridFeldkonfiguration.Add("ArtikelPreis->BruttoSonderpreis");
      tmpInitDatagridFeldkonfiguration.Add("ArtikelPreis->NettoSonderpreis");
      tmpPreisliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "PreisListe" must match the lookup in PreislisteBefuellen.
      this.DetailAnsichtErstellen("PreisListe", "Preise", tmpPreisliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void PreislisteBefuellen(NiToArtikel pToArtikel)
    {
      var tmpPreisliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("PreisListe");
      if (tmpPreisliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();
        // Besides the null checks, an empty price list is tested explicitly. In every case an
        // empty record list reaches the grid.
        if (pToArtikel != null && pToArtikel.Preise != null && pToArtikel.Preise.Count > 0)
        {
          foreach (var tmpPreis in pToArtikel.Preise)
          {
            var tmpDatensatz = new NcDatensatz(tmpPreis);
            tmpDatensatz.TOListe.Add(tmpPreis);
            // A price without a PreisGruppe gets a record with only the price TO.
            if (tmpPreis.PreisGruppe != null)
            {
              tmpDatensatz.TOListe.Add(tmpPreis.PreisGruppe);
            }
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }
        tmpPreisliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Dokumenten.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void DokumentenlisteErstellen(NiToArtikel pToArtikel)
    {
      // Same detail grid setup, under the instance name "Dokumente".
      var tmpDokumentenliste = new NcExtendedDataGridView();
      tmpDokumentenliste.DatensatzAuswahl = false;
      tmpDokumentenliste.DatensatzAuswahlStandardwert = true;
      tmpDokumentenliste.Nummerierung = true;
      tmpDokumentenliste.Vorgang = this.Model.Vorgang;
      tmpDokumentenliste.VorgangInstanz = "Dokumente";
      tmpDokumentenliste.Dock = DockStyle.Fill;

      var tmpTkDokument = new NcTkDokument();
      tmpTkDokument.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkDokument.Dokument = NeToMemberStatus.Visible;
      tmpTkDokument.Name = NeToMemberStatus.Visible;
      tmpTkDokument.Pfad = NeToMemberStatus.Visible;
      tmpTkDokument.Zugriffsart = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpDokumentenliste.FelderTKHinzufuegen(tmpTkDokument, new NcToDokument(), false);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // Three initial columns. Dokument and Name are registered but are not configured at start.
      tmpInitDatagridFeldkonfiguration.Add("Dokument->Bezeichnung");
      tmpInitDatagridFeldkonfiguration.Add("Dokument->Zugriffsart");
      tmpInitDatagridFeldkonfiguration.Add("Dokument->Pfad");
      tmpDokumentenliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "DokumentenListe" must match the lookup in DokumentenlisteBefuellen.
      this.DetailAnsichtErstellen("DokumentenListe", "Dokumente", tmpDokumentenliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void DokumentenlisteBefuellen(NiToArtikel pToArtikel)
    {
      var tmpDokumentenliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("DokumentenListe");
      if (tmpDokumentenliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();
        // Each document becomes its own record. A null article or document list gives an empty
        // record list.
        if (pToArtikel != null && pToArtikel.Dokumente != null)
        {
          foreach (var tmpDokument in pToArtikel.Dokumente)
          {
            var tmpDatensatz = new NcDatensatz(tmpDokument);
            tmpDatensatz.TOListe.Add(tmpDokument);
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }
        tmpDokumentenliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Lieferanten.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void LieferantenlisteErstellen(NiToArtikel pToArtikel)
    {
      // Same detail grid setup, under the instance name "Lieferanten".
      var tmpLieferantenliste = new NcExtendedDataGridView();
      tmpLieferantenliste.DatensatzAuswahl = false;
      tmpLieferantenliste.DatensatzAuswahlStandardwert = true;
      tmpLieferantenliste.Nummerierung = true;
      tmpLieferantenliste.Vorgang = this.Model.Vorgang;
      tmpLieferantenliste.VorgangInstanz = "Lieferanten";
      tmpLieferantenliste.Dock = DockStyle.Fill;

      var tmpTkLieferant = new NcTkLieferant();
      tmpTkLieferant.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkLieferant.ArtikelNr = NeToMemberStatus.Visible;
      tmpTkLieferant.EKBruttoPreis = NeToMemberStatus.Visible;
      tmpTkLieferant.EKNettoPreis = NeToMemberStatus.Visible;
      tmpTkLieferant.Name = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpLieferantenliste.FelderTKHinzufuegen(tmpTkLieferant, new NcToLieferant(), false);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // Four initial columns, including both purchase prices. Name is registered but is not
      // configured at start.
      tmpInitDatagridFeldkonfiguration.Add("Lieferant->Bezeichnung");
      tmpInitDatagridFeldkonfiguration.Add("Lieferant->ArtikelNr");
      tmpInitDatagridFeldkonfiguration.Add("Lieferant->EKBruttoPreis");
      tmpInitDatagridFeldkonfiguration.Add("Lieferant->EKNettoPreis");
      tmpLieferantenliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "LieferantenListe" must match the lookup in LieferantenlisteBefuellen.
      this.DetailAnsichtErstellen("LieferantenListe", "Lieferanten", tmpLieferantenliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void LieferantenlisteBefuellen(NiToArtikel pToArtikel)
    {
      var tmpLieferantenliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("LieferantenListe");
      if (tmpLieferantenliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();
        // Each supplier becomes its own record. A null article or supplier list gives an empty
        // record list.
        if (pToArtikel != null && pToArtikel.Lieferanten != null)
        {
          foreach (var tmpLieferant in pToArtikel.Lieferanten)
          {
            var tmpDatensatz = new NcDatensatz(tmpLieferant);
            tmpDatensatz.TOListe.Add(tmpLieferant);
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }
        tmpLieferantenliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Erstellt die Detailansicht zur Anzeige von Attributen.
    /// </summary>
    /// <param name="pToArtikel">Das TO, zu dem die Ansicht aufgebaut werden soll.</param>
    private void AttributslisteErstellen(NiToArtikel pToArtikel)
    {
      // Same detail grid setup, under the instance name "Attribute".
      var tmpAttributsliste = new NcExtendedDataGridView();
      tmpAttributsliste.DatensatzAuswahl = false;
      tmpAttributsliste.DatensatzAuswahlStandardwert = true;
      tmpAttributsliste.Nummerierung = true;
      tmpAttributsliste.Vorgang = this.Model.Vorgang;
      tmpAttributsliste.VorgangInstanz = "Attribute";
      tmpAttributsliste.Dock = DockStyle.Fill;

      var tmpTkArtikelAttribut = new NcTkArtikelAttribut();
      tmpTkArtikelAttribut.Bezeichnung = NeToMemberStatus.Visible;
      tmpTkArtikelAttribut.Name = NeToMemberStatus.Visible;

      // Datagridfelder zuweisen
      tmpAttributsliste.FelderTKHinzufuegen(tmpTkArtikelAttribut, new NcToArtikelAttribut(), true);
      // The same TK is registered a second time under the instance type Attributgruppe. The
      // "Attributgruppe->" columns then read the parent attribute that AttributslisteBefuellen
      // stores under that key.
      tmpAttributsliste.FelderTKHinzufuegen(tmpTkArtikelAttribut, new NcToArtikelAttribut(), NeInstanzTypen.Attributgruppe);

      // Konfigurationsdefaultfelder debden
      List<string> tmpInitDatagridFeldkonfiguration = new List<string>();
      // Group label first, then the attribute's own label.
      tmpInitDatagridFeldkonfiguration.Add("Attributgruppe->Bezeichnung");
      tmpInitDatagridFeldkonfiguration.Add("ArtikelAttribut->Bezeichnung");
      tmpAttributsliste.InitialeFelderkonfigurationFestlegen(tmpInitDatagridFeldkonfiguration);

      // The key "AttributsListe" must match the lookup in AttributslisteBefuellen.
      this.DetailAnsichtErstellen("AttributsListe", "Attribute", tmpAttributsliste);
    }

    /// <summary>
    /// Befüllt die Detailansicht zur Anzeige von TOs.
    /// </summary>
    /// <param name="pToArtikel">Das TO, welches die anzuzeigenden Daten liefert.</param>
    private void AttributslisteBefuellen(NiToArtikel pToArtikel)
    {
      var tmpAttributsliste = (NcExtendedDataGridView)this.DetailAnsichtControlAbrufen("AttributsListe");
      if (tmpAttributsliste != null)
      {
        var tmpDatensaetze = new List<NcDatensatz>();
        if (pToArtikel != null && pToArtikel.Attribute != null)
        {
          foreach (var tmpAttribut in pToArtikel.Attribute)
          {
            var tmpDatensatz = new NcDatensatz(tmpAttribut);
            tmpDatensatz.TOListe.Add(tmpAttribut);
            // Attributes without a parent attribute get no Attributgruppe entry in their record.
            if (tmpAttribut.UebergeordnetesAttribut != null)
            {
              tmpDatensatz.InstanzTOListe.Add(NeInstanzTypen.Attributgruppe, tmpAttribut.UebergeordnetesAttribut);
            }
            tmpDatensaetze.Add(tmpDatensatz);
          }
        }
        tmpAttributsliste.DatensaetzeHinzufuegen(tmpDatensaetze);
      }
    }

    /// <summary>
    /// Bestätigt die Sicherheitsabfrage vor der Übertragung der Artikel
    /// </summary>
    /// <returns>TRUE wenn die Verarbeitung fortgesetzt werden soll.</returns>
    private bool SicherheitsabfrageBestaetigen()
    {
      DialogResult tmpDialogResult;

      // Sicherheitsabfrage nur bei dem Update anzeigen
      if (!(Model is Artikel.ExportUpdate.NcExportUpdateFilterArtikelModel))
      {
        // Only NcExportUpdateFilterArtikelModel triggers the confirmation. Every other model
        // transfers without a dialog.
        return true;
      }

      // Becomes true as soon as the mask has at least one active element, and it selects between
      // the two dialogs below.
      bool tmpMenuelementVorhanden = false;
      NiTkMaske tmpFilterMaske = this.Model.ExportFilter.TkMaskeErstellen();
      NiTkMaske tmpTransferMaske = this.Model.ImportFilter.TkMaskeErstellen();

      NcTkMaskenKonfigurator tmkMaskenKonfigurator = new NcTkMaskenKonfigurator(this.Model.Vorgang);
      // The mask is built as in Initialisierung but with the Automatisiert flag as the third
      // argument. This method is only reached when that flag is false, because
      // buttonArtikelUebertragen_Click short-circuits otherwise.
      NiTkMaske tmpImportMaske = tmkMaskenKonfigurator.TKMaskeKonfigurieren(tmpFilterMaske, tmpTransferMaske, this.Model.ExportFilter.Automatisiert);

      List<string> tmpAktiveElemente = tmpImportMaske.AktiveElementeAbrufen();
      // The active elements are sorted with the default string comparer, so the dialog lists them
      // in a stable, alphabetical order.
      tmpAktiveElemente.Sort();
      // Sicherheitsabfrage aufbauen
      var tmpSicherheitsabfrageText = new System.Text.StringBuilder();
      tmpSicherheitsabfrageText.Append("Es werden die folgenden Daten aktualisiert:\n\n");
      // Each active element becomes one bullet line. For example, two elements give the header, a
      // blank line and two bulleted lines.
      foreach (string tmpElement in tmpAktiveElemente)
      {
        tmpMenuelementVorhanden = true;
        // Datensatz zum Report hinzufügen
        tmpSicherheitsabfrageText.Append("● ");
        tmpSicherheitsabfrageText.Append(tmpElement);
        tmpSicherheitsabfrageText.Append("\n");
      }

      if (tmpMenuelementVorhanden)
      {
        // Message klarmachen
        var tmpMessage = tmpSicherheitsabfrageText.ToString();

        // OK continues the transfer. Cancel, or closing the box, returns false.
        tmpDialogResult = MessageBox.Show(
           tmpMessage,
          "Bitte bestätigen Sie...",
          MessageBoxButtons.OKCancel,
          MessageBoxIcon.Information);

        return tmpDialogResult == DialogResult.OK;
      }

      //Keine Sicherheitsabfrage möglich, keine Buchung möglich.
      const string TmpMessageHinweis = "Bitte wählen Sie in der untenliegenden Auswahlbox entsprechende Daten zur Übertragung aus.";
      // With no active element, the user is asked to pick data in the selection box below, and the
      // transfer is refused.
      tmpDialogResult = MessageBox.Show(
         TmpMessageHinweis,
        "Es wurden keine Daten ausgewählt",
        MessageBoxButtons.OK,
        MessageBoxIcon.Information);
      // false means buttonArtikelUebertragen_Click neither raises the transfer event nor starts
      // the status display.
      return false;
    }
    #endregion
  }
}
