/*
 * Shows fetched orders in a main grid and the selected order's details in tabbed sub-views, and
 * hands fetch and upload requests to outside handlers through two events. The fetch button clears
 * the grid and raises AuftraegeAbrufenEvent. The model answers through AuftraegeAbgerufenEvent,
 * whose handler SetBestellungenGridSource turns each order into a grid record holding its
 * customer, bank, payment, shipping and two address objects, and moves onto the UI thread when
 * needed. A selection change wraps the chosen order in a detail element; DetailElementSelektiert
 * builds the four detail tabs once and refills them on later selections, tracking the last element
 * in mSelectedDetailElement. The upload button reads order objects back out of the grid and raises
 * AuftraegeUebertragenEvent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalmeVio.Framework.Filter.Export;
using GalmeVio.Framework.GUI.Steuerelemente;
using GalmeVio.Framework.GUI.Steuerelemente.ExtendedDataGridView;
using GalmeVio.Framework.Filter.TKs;
using GalmeVio.Common.Enumerations;
using GalmeVio.Common.TOs;
using GalmeVio.Filter.Bestellungen;
using GalmeVio.Filter.Kunden;
using GalmeVio.Filter.Artikel;

namespace GalmeVio.Framework.Filter.Bestellungen
{
    /// <summary>
    /// Exportfilter-Ansicht für Bestellungen
    /// </summary>
    public class NcExportBaseFilterAuftraegeView : GalmeVio.Framework.Filter.Export.NcExportFilterDatenAuswahlView
    {
        #region Interne Daten

        /// <summary>
        /// Detailelement, das momentan selektiert ist
        /// </summary>
        private object mSelectedDetailElement;

        #endregion

        #region Deklarationen

        /// <summary>
        /// Notifikator für den Aufruf der Schnittstellemethode zum Abrufen von Aufträgen
        /// </summary>
        /// <param name="pFilterwerte">Die vom Anwender gesetzten Filterwerte</param>
        public delegate void NdAuftraegeAbrufen(Dictionary<string, string> pFilterwerte);

        /// <summary>
        /// Notifikator für den Aufruf der Schnittstellemethode zum Übertragen von Aufträgen
        /// </summary>
        /// <param name="pAuftraege">Die zu übertragenden Aufträge</param>
        public delegate void NdAuftraegeUebertragen(List<NiToBestellung> pAuftraege);

        /// <summary>
        /// Eigentlicher öffentlicher Notifikator für den Aufruf der Schnittstellemethode zum Abrufen von Aufträgen
        /// </summary>
        public event NdAuftraegeAbrufen AuftraegeAbrufenEvent;

        /// <summary>
        /// Eigentlicher öffentlicher Notifikator für den Aufruf der Schnittstellemethode zum Übertragen von Aufträgen
        /// </summary>
        public event NdAuftraegeUebertragen AuftraegeUebertragenEvent;

        #endregion

        #region Konstruktoren

        /// <summary />
        public NcExportBaseFilterAuftraegeView(NcExportBaseFilterAuftraegeModel pModel)
            : base(pModel)
        {
        }

        /// <summary />
        public NcExportBaseFilterAuftraegeView()
        {
            // Parameterless path used without a model: it only builds the designer layout (the two
            // buttons and their click wiring); grid columns, detail tabs and event subscriptions
            // are set up in Initialisierung instead.
            InitializeComponent();
        }

        #endregion

        #region Events

        /// <summary>
        /// Wird ausgelöst, wenn der "Aufträge-Abrufen"-Button geklickt wird
        /// </summary>
        protected void buttonBestellungenAbfragen_Click(object sender, EventArgs e)
        {
            #region Initialisierung

            // Dropping the old data source first means the grid shows nothing while the fetch
            // runs, and the upload handler's null check makes the upload button return at once
            // until the grid holds data again.
            dgvDaten.DataSource = null;

            // The filter dictionary is created empty here; AuftraegeAbfrufen is virtual, so a
            // derived view can override it and work with the values before the event is raised.
            Dictionary<string, string> tmpFilterwerte = new Dictionary<string, string>();
            AuftraegeAbfrufen(tmpFilterwerte);

            #endregion
        }

        /// <summary>
        /// Wird ausgelöst, wenn der "Aufträge-Uebertragen"-Button geklickt wird
        /// </summary>
        protected void buttonBestellungenUebertragen_Click(object sender, EventArgs e)
        {
            // Without a data source there are no records to read, so nothing is uploaded and no
            // status display is started.
            if (dgvDaten.DataSource == null)
            {
                return;
            }

            // Reads the main object of the records from the grid's data source and types them as
            // orders; which records come back is decided inside the grid, which was given record
            // selection in DatenGridInitialisieren.
            List<NiToBestellung> tmpBestellungen = dgvDaten.GetHauptTOsFromDataSource<NiToBestellung>();
            // The listener receives the order objects themselves as held in the grid's records,
            // together with any customer, address and payment objects they reference.
            AuftraegeUebertragenEvent(tmpBestellungen);

            // The status display is started after the event returns; both texts come from the
            // translation table by ID.
            StatusAnzeigenStarten(Uebersetzungen.Texte.ID_50, Uebersetzungen.Texte.ID_51);
        }

        /// <summary>
        /// Funktion die den DataGrid mit den Aufträgen befüllt
        /// </summary>
        /// <param name="pAuftrageTos">Die neuen Aufträge</param>
        internal void SetBestellungenGridSource(List<NiToBestellung> pAuftrageTos)
        {
            #region Sync-Methoden

            // Delegate is only created when a thread switch is needed; on the UI thread the grid
            // is filled directly.
            MethodInvoker tmpSetJobGridSource = null;

            #endregion

            // This method is subscribed to the model's AuftraegeAbgerufenEvent, which can be
            // raised off the UI thread; Windows Forms controls must only be touched on the thread
            // that created them.
            if (InvokeRequired)
            {
                tmpSetJobGridSource = new MethodInvoker(() => AuftraegeDataGridBefuellen(pAuftrageTos));
                // Invoke blocks until the grid is filled on the UI thread, so the status display
                // below is only closed after the records are in place.
                Invoke(tmpSetJobGridSource);
            }
            else
                AuftraegeDataGridBefuellen(pAuftrageTos);

            //Nach vollzogenem Befüllen die Statusanzeige schließen
            GalmeVio.Framework.General.NcEnvironment.Design.StatusAnzeige.Schliessen();
        }

        /// <summary>
        /// Wird ausgelöst, sobald der SelectionChangedEvent des Bestellung-Grids ausgelöst wird
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvBestellungenSelectionChangedEventHandler(object sender, EventArgs e)
        {
            #region Sync-Methoden

            // Same pattern as in SetBestellungenGridSource: the delegate is only built when the
            // call must be moved onto the UI thread.
            MethodInvoker tmpDetailElementeBefuellen = null;

            #endregion

            //Zu selektierenden Datensatz herausfinden
            NcDatensatz tmpDatensatz = dgvDaten.GetSelektiertenDatensatz();
            // A selection change can leave no selected record (for example while the grid is
            // cleared or refilled); the detail tabs then keep showing the previous order.
            if (tmpDatensatz == null)
            {
                return;
            }

            //Synchrone Ausführung bei benötigtem Methodenaufruf in Control-einspeiste Methoden
            if (InvokeRequired)
            {
                // HauptTo is the object the record was built from; the "as" cast gives null for
                // anything that is not an NcToBestellung, and DetailElementeBefuellen then fills
                // the tabs from a null order, which leaves the lists empty.
                tmpDetailElementeBefuellen = new MethodInvoker(() => DetailElementeBefuellen(tmpDatensatz.HauptTo as NcToBestellung));
                Invoke(tmpDetailElementeBefuellen);
                // Returning here keeps the direct call below from running a second time after the
                // marshalled call has finished.
                return;
            }

            //Synchronausführung bei keinem benötigten Methodenaufruf in Control-eingespeiste Methoden
            DetailElementeBefuellen(tmpDatensatz.HauptTo as NcToBestellung);
        }

        #endregion

        #region Initialisierung

        /// <summary>
        /// Die eigentliche Initialisierungsmethode
        /// </summary>
        protected override void Initialisierung()
        {
            #region Initialisierungsmethoden

            // Builds the designer controls first, since dgvDaten, scSubItems and the button panel
            // used below must exist before they are configured.
            InitializeComponent();

            // Fills the host container; the grid and detail area take their size from this
            // control.
            Dock = DockStyle.Fill;

            //Bestellungsgrid initialisieren
            DatenGridInitialisieren();

            // Collapses the first panel of scSubItems so only its second panel takes the space.
            scSubItems.Panel1Collapsed = true;

            // Selecting an element that wraps a null order at startup makes
            // DetailElementSelektiert create the four detail tabs and fill them with empty lists.
            // mSelectedDetailElement is then set, so later order selections only refill the tabs
            // instead of rebuilding them.
            DetailElementSelektiert(new NcDetailElementToBestellung(null));

            #endregion

            // Subscriptions come last so that no fetch result or selection change can reach the
            // grid before its columns and the detail tabs exist.
            EventsRegistrieren();
        }

        /// <summary>
        /// Initialisiert das Bestellungsgrid
        /// </summary>
        private void DatenGridInitialisieren()
        {
            // Rows come only from fetched orders; the user may neither add nor delete them.
            dgvDaten.AllowUserToAddRows = false;
            dgvDaten.AllowUserToDeleteRows = false;
            dgvDaten.AutoSize = false;
            // Enables record selection in the main grid, which is how orders are chosen for the
            // upload; the detail grids below set this to false.
            dgvDaten.DatensatzAuswahl = true;

            #region Address-TK
           // Field templates mark with NeToMemberStatus.Selektiert every member that may appear as
           // a column. Only members marked here can be named in the start column list below, and
           // each template pairs with an object type that AuftraegeDataGridBefuellen puts into
           // every record.
           NcTkBestellung tmpBestellung = new NcTkBestellung
                                              {
                                                  AuftragsNr = NeToMemberStatus.Selektiert,
                                                  AuftragsArt = NeToMemberStatus.Selektiert,
                                                  Status = NeToMemberStatus.Selektiert,
                                                  BestellDatum = NeToMemberStatus.Selektiert,
                                                  BestellNrExtern = NeToMemberStatus.Selektiert,
                                                  BestellwertBrutto = NeToMemberStatus.Selektiert,
                                                  BestellwertNetto = NeToMemberStatus.Selektiert,
                                                  Freifeld1 = NeToMemberStatus.Selektiert,
                                                  Freifeld2 = NeToMemberStatus.Selektiert,
                                                  Freifeld3 = NeToMemberStatus.Selektiert,
                                                  Freifeld4 = NeToMemberStatus.Selektiert,
                                                  Freifeld5 = NeToMemberStatus.Selektiert,
                                                  Freifeld6 = NeToMemberStatus.Selektiert,
                                                  Freifeld7 = NeToMemberStatus.Selektiert,
                                                  Freifeld8 = NeToMemberStatus.Selektiert,
                                                  Freifeld9 = NeToMemberStatus.Selektiert,
                                                  Freifeld10 = NeToMemberStatus.Selektiert,
                                                  Freifeld11 = NeToMemberStatus.Selektiert,
                                                  Freifeld12 = NeToMemberStatus.Selektiert,
                                                  Freifeld13 = NeToMemberStatus.Selektiert,
                                                  Freifeld14 = NeToMemberStatus.Selektiert,
                                                  Freifeld15 = NeToMemberStatus.Selektiert,
                                                  Freifeld16 = NeToMemberStatus.Selektiert,
                                                  Freifeld17 = NeToMemberStatus.Selektiert,
                                                  Freifeld18 = NeToMemberStatus.Selektiert,
                                                  Freifeld19 = NeToMemberStatus.Selektiert,
                                                  Freifeld20 = NeToMemberStatus.Selektiert,
                                                  GesamtGewicht = NeToMemberStatus.Selektiert,
                                                  Kommentar = NeToMemberStatus.Selektiert,
                                                  LieferDatum = NeToMemberStatus.Selektiert,
                                                  MwStGesamt = NeToMemberStatus.Selektiert,
                                                  };

            // Customer fields; the customer object is added to a record only when the order has
            // one, and its columns stay empty otherwise.
            NcTkKunde tmpKunde = new NcTkKunde
                                     {
                                         Benutzername = NeToMemberStatus.Selektiert,
                                         UstId = NeToMemberStatus.Selektiert,
                                         KundenNr = NeToMemberStatus.Selektiert,
                                         Freifeld1 = NeToMemberStatus.Selektiert,
                                         Freifeld2 = NeToMemberStatus.Selektiert,
                                         Freifeld3 = NeToMemberStatus.Selektiert,
                                         Freifeld4 = NeToMemberStatus.Selektiert,
                                         Freifeld5 = NeToMemberStatus.Selektiert,
                                         Freifeld6 = NeToMemberStatus.Selektiert,
                                         Freifeld7 = NeToMemberStatus.Selektiert,
                                         Freifeld8 = NeToMemberStatus.Selektiert,
                                         Freifeld9 = NeToMemberStatus.Selektiert,
                                         Freifeld10 = NeToMemberStatus.Selektiert,
                                     };


            // Bank fields come from the customer's bank connection, which
            // AuftraegeDataGridBefuellen only adds when both customer and bank connection are
            // present. None of them is in the start column list, so they appear only if the user
            // adds them.
            NcTkBankverbindung tmpBankverbindung = new NcTkBankverbindung
                                                       {
                                                           Bank = NeToMemberStatus.Selektiert,
                                                           BIC = NeToMemberStatus.Selektiert,
                                                           BLZ = NeToMemberStatus.Selektiert,
                                                           IBAN = NeToMemberStatus.Selektiert,
                                                           Inhaber = NeToMemberStatus.Selektiert,
                                                           KontoNr = NeToMemberStatus.Selektiert
                                                       };

            // One address template serves both the invoice and the delivery address; the two are
            // told apart by the instance type they are registered with further down.
            NcTkAdresse tmpAdresse = new NcTkAdresse
                                         {
                                             AdressTyp = NeToMemberStatus.Selektiert,
                                             Anrede = NeToMemberStatus.Selektiert,
                                             Ansprechpartner = NeToMemberStatus.Selektiert,
                                             Emailadresse = NeToMemberStatus.Selektiert,
                                             Fax = NeToMemberStatus.Selektiert,
                                             Firma = NeToMemberStatus.Selektiert,
                                             Geburtsdatum = NeToMemberStatus.Selektiert,
                                             Hausnummer = NeToMemberStatus.Selektiert,
                                             LaenderInfo = NeToMemberStatus.Selektiert,
                                             Land = NeToMemberStatus.Selektiert,
                                             Mobiltelefon = NeToMemberStatus.Selektiert,
                                             Nachname = NeToMemberStatus.Selektiert,
                                             Ort = NeToMemberStatus.Selektiert,
                                             PackstationNr = NeToMemberStatus.Selektiert,
                                             PLZ = NeToMemberStatus.Selektiert,
                                             Postfach = NeToMemberStatus.Selektiert,
                                             PostKundenNr = NeToMemberStatus.Selektiert,
                                             Strasse = NeToMemberStatus.Selektiert,
                                             Telefon = NeToMemberStatus.Selektiert,
                                             Titel = NeToMemberStatus.Selektiert,
                                             Vorname = NeToMemberStatus.Selektiert,
                                             Zusatz = NeToMemberStatus.Selektiert,
                                         };

            // Payment information fields; its nested payment condition has a template of its own
            // below.
            NcTkZahlungsInformation tmpZahlungsInformation = new NcTkZahlungsInformation
                                                                 {
                                                                     Beschreibung = NeToMemberStatus.Selektiert,
                                                                     BezahlDatum = NeToMemberStatus.Selektiert,
                                                                     Bezeichnung = NeToMemberStatus.Selektiert,
                                                                     Steuersatz = NeToMemberStatus.Selektiert,
                                                                     TransaktionsID = NeToMemberStatus.Selektiert,
                                                                     ZahlungsgebuehrenBrutto = NeToMemberStatus.Selektiert,
                                                                     ZahlungsgebuehrenNetto = NeToMemberStatus.Selektiert,
                                       Hinweis = NeToMemberStatus.Selektiert,
                                                                 };

            // Payment condition fields, reached through the order's payment information; like the
            // bank fields, none is shown at the start.
            NcTkZahlungsKondition tmpZahlungsKondition = new NcTkZahlungsKondition
                                                             {
                                                                 Beschreibung = NeToMemberStatus.Selektiert,
                                                                 Name = NeToMemberStatus.Selektiert,
                                                                 Bezeichnung = NeToMemberStatus.Selektiert
                                                             };

            // Shipping fields; the start column list shows its name and gross shipping fee.
            NcTkVersandInformation tmpVersandInformation = new NcTkVersandInformation
                                                               {
                                                                   Beschreibung = NeToMemberStatus.Selektiert,
                                                                   Bezeichnung = NeToMemberStatus.Selektiert,
                                                                   Steuersatz = NeToMemberStatus.Selektiert,
                                                                   TrackingNr = NeToMemberStatus.Selektiert,
                                                                   VersandDatum = NeToMemberStatus.Selektiert,
                                                                   VersandgebuehrenBrutto = NeToMemberStatus.Selektiert,
                                                                   VersandgebuehrenNetto = NeToMemberStatus.Selektiert
                                                               };

            #endregion

            #region Adresstyp-Felder

            // The order itself is registered with false and every related object with true; the
            // order is the record's main object (HauptTo) that the upload and the detail tabs read
            // back.
            dgvDaten.FelderTKHinzufuegen(tmpBestellung, new NcToBestellung(), false);
            dgvDaten.FelderTKHinzufuegen(tmpKunde, new NcToKunde(), true);
            dgvDaten.FelderTKHinzufuegen(tmpBankverbindung, new NcToBankverbindung(), true);
            dgvDaten.FelderTKHinzufuegen(tmpZahlungsInformation, new NcToZahlungsInformation(), true);
            dgvDaten.FelderTKHinzufuegen(tmpZahlungsKondition, new NcToZahlungsKondition(), true);
            dgvDaten.FelderTKHinzufuegen(tmpVersandInformation, new NcToVersandInformation(), true);
            // Registering the same address template twice under Rechnungsadresse and Lieferadresse
            // yields two column sets for one type. These keys must match those used for
            // InstanzTOListe in AuftraegeDataGridBefuellen, or the address columns stay empty.
            dgvDaten.FelderTKHinzufuegen(tmpAdresse, new NcToAdresse(), NeInstanzTypen.Rechnungsadresse);
            // Delivery address columns; the start column list names them with the prefix
            // Lieferadresse, just as it names the invoice address ones with Rechnungsadresse.
            dgvDaten.FelderTKHinzufuegen(tmpAdresse, new NcToAdresse(), NeInstanzTypen.Lieferadresse);

            #endregion

            #region Grid-Initialisierung

            //Initialisierung wie Felder angezeigt werden sollen
            List<string> tmpFelderConfig = new List<string>
                                               {
                                                   "Bestellung->AuftragsNr",
                                                   "Bestellung->AuftragsArt",
                                                   "Bestellung->Status",
                                                   "Bestellung->BestellDatum",
                                                   "Bestellung->BestellNrExtern",                                           
                                                   "Bestellung->Kommentar",
                                                   "Kunde->KundenNr",
                                                   "Rechnungsadresse->Vorname",
                                                   "Rechnungsadresse->Nachname",
                                                   "Rechnungsadresse->Ort",
                                                   "Rechnungsadresse->Land",
                                                   "Lieferadresse->Vorname",
                                                   "Lieferadresse->Nachname",
                                                   "Lieferadresse->Ort",
                                                   "Lieferadresse->Land",
                                                   "VersandInformation->Bezeichnung",
                                                   "VersandInformation->VersandgebuehrenBrutto",
                                                   "ZahlungsInformation->Bezeichnung",
                                                   "ZahlungsInformation->ZahlungsgebuehrenBrutto"
                                                };
            // Each entry has the form "Object->Member": the part before the arrow is the
            // registered object (Bestellung for the order template) or, for addresses, the
            // instance type, and the part after it a member marked Selektiert above. The list
            // gives the 19 columns shown at the start and their order.
            dgvDaten.InitialeFelderkonfigurationFestlegen(tmpFelderConfig);

            #endregion
        }

        /// <summary>
        /// Registriert nach außen gerichtete Events
        /// </summary>
        private void EventsRegistrieren()
        {
            #region Eigene Events

            (Model as NcExportBaseFilterAuftraegeModel).AuftraegeAbgerufenEvent += SetBestellungenGridSource;
            // Fetch results arrive through the model subscription above; selection changes in the
            // main grid drive the detail tabs through this handler.
            dgvDaten.SelectionChanged += dgvBestellungenSelectionChangedEventHandler;

            #endregion
        }

        #endregion

        #region Methoden

        #region Oeffentlich

        /// <summary>
        /// Methode, die die Exportschnittstelle auffordert, die Aufträge abzufragen
        /// </summary>
        /// <param name="pFilterwerte">Die vom Anwender bestimmten Filterwerte</param>
        protected virtual void AuftraegeAbfrufen(Dictionary<string, string> pFilterwerte)
        {
            // The event is raised with the filter values; the order list comes back separately
            // through the model's AuftraegeAbgerufenEvent and SetBestellungenGridSource.
            AuftraegeAbrufenEvent(pFilterwerte);
            // Started after the request has been handed on; SetBestellungenGridSource closes this
            // display once the grid has been filled.
            StatusAnzeigenStarten(Uebersetzungen.Texte.ID_52, Uebersetzungen.Texte.ID_53);
        }

        #endregion

        #region Nicht-Oeffentlich

        /// <summary>
        /// Methode, die den Grid mit den Bestellungen befüllt
        /// </summary>
        private void AuftraegeDataGridBefuellen(List<NiToBestellung> pAuftraegeTos)
        {
            // One record per order; the variable is reused for each pass of the loop.
            NcDatensatz tmpDatensatz;

            // Any exception while building or adding records, including a null order list, which
            // fails in the loop, is caught and written to the log instead of reaching the event
            // source.
            try
            {
                // Layout is suspended while the records are added so the grid does not redraw once
                // per order.
                dgvDaten.SuspendLayout();
                // All records are collected first and handed to the grid in a single call.
                List<NcDatensatz> tmpAuftraege = new List<NcDatensatz>();

                //Auftraege in Grid einspeisen
                foreach (NiToBestellung tmpAuftrag in pAuftraegeTos)
                {
                    //Datensatz anlegen.
                    tmpDatensatz = new NcDatensatz(tmpAuftrag);
                    // TOListe holds every object whose fields this record can show, starting with
                    // the order. For example, an order with a customer but no bank connection,
                    // payment information with a condition and no shipping information gives the
                    // list order, customer, payment information, condition.
                    tmpDatensatz.TOListe.Add(tmpAuftrag);

                    #region ParentTos einbinden

                    // Each related object is added only when present; a missing one leaves its
                    // columns empty instead of failing.
                    if (tmpAuftrag.Kunde != null)
                    {
                        tmpDatensatz.TOListe.Add(tmpAuftrag.Kunde);
                        // The bank connection hangs off the customer, so it can only be added when
                        // a customer exists.
                        if (tmpAuftrag.Kunde.Bankverbindung != null)
                        {
                            tmpDatensatz.TOListe.Add(tmpAuftrag.Kunde.Bankverbindung);
                        }
                    }

                    if (tmpAuftrag.ZahlungsInformation != null)
                    {
                        tmpDatensatz.TOListe.Add(tmpAuftrag.ZahlungsInformation);

                        // The payment condition hangs off the payment information and is checked
                        // only inside that branch.
                        if (tmpAuftrag.ZahlungsInformation.ZahlungsKondition != null)
                        {
                            tmpDatensatz.TOListe.Add(tmpAuftrag.ZahlungsInformation.ZahlungsKondition);
                        }
                    }


                    if (tmpAuftrag.VersandInformation != null)
                    {
                        tmpDatensatz.TOListe.Add(tmpAuftrag.VersandInformation);
                    }


                    // Both addresses are NcToAdresse, so they go into InstanzTOListe keyed by the
                    // same instance types used when their columns were registered; TOListe alone
                    // could not tell the two apart.
                    if (tmpAuftrag.Rechnungsadresse != null)
                    {
                        tmpDatensatz.InstanzTOListe.Add(NeInstanzTypen.Rechnungsadresse, tmpAuftrag.Rechnungsadresse);
                    }

                    if (tmpAuftrag.Lieferadresse != null)
                    {
                        tmpDatensatz.InstanzTOListe.Add(NeInstanzTypen.Lieferadresse, tmpAuftrag.Lieferadresse);
                    }

                    #endregion

                    //Datensatz dem Datensatzpool hinzufügen    
                    tmpAuftraege.Add(tmpDatensatz);
                }

                //Datensätze dem Datagrid hinzufügen
                dgvDaten.DatensaetzeHinzufuegen(tmpAuftraege);
            }
            catch (Exception ex)
            {
                // Logged under the model's process with its automation flag and a translated
                // message text that carries the exception message.
                GalmeVio.Framework.General.NcEnvironment.Log.Error(Model.Vorgang, ex, Model.ExportFilter.Automatisiert, GalmeVio.Framework.Uebersetzungen.Texte.ID_54, ex.Message);
            }
            finally
            {
                // Restores normal layout once all records have been added, or after an error.
                dgvDaten.ResumeLayout();
            }

        }

        /// <summary />
        private void DetailElementeBefuellen(NcToBestellung pAuftragsTo)
        {
            // Only one detail element is kept at a time: the previous one is removed before the
            // new order is shown.
            AlleDetailElementeLoeschen();

            // The wrapper may carry a null order when the grid's main object was not an
            // NcToBestellung; the fill methods then show empty lists.
            NcDetailElementToBestellung tmpDetailElement = new NcDetailElementToBestellung(pAuftragsTo);

            DetailElementHinzufuegen(tmpDetailElement);
            // Selecting the element leads, through the base view, to DetailElementSelektiert,
            // which fills the tabs from the wrapped order.
            DetailElementSelektieren(tmpDetailElement);
        }

        /// <summary>
        /// Wird ausgelöst, wenn ein Detailelement geklickt wurde
        /// </summary>
        protected override void DetailElementSelektiert(object pDetailElement)
        {
            // The current tab is read before any tabs might be cleared, so the user stays on the
            // same tab (for example "Gebuehrenliste") after the view is rebuilt or refilled.
            string tmpSelectedView = SelektierteDetailAnsichtenAbrufen();

            //Defensive Programmierung
            if (pDetailElement == null)
                return;

            // Other element types skip tab handling and only restore the tab choice and update
            // mSelectedDetailElement.
            if (pDetailElement is NcDetailElementToBestellung)
            {
                // The tabs are rebuilt only when no element was shown before or the previous one
                // had a different exact type. After the startup call from Initialisierung this is
                // false for every order, so later selections only refill the existing tabs.
                if (mSelectedDetailElement == null || mSelectedDetailElement.GetType() != typeof(NcDetailElementToBestellung))
                {
                    // The old tabs are removed first so the four keys added next do not collide
                    // with existing ones.
                    AlleDetailAnsichtenLoeschen();
                    BestellungenAnsichtenErstellen((pDetailElement as NcDetailElementToBestellung).To);
                }

                // Runs after the optional rebuild in both cases, so new and reused tabs alike show
                // the given order.
                BestellungenAnsichtenBefuellen((pDetailElement as NcDetailElementToBestellung).To);
            }

            //Selektierte Ansicht selektieren
            DetailAnsichtSelektieren(tmpSelectedView);

            //Selektiertes Detailelement sichern
            mSelectedDetailElement = pDetailElement;
        }


        /// <summary />
        private void BestellPositionsAnsichtenErstellen(NiToBestellPosition pBestellPosition)
        {
        }

        /// <summary />
        private void BestellungenAnsichtenErstellen(NiToBestellung pToBestellung)
        {
            // Creates the tabs in a fixed order under the keys Auftragsuebersicht,
            // Auftragspositionsliste, Gebuehrenliste and Gutschriftenliste; each Befuellen method
            // looks its tab up by the same key.
            BestellungUebersichtErstellen(pToBestellung);
            BestellungPositionlisteErstellen(pToBestellung);
            BestellungGebuehrenlisteErstellen(pToBestellung);
            BestellungGutschriftenlisteErstellen(pToBestellung);
        }

        /// <summary />
        private void BestellungenAnsichtenBefuellen(NiToBestellung pToBestellung)
        {
            // Each fill method fetches its tab by key and loads the order into it; a null order
            // gives empty lists.
            BestellungUebersichtBefuellen(pToBestellung);
            BestellungPositionlisteBefuellen(pToBestellung);
            BestellungGebuehrenlisteBefuellen(pToBestellung);
            BestellungGutschriftenlisteBefuellen(pToBestellung);
        }

        /// <summary />
        private void BestellungUebersichtErstellen(NiToBestellung pToBestellung)
        {
            //Detailansicht für Auftragsübersicht erstellen
            NcAuftragsuebersichtDetailansicht tmpDetailView = new NcAuftragsuebersichtDetailansicht();

            // The first argument is the lookup key used again by BestellungUebersichtBefuellen,
            // the second the tab caption.
            DetailAnsichtErstellen("Auftragsuebersicht", "Übersicht", tmpDetailView);
        }

        /// <summary />
        private void BestellungUebersichtBefuellen(NiToBestellung pToBestellung)
        {
            // The key must equal the one used in BestellungUebersichtErstellen; unlike the list
            // tabs, the result is used without a null check.
            NcAuftragsuebersichtDetailansicht tmpDetailView = (NcAuftragsuebersichtDetailansicht)DetailAnsichtControlAbrufen("Auftragsuebersicht");

            // The overview control receives the whole order together with the model's process.
            tmpDetailView.AuftragSetzen(pToBestellung, Model.Vorgang);
        }

        /// <summary />
        private void BestellungPositionlisteErstellen(NiToBestellung pToBestellung)
        {
            // A fresh detail grid is created on every rebuild; DetailAnsichtErstellen takes it
            // over as the tab's content.
            NcExtendedDataGridView tmpDetailView = new NcExtendedDataGridView();

            #region Initialisierung

            // Detail rows are for reading only: record selection is off and new records default to
            // selected.
            tmpDetailView.DatensatzAuswahl = false;
            tmpDetailView.DatensatzAuswahlStandardwert = true;
            // Shows row numbers, so positions can be referred to by their place in the list.
            tmpDetailView.Nummerierung = true;
            // Process and instance name tie this grid to the model's process; the instance name
            // equals the tab key given to DetailAnsichtErstellen below.
            tmpDetailView.Vorgang = Model.Vorgang;
            tmpDetailView.VorgangInstanz = "Auftragspositionsliste";
            tmpDetailView.Dock = DockStyle.Fill;

            #endregion

            #region Rechnungspositionsliste-Initialisierung

            // Position fields; the position is the main object of each row and its unit is added
            // as a related object.
            NcTkBestellPosition tmpBestellpositionen = new NcTkBestellPosition
                                                           {
                                                               ArtikelNr = NeToMemberStatus.Selektiert,
                                                               AuftragsPositionNrExtern = NeToMemberStatus.Selektiert,
                                                               Beschreibung = NeToMemberStatus.Selektiert,
                                                               Bezeichnung = NeToMemberStatus.Selektiert,
                                                               Bruttopreis = NeToMemberStatus.Selektiert,
                                                               Bruttorabatt = NeToMemberStatus.Selektiert,
                                                               EAN = NeToMemberStatus.Selektiert,
                                                               Freifeld1 = NeToMemberStatus.Selektiert,
                                                               Freifeld2 = NeToMemberStatus.Selektiert,
                                                               Freifeld3 = NeToMemberStatus.Selektiert,
                                                               Freifeld4 = NeToMemberStatus.Selektiert,
                                                               Freifeld5 = NeToMemberStatus.Selektiert,
                                                               Freifeld6 = NeToMemberStatus.Selektiert,
                                                               Freifeld7 = NeToMemberStatus.Selektiert,
                                                               Freifeld8 = NeToMemberStatus.Selektiert,
                                                               Freifeld9 = NeToMemberStatus.Selektiert,
                                                               Freifeld10 = NeToMemberStatus.Selektiert,
                                                               Gewicht = NeToMemberStatus.Selektiert,
                                                               KurzBeschreibung = NeToMemberStatus.Selektiert,
                                                               Menge = NeToMemberStatus.Selektiert,
                                                               Nettopreis = NeToMemberStatus.Selektiert,
                                                               Nettorabatt = NeToMemberStatus.Selektiert,
                                                               Steuersatz = NeToMemberStatus.Selektiert,
                                                           };



            // Unit fields; the start column list uses only its Bezeichnung.
            NcTkEinheit tmpEinheit = new NcTkEinheit
                                         {
                                             Beschreibung = NeToMemberStatus.Selektiert,
                                             Bezeichnung = NeToMemberStatus.Selektiert,
                                             Name = NeToMemberStatus.Selektiert
                                         };

            // Same flag pattern as the main grid: the position with false as main object, the unit
            // with true as related object.
            tmpDetailView.FelderTKHinzufuegen(tmpBestellpositionen, new NcToBestellPosition(), false);
            tmpDetailView.FelderTKHinzufuegen(tmpEinheit, new NcToEinheit(), true);

            #endregion

            #region Grid-Initialisierung

            //Initialisierung wie Felder angezeigt werden sollen
            List<string> tmpFelderConfig = new List<string>
                                               {
                                                   "BestellPosition->ArtikelNr",
                                                   "BestellPosition->Menge",
                                                   "Einheit->Bezeichnung",
                                                   "BestellPosition->Bezeichnung",
                                                   "BestellPosition->Bruttopreis",
                                                   "BestellPosition->Nettopreis",
                                                   "BestellPosition->EAN",
                                                   "BestellPosition->Gewicht",
                                                   "BestellPosition->Steuersatz",
                                                   "BestellPosition->AuftragsPositionNrExtern",
                                                   "BestellPosition->Freifeld1",
                                                   "BestellPosition->Freifeld2",
                                                   "BestellPosition->Freifeld3"
                                                };

            // Sets the 13 columns shown at the start, in the order given, each naming a member
            // marked Selektiert above.
            tmpDetailView.InitialeFelderkonfigurationFestlegen(tmpFelderConfig);

            #endregion

            // Registers the grid as a tab with the key used by BestellungPositionlisteBefuellen.
            DetailAnsichtErstellen("Auftragspositionsliste", "Positionen", tmpDetailView);
        }

        /// <summary />
        private void BestellungPositionlisteBefuellen(NiToBestellung pToBestellung)
        {
            // Looks the grid up by the same key it was created with; a null result skips filling.
            NcExtendedDataGridView tmpDetailView = (NcExtendedDataGridView)DetailAnsichtControlAbrufen("Auftragspositionsliste");

            if (tmpDetailView != null)
            {
                // The list is handed to the grid even when it stays empty, e.g. for a null order
                // or an order without positions.
                List<NcDatensatz> tmpDatensaetze = new List<NcDatensatz>();

                //Positionen im Grid einspeisen
                if (pToBestellung != null)
                {
                    if (pToBestellung.Positionen != null)
                    {
                        NcDatensatz tmpDatensatz;

                        // One row per position, in the order the order object lists them.
                        foreach (NiToBestellPosition tmpRechPos in pToBestellung.Positionen)
                        {
                            //Datensatz anlegen.
                            tmpDatensatz = new NcDatensatz(tmpRechPos);
                            // The position is both the row's main object and the first entry of
                            // its object list.
                            tmpDatensatz.TOListe.Add(tmpRechPos);

                            // Positions without a unit still get a row; only the unit column stays
                            // empty.
                            if (tmpRechPos.Einheit != null)
                            {
                                tmpDatensatz.TOListe.Add(tmpRechPos.Einheit);
                            }

                            //Datensatz dem Datensatzpool hinzufügen    
                            tmpDatensaetze.Add(tmpDatensatz);
                        }
                    }
                }

                // All rows are added in one call after the loop.
                tmpDetailView.DatensaetzeHinzufuegen(tmpDatensaetze);
            }
        }

        /// <summary />
        private void BestellungGebuehrenlisteErstellen(NiToBestellung pToBestellung)
        {
            // Fee grid, set up like the position grid but without a related object type.
            NcExtendedDataGridView tmpDetailView = new NcExtendedDataGridView();

            #region Initialisierung

            tmpDetailView.DatensatzAuswahl = false;
            tmpDetailView.DatensatzAuswahlStandardwert = true;
            tmpDetailView.Nummerierung = true;
            tmpDetailView.Vorgang = Model.Vorgang;
            // The instance name again equals the tab key used for creation and lookup.
            tmpDetailView.VorgangInstanz = "Gebuehrenliste";
            tmpDetailView.Dock = DockStyle.Fill;

            #endregion

            #region Gebuehrenliste-Initialisierung

            // Fee fields; the start column list shows every marked member but Name.
            NcTkGebuehr tmpGebuehren = new NcTkGebuehr
                                           {
                                               Beschreibung = NeToMemberStatus.Selektiert,
                                               Bezeichnung = NeToMemberStatus.Selektiert,
                                               GebuehrBrutto = NeToMemberStatus.Selektiert,
                                               GebuehrNetto = NeToMemberStatus.Selektiert,
                                               Steuersatz = NeToMemberStatus.Selektiert,
                                               Name = NeToMemberStatus.Selektiert,
                                           };

            // Fees have no related object, so only this one template is registered, as the main
            // object.
            tmpDetailView.FelderTKHinzufuegen(tmpGebuehren, new NcToGebuehr(), false);

            #endregion

            #region Grid-Initialisierung

            //Initialisierung wie Felder angezeigt werden sollen
            List<string> tmpFelderConfig = new List<string>
                                               {
                                                   "Gebuehr->Bezeichnung",
                                                   "Gebuehr->Beschreibung",
                                                   "Gebuehr->GebuehrBrutto",
                                                   "Gebuehr->GebuehrNetto",
                                                   "Gebuehr->Steuersatz",
                                               };

            // Five fee columns are shown at the start, in the order listed.
            tmpDetailView.InitialeFelderkonfigurationFestlegen(tmpFelderConfig);

            #endregion

            // The key "Gebuehrenliste" is what BestellungGebuehrenlisteBefuellen looks up.
            DetailAnsichtErstellen("Gebuehrenliste", "Gebühren", tmpDetailView);
        }

        /// <summary />
        private void BestellungGebuehrenlisteBefuellen(NiToBestellung pToBestellung)
        {
            // A null lookup result leaves the fee tab untouched.
            NcExtendedDataGridView tmpDetailView = (NcExtendedDataGridView)DetailAnsichtControlAbrufen("Gebuehrenliste");

            if (tmpDetailView != null)
            {
                // An empty list is handed over for a null order or a null fee list.
                List<NcDatensatz> tmpDatensaetze = new List<NcDatensatz>();

                //Gebuehren im Grid einspeisen
                if (pToBestellung != null)
                {
                    if (pToBestellung.Gebuehren != null)
                    {
                        NcDatensatz tmpDatensatz;

                        // One row per fee; each row holds only the fee itself.
                        foreach (NiToGebuehr tmpGebuehr in pToBestellung.Gebuehren)
                        {
                            //Datensatz anlegen.
                            tmpDatensatz = new NcDatensatz(tmpGebuehr);
                            tmpDatensatz.TOListe.Add(tmpGebuehr);

                            //Datensatz dem Datensatzpool hinzufügen    
                            tmpDatensaetze.Add(tmpDatensatz);
                        }
                    }
                }

                // Rows are added in one call after the loop.
                tmpDetailView.DatensaetzeHinzufuegen(tmpDatensaetze);
            }
        }

        /// <summary />
        private void BestellungGutschriftenlisteErstellen(NiToBestellung pToBestellung)
        {
            // Credit grid, set up the same way as the fee grid.
            NcExtendedDataGridView tmpDetailView = new NcExtendedDataGridView();

            #region Initialisierung

            tmpDetailView.DatensatzAuswahl = false;
            tmpDetailView.DatensatzAuswahlStandardwert = true;
            tmpDetailView.Nummerierung = true;
            tmpDetailView.Vorgang = Model.Vorgang;
            // Matches the tab key given to DetailAnsichtErstellen below.
            tmpDetailView.VorgangInstanz = "Gutschriftenliste";
            tmpDetailView.Dock = DockStyle.Fill;

            #endregion

            #region Gutschriftenliste-Initialisierung

            // Credit fields; the start column list shows every marked member but Name.
            NcTkGutschrift tmpGebuehren = new NcTkGutschrift
                                              {
                                                  Beschreibung = NeToMemberStatus.Selektiert,
                                                  Bezeichnung = NeToMemberStatus.Selektiert,
                                                  GutschriftBrutto = NeToMemberStatus.Selektiert,
                                                  GutschriftNetto = NeToMemberStatus.Selektiert,
                                                  Steuersatz = NeToMemberStatus.Selektiert,
                                                  Name = NeToMemberStatus.Selektiert,
                                              };

            // Registers the credit template as the grid's only field source and main object.
            tmpDetailView.FelderTKHinzufuegen(tmpGebuehren, new NcToGutschrift(), false);

            #endregion

            #region Grid-Initialisierung

            //Initialisierung wie Felder angezeigt werden sollen
            List<string> tmpFelderConfig = new List<string>
                                               {
                                                   "Gutschrift->Bezeichnung",
                                                   "Gutschrift->Beschreibung",
                                                   "Gutschrift->GutschriftBrutto",
                                                   "Gutschrift->GutschriftNetto",
                                                   "Gutschrift->Steuersatz",
                                               };

            // Five credit columns are shown at the start, prefixed with "Gutschrift".
            tmpDetailView.InitialeFelderkonfigurationFestlegen(tmpFelderConfig);

            #endregion

            // The key "Gutschriftenliste" is what BestellungGutschriftenlisteBefuellen looks up.
            DetailAnsichtErstellen("Gutschriftenliste", "Gutschriften", tmpDetailView);
        }

        /// <summary />
        private void BestellungGutschriftenlisteBefuellen(NiToBestellung pToBestellung)
        {
            // Skips filling when no tab is registered under this key.
            NcExtendedDataGridView tmpDetailView = (NcExtendedDataGridView)DetailAnsichtControlAbrufen("Gutschriftenliste");

            if (tmpDetailView != null)
            {
                // Stays empty when the order or its credit list is null.
                List<NcDatensatz> tmpDatensaetze = new List<NcDatensatz>();

                //Gutschriften im Grid einspeisen
                if (pToBestellung != null)
                {
                    if (pToBestellung.Gutschriften != null)
                    {
                        NcDatensatz tmpDatensatz;

                        // One row per credit, holding only that credit.
                        foreach (NiToGutschrift tmpGutschrift in pToBestellung.Gutschriften)
                        {
                            //Datensatz anlegen.
                            tmpDatensatz = new NcDatensatz(tmpGutschrift);
                            tmpDatensatz.TOListe.Add(tmpGutschrift);

                            //Datensatz dem Datensatzpool hinzufügen    
                            tmpDatensaetze.Add(tmpDatensatz);
                        }
                    }
                }

                // Adds all credit rows in one call.
                tmpDetailView.DatensaetzeHinzufuegen(tmpDatensaetze);
            }
        }

        #endregion

        #endregion

        #region AUTOGEN

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets the base view release its own controls after the designer components.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NcExportBaseFilterAuftraegeView));
            this.btnBestellungenAbrufen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            this.btnBestellungenUebertragen = new GalmeVio.Framework.GUI.Steuerelemente.NcButton(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).BeginInit();
            this.scDataGridSplitter.Panel2.SuspendLayout();
            this.scDataGridSplitter.SuspendLayout();
            this.pnlTransferDatenAuswahl.SuspendLayout();
            this.pnlButtonleite.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            resources.ApplyResources(this.pnlFilter, "pnlFilter");
            // 
            // scDataGridSplitter
            // 
            resources.ApplyResources(this.scDataGridSplitter, "scDataGridSplitter");
            // 
            // pnlTransferDatenAuswahl
            // 
            resources.ApplyResources(this.pnlTransferDatenAuswahl, "pnlTransferDatenAuswahl");
            // 
            // pnlButtonleite
            // 
            this.pnlButtonleite.Controls.Add(this.btnBestellungenUebertragen);
            this.pnlButtonleite.Controls.Add(this.btnBestellungenAbrufen);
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
            // btnBestellungenAbrufen
            // 
            this.btnBestellungenAbrufen.EmbeddedHelpIDs = null;
            this.btnBestellungenAbrufen.HelpID = null;
            resources.ApplyResources(this.btnBestellungenAbrufen, "btnBestellungenAbrufen");
            this.btnBestellungenAbrufen.Name = "btnBestellungenAbrufen";
            this.btnBestellungenAbrufen.UseVisualStyleBackColor = true;
            this.btnBestellungenAbrufen.Click += new System.EventHandler(this.buttonBestellungenAbfragen_Click);
            // 
            // btnBestellungenUebertragen
            // 
            this.btnBestellungenUebertragen.EmbeddedHelpIDs = null;
            this.btnBestellungenUebertragen.HelpID = null;
            resources.ApplyResources(this.btnBestellungenUebertragen, "btnBestellungenUebertragen");
            this.btnBestellungenUebertragen.Name = "btnBestellungenUebertragen";
            this.btnBestellungenUebertragen.UseVisualStyleBackColor = true;
            this.btnBestellungenUebertragen.Click += new System.EventHandler(this.buttonBestellungenUebertragen_Click);
            // 
            // NcExportBaseFilterAuftraegeView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            DatenAuswahlPanelAktiv = false;
            this.Name = "NcExportBaseFilterAuftraegeView";
            this.scDataGridSplitter.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.scDataGridSplitter)).EndInit();
            this.scDataGridSplitter.ResumeLayout(false);
            this.pnlTransferDatenAuswahl.ResumeLayout(false);
            this.pnlButtonleite.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Created in InitializeComponent; its Click runs buttonBestellungenAbfragen_Click.
        /// </summary>
        private NcButton btnBestellungenAbrufen;
        /// <summary>
        /// Created in InitializeComponent; its Click runs buttonBestellungenUebertragen_Click.
        /// </summary>
        private NcButton btnBestellungenUebertragen;
        #endregion
    }
}
