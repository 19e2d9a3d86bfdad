/*
 * Holds the customer's licence state and answers rights and quota questions for the rest of the
 * program through one shared instance. Initialisieren builds the licence-server proxy, and it must
 * run before any other call. PruefeLizenzSchluessel then validates or asks for the key and loads
 * the customer record via KundendatenAbrufen. That load also enforces the single-instance rule and
 * raises KundeAbgerufenEvent. The rights tree is fetched lazily on the first PruefeRecht and
 * flattened into mOfflineRechte. Transfer methods read the month's counts from the licence server
 * and report each transfer to it and to two redundant client servers, where the second is tried
 * only when the first fails.
 */
namespace GalmeVio.Framework.Programmsteuerung.Rechteverwaltung
{
    /// <summary>
    /// Stateful singleton: the key, the customer object, the flattened rights map and the cloud
    /// flag live for the whole process once loaded.
    /// </summary>
    public class NcRechteverwaltung : GalmeVio.Common.Framework.NiRechteverwaltung
    {
        /// <summary>
        /// Loads the customer on first access, but only once a key is known. KundendatenAbrufen
        /// swallows its own errors, so this can still return null when the server call failed.
        /// </summary>
        public GalmeVio.Common.NiKunde Kunde { get { if (this.mKunde == null && !(string.IsNullOrEmpty(this.mRegistrierungsschluessel))) { this.KundendatenAbrufen(); } return this.mKunde; } }
        /// <summary>
        /// Creates the instance on the first read. The setter replaces it outright, so later reads
        /// get whatever was assigned, null included, which causes a fresh instance to be created.
        /// </summary>
        public static GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung Handle { get { if (mHandle == null) { mHandle = new NcRechteverwaltung(); } return mHandle; } set { mHandle = value; } }
        public string Registrierungsschluessel { get { return this.mRegistrierungsschluessel; } private set { this.mRegistrierungsschluessel = value; } }
        /// <summary>
        /// Reset to false by Initialisieren; nothing else in this class sets it.
        /// </summary>
        public bool BackupSystemAktiv { get; private set; }
        /// <summary>
        /// Set from the server's customer record in KundendatenAbrufen; AlleKundenRechteAbrufen
        /// refuses to load rights while this is still zero or negative.
        /// </summary>
        public int KundenID { get; private set; }
        private static GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung mHandle;
        private GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcKunde mKunde;
        private int mKundenID;
        /// <summary>
        /// Created once by Initialisieren; every licence-server call goes through it, so calling
        /// anything before Initialisieren fails at this reference.
        /// </summary>
        private GalmeVio.Framework.LizenzWebservice.LizenzWebServicePortTypeClient mOscWareLizenzWebService;
        #region Attribute
        private string mRegistrierungsschluessel = string.Empty;
        /// <summary>
        /// Tri-state cache for PruefenObOscWareInDerCloudAusgefuehrtWird: null means not yet
        /// decided, after which the first answer is kept for the instance's lifetime.
        /// </summary>
        private System.Nullable<bool> mOscWareLaueftInDerCloud = default(System.Nullable<bool>);
        /// <summary>
        /// Flat map from rights path (module names joined by "-&gt;") to status, filled by
        /// EinzelnesRechtZusammensetzen and PruefeAufServiceBetrieb; an empty map is what triggers
        /// loading in PruefeRecht.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, GalmeVio.Common.Enumerations.NeRechteStatus> mOfflineRechte = new System.Collections.Generic.Dictionary<string, GalmeVio.Common.Enumerations.NeRechteStatus>();
        #endregion
        #region Konstruktoren
        /// <summary>
        /// Private so that instances come only through Handle.
        /// </summary>
        private NcRechteverwaltung()
        {
        }
        #endregion

        /// <summary>
        /// Raised at the end of a successful KundendatenAbrufen with the freshly built customer;
        /// not raised when loading fails.
        /// </summary>
        public event GalmeVio.Common.Framework.NdKundeAbgerufen KundeAbgerufenEvent;

        #region Methoden
        /// <summary>
        /// Must be called before PruefeLizenzSchluessel or any server query, since it builds the
        /// proxy they all use.
        /// </summary>
        public void Initialisieren()
        {
            this.mOscWareLizenzWebService = WebServiceErstellen();
            this.BackupSystemAktiv = false;
        }

        /// <summary>
        /// Reads the stored key, checks it with the server and, if it is missing or rejected, opens
        /// the key dialog. An empty answer from the dialog shuts the program down. The accepted key
        /// is written back to the properties before the customer is loaded. The only return
        /// statement in the method returns true.
        /// </summary>
        public bool PruefeLizenzSchluessel()
        {
            NcPropRechteverwaltung propRechte = new NcPropRechteverwaltung();
            mRegistrierungsschluessel = propRechte.LizenzKey;
            if (string.IsNullOrEmpty(mRegistrierungsschluessel) || !PruefeSchluessel(mRegistrierungsschluessel))
            {
                // Called here, before the key dialog is shown, and again at the end of the method
                // once the customer has been loaded.
                GalmeVio.Framework.General.NcEnvironment.StartUpShutDown.Initialisieren();
                GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcLizenzkey lizenzKey = new GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcLizenzkey(GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung);
                mRegistrierungsschluessel = lizenzKey.RegistrierungsschluesselAbfragen();
                if (string.IsNullOrEmpty(mRegistrierungsschluessel))
                {
                    GalmeVio.Framework.General.NcEnvironment.StartUpShutDown.Shutdown();
                }

                // Clears the property cache so the write below is not based on the value read
                // before the dialog.
                propRechte.PropertyCacheLeeren();
            }

            propRechte.LizenzKey = mRegistrierungsschluessel;
            // The customer must be loaded here because the Testlizenz, Free and quota checks read
            // mKunde directly and would fail on null.
            this.KundendatenAbrufen();
            GalmeVio.Framework.General.NcEnvironment.StartUpShutDown.Initialisieren();
            return true;
        }

        /// <summary>
        /// Decides only by the loaded customer's licence type being the Demo value; the passed key
        /// plays no part.
        /// </summary>
        public bool PruefeTestlizenzVorhanden(string pLizenzschluessel)
        {
            if (mKunde.LizenzTyp == GalmeVio.Common.Enumerations.NeLizenzTyp.Demo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Both conditions are needed: the Free licence type together with an order quota of
        /// exactly 50; a Free customer with any other quota gets false.
        /// </summary>
        public bool PruefeFreeLizenzVorhanden()
        {
            if (mKunde.LizenzTyp == GalmeVio.Common.Enumerations.NeLizenzTyp.Free && mKunde.ErlaubteTransfermengeBestellungen == 50)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Counts six months from the registration day, comparing dates only. Example: registered
        /// four months ago gives roughly two months left; registered seven months ago leaves the
        /// zero TimeSpan.
        /// </summary>
        public System.TimeSpan PruefeRestlaufzeitFreeLizenz()
        {
            System.TimeSpan restlaufzeit = new System.TimeSpan(0);
            if (mKunde.RegistrierungsDatum.Date.AddMonths(6) > System.DateTime.Now.Date)
            {
                restlaufzeit = mKunde.RegistrierungsDatum.Date.AddMonths(6) - System.DateTime.Now.Date;
            }

            return restlaufzeit;
        }

        /// <summary>
        /// Always writes the test end date to pTestLizenzDatum, even when returning false, so
        /// callers can show it either way. Valid means strictly later than now, including time of
        /// day.
        /// </summary>
        public bool PruefeTestlizenzGueltig(string pLizenzschluessel, ref System.DateTime pTestLizenzDatum)
        {
            pTestLizenzDatum = mKunde.Testzeitraum;
            if (mKunde.Testzeitraum > System.DateTime.Now)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// False for an empty key without a server call. A reply with Erfolgreich false also gives
        /// false. Any exception, such as no connection, is logged and shuts the program down with a
        /// message.
        /// </summary>
        public bool PruefeSchluessel(string pLizenzschluessel)
        {
            if (string.IsNullOrEmpty(pLizenzschluessel))
            {
                return false;
            }

            try
            {
                GalmeVio.Framework.LizenzWebservice.GetLizenzVorhandenReturn status = this.mOscWareLizenzWebService.GetLizenzVorhanden(pLizenzschluessel);
                if (status.Erfolgreich == false)
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception exc)
            {
                GalmeVio.Framework.General.NcEnvironment.Log.Error(exc, false, exc.Message, new object[] { });
                GalmeVio.Framework.General.NcEnvironment.StartUpShutDown.Shutdown("Es konnte kein Verbindung zum OscWare Lizenzserver aufgebaut werden. Bitte prüfen Sie Ihre Internetverbindung und starten im Anschluss OscWare neu.");
            }

            return false;
        }

        /// <summary>
        /// Returns the allowed sub-rights below pSchluessel with the prefix and the two-character
        /// "-&gt;" separator removed, e.g. key "Artikel-&gt;Export" with pSchluessel "Artikel"
        /// yields "Export"; deeper paths keep their inner separators ("Export-&gt;Csv"). It reads
        /// mOfflineRechte as it is and never triggers loading, so it returns an empty list until
        /// PruefeRecht has filled the map.
        /// </summary>
        public System.Collections.Generic.List<string> GetRechte(string pSchluessel)
        {
            System.Collections.Generic.List<string> rechteKurz = new System.Collections.Generic.List<string>();
            foreach (System.Collections.Generic.KeyValuePair<string, GalmeVio.Common.Enumerations.NeRechteStatus> kvp in mOfflineRechte)
            {
                if (kvp.Key.StartsWith(pSchluessel) == true && kvp.Key != pSchluessel && kvp.Value == GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt)
                {
                    rechteKurz.Add(kvp.Key.Substring(pSchluessel.Length + 2, kvp.Key.Length - pSchluessel.Length - 2));
                }
            }

            return rechteKurz;
        }

        /// <summary>
        /// Needs a loaded customer with a positive KundenID; reading Kunde here may itself trigger
        /// KundendatenAbrufen. The service-mode check runs even when the rights reply was
        /// unsuccessful, but not after the early return.
        /// </summary>
        private void AlleKundenRechteAbrufen()
        {
            if (this.Kunde == null || KundenID <= 0)
            {
                return;
            }

            GalmeVio.Framework.LizenzWebservice.GetKundenRechte rechte = this.mOscWareLizenzWebService.GetKundenRechte(mRegistrierungsschluessel);
            if (rechte.Erfolgreich == true)
            {
                // The top level starts with an empty prefix and the Erlaubt status, so root
                // modules depend only on their own aktiv flag.
                EinzelnesRechtZusammensetzen(rechte.Inhalt.GetKundenRechteReturn1, string.Empty, GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt);
            }

            PruefeAufServiceBetrieb();
        }

        /// <summary>
        /// Walks the server's module tree depth-first. Each call first handles the children, then
        /// records its own path with the status passed in, so every node of the tree ends up in the
        /// map. Example: root "Artikel" active with child "Export" inactive stores
        /// "Artikel-&gt;Export" as Nicht_vorhanden, then "Artikel" as Erlaubt. An inactive parent
        /// forces all descendants to Nicht_vorhanden whatever their own flag says.
        /// </summary>
        private void EinzelnesRechtZusammensetzen(GalmeVio.Framework.LizenzWebservice.GetKundenRechteModul[] pKundenRechte, string pTeilKey, GalmeVio.Common.Enumerations.NeRechteStatus pWert)
        {
            if (pKundenRechte != null)
            {
                foreach (GalmeVio.Framework.LizenzWebservice.GetKundenRechteModul modul in pKundenRechte)
                {
                    string key = string.Empty;
                    if (false == string.IsNullOrEmpty(pTeilKey))
                    {
                        key = string.Format("{0}->{1}", pTeilKey, modul.ModulName);
                    }
                    else
                    {
                        key = modul.ModulName;
                    }

                    GalmeVio.Common.Enumerations.NeRechteStatus neuerWert = GalmeVio.Common.Enumerations.NeRechteStatus.Nicht_vorhanden;
                    if (modul.aktiv == 1)
                    {
                        if (pWert == GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt)
                        {
                            neuerWert = GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt; //Unterrechte werden an die Hauptrechte gebunden und dürfen nur aktiv sein wenn auch der Hauptknoten aktiv ist
                        }
                        else
                        {
                            neuerWert = GalmeVio.Common.Enumerations.NeRechteStatus.Nicht_vorhanden;
                        }
                    }
                    else
                    {
                        neuerWert = GalmeVio.Common.Enumerations.NeRechteStatus.Nicht_vorhanden;
                    }

                    // Recurses even when children is null; that call skips the loop and only
                    // records key itself.
                    EinzelnesRechtZusammensetzen(modul.children, key, neuerWert);
                }
            }

            //nur in der unteren Ebene zusammenbauen 
            if (!string.IsNullOrEmpty(pTeilKey) && false == mOfflineRechte.ContainsKey(pTeilKey))
            {
                mOfflineRechte.Add(pTeilKey, pWert);
            }
        }

        /// <summary>
        /// Rechtestatus vom Steuerelement anfragen . Diese werden im Rechtemanager entweder aus dem Internet abgerufen oder aus einer Offlinecache geladen.
        /// </summary>
        public GalmeVio.Common.Enumerations.NeRechteStatus PruefeRecht(string pRechtePfad, string pNameSteuerelement)
        {
            // Loads lazily on the first query. If the server returns no rights, the map stays
            // empty and every later call asks the server again.
            if (mOfflineRechte.Count <= 0)
            {
                this.AlleKundenRechteAbrufen();
            }

            // An unknown path is logged with the control's name and treated as InActiv rather than
            // throwing.
            if (!mOfflineRechte.ContainsKey(pRechtePfad))
            {
                GalmeVio.Framework.General.NcEnvironment.Log.Error(false, Uebersetzungen.Texte.ID_298, new object[] { pNameSteuerelement, pRechtePfad });
                return GalmeVio.Common.Enumerations.NeRechteStatus.InActiv;
            }

            return mOfflineRechte[pRechtePfad];
        }
        /// <summary>
        /// Prüft ob der Kunde eine Transferschranke bei den Bestellungen hat (Mietkunden) und die Anzahl überschritten ist.
        /// Diese Methode benutzt den Rückgabewert der Prozedur BestellungenTransferierenErlaubt(out int pRestmenge) und ignoriert der Rest.
        /// </summary>
        public bool BestellungenTransferierenErlaubt()
        {
            // The remaining amount is computed and thrown away.
            int rest = 0;
            return BestellungenTransferierenErlaubt(out rest);
        }

        /// <summary>
        /// Prüft ob der Kunde eine Transferschranke für Bestellungen hat (Mietkunden) und die Anzahl überschritten ist.
        /// Diese Methode benutzt den Rückgabewert pRestmenge in der zurückgegeben wird, wie viel Bestellungen noch Transferiert werden können
        /// und gibt einen Indikator zurück, ob es erlaubt ist zu transferieren.
        /// </summary>
        public bool BestellungenTransferierenErlaubt(out int pRestmenge)
        {
            pRestmenge = 0;
            // A zero quota or the unsuffixed licence type both mean unlimited, signalled by
            // int.MaxValue without asking the server.
            if (Kunde.ErlaubteTransfermengeBestellungen == 0 || Kunde.LizenzTyp == GalmeVio.Common.Enumerations.NeLizenzTyp.Vollversion)
            {
                pRestmenge = int.MaxValue;
                return true;
            }

            // Asks the licence server for the orders already reported for the current month;
            // failures surface as NexWarnException from that method.
            long bestellungenJeweilgerMonat = AnzahlBestelltransfersAbrufen(System.DateTime.Now);

            //Prüft ob ein Demokunde bereits eine Bestellung transferiert hat
            if (GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.Kunde.ErlaubteTransfermengeBestellungen < bestellungenJeweilgerMonat)
            {
                pRestmenge = 0;
                return false;
            }

            pRestmenge = System.Convert.ToInt32(GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.Kunde.ErlaubteTransfermengeBestellungen - bestellungenJeweilgerMonat);
            return true;
        }
        /// <summary>
        /// Teilt dem Rechtemanager mit, dass eine bestimmte Anzahl Bestellungen transferiert worden sind
        /// </summary>
        public void BestellungenTransferiert(GalmeVio.Framework.General.Vorgaenge.NiVorgang pVorgang, int pAnzahl)
        {
            // Reports to the client servers first; their failures are only logged. The
            // licence-server booking below may still throw.
            TransferMeldenNeu(pVorgang, pAnzahl, "Bestellungen");
            BestellungenTransferiert(pAnzahl);
        }
        /// <summary>
        /// Teilt dem Rechtemanager mit, dass eine bestimmte Anzahl Bestellungen transferiert worden sind
        /// </summary>
        public void BestellungenTransferiert(int pAnzahl)
        {
            // Books the orders on the licence server for the current month. The local counter
            // grows only after CreateTransfer returned, so a failed booking leaves it unchanged
            // and surfaces as NexWarnException.
            try
            {
                GalmeVio.Framework.LizenzWebservice.Transfertype transfer = new GalmeVio.Framework.LizenzWebservice.Transfertype();
                transfer.lizenz = this.mRegistrierungsschluessel;
                transfer.menge = pAnzahl;
                transfer.monat = System.DateTime.Now;
                transfer.transferart = "Bestellungen";
                this.mOscWareLizenzWebService.CreateTransfer(transfer);
                mKunde.AnzahlTransferierteBestellungen += pAnzahl;
            }
            catch (System.Exception exc)
            {
                throw new GalmeVio.Framework.General.Exceptions.NexWarnException(exc, Uebersetzungen.Texte.ID_299);
            }
        }

        /// <summary>
        /// Reports a single item transfer under the process's type name to the client servers, then
        /// to the licence server. Source and target interface names are also sent to the licence
        /// server, so that the counts in AnzahlArtikeltransfersAbrufen can be kept per route. No
        /// local counter is kept.
        /// </summary>
        public void ArtikelTransferiert(GalmeVio.Framework.General.Vorgaenge.NiVorgang pVorgang)
        {
            TransferMeldenNeu(pVorgang, 1, pVorgang.VorgangsArt + "");
            try
            {
                GalmeVio.Framework.LizenzWebservice.Transfertype transfer = new GalmeVio.Framework.LizenzWebservice.Transfertype();
                transfer.lizenz = this.mRegistrierungsschluessel;
                transfer.menge = 1;
                transfer.monat = System.DateTime.Now;
                transfer.quelle = pVorgang.ExportInterface.InterfaceName;
                transfer.ziel = pVorgang.ImportInterface.InterfaceName;
                transfer.transferart = pVorgang.VorgangsArt + "";
                this.mOscWareLizenzWebService.CreateTransfer(transfer);
            }
            catch (System.Exception exc)
            {
                throw new GalmeVio.Framework.General.Exceptions.NexWarnException(exc, Uebersetzungen.Texte.ID_300);
            }
        }

        /// <summary>
        /// Does nothing when the service command file exists and has "ModulRegistrierenAus" active.
        /// It needs a loaded customer because the key is read from mKunde.
        /// </summary>
        public void VorgangRegistrieren(string pVorgangName, string pArtikelNummer)
        {
            GalmeVio.Framework.Diagnose.Service.NcServiceHelper service = GalmeVio.Framework.Diagnose.Service.NcServiceHelper.Instance;
            if ((service.KommandoDateiExistiert == true) && (service.KommandoAktiv("ModulRegistrierenAus")) == true)
            {
                return;
            }

            // Benutzung von Webservice zum Mitteilen der VorgangsRegistrierung
            System.Collections.Generic.KeyValuePair<string, string>[] clUrls = GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung.GetClientWebServiceUrls();
            string regKey = this.mKunde.Registrierungsschluessel;
            // 2019-09-07 Erfahrungsgemäß schalten immer beide Server synchron, wenn einer nicht erreichbar ist
            if (VorgangRegistrierenAufruf(regKey, pVorgangName, pArtikelNummer, clUrls[0].Value) == false)
            {
                VorgangRegistrierenAufruf(regKey, pVorgangName, pArtikelNummer, clUrls[1].Value);
            }

        }

        /// <summary>
        /// Builds a new client for the given URL on each call and reduces every outcome to a bool.
        /// A null reply or Success false gives false, and exceptions are logged instead of being
        /// thrown.
        /// </summary>
        private bool VorgangRegistrierenAufruf(string pRegKey, string pVorgangName, string pArtikelNummer, string pServerUrl)
        {
            try
            {
                GalmeVio.Framework.ClientWebservice.IClientWebservice ws = GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung.ClientWebServiceErstellen(pServerUrl);
                GalmeVio.Framework.ClientWebservice.RegisterVorgangReturn data = null;
                data = ws.RegisterVorgang(pRegKey, pVorgangName, pArtikelNummer);
                if ((data == null) || (data.Success == false))
                {
                    GalmeVio.Framework.General.NcEnvironment.Log.Debug(false, string.Format("Aufruf VorgangRegistrieren-Webservice fehlgeschlagen: {0}", data.Content));
                    return false;
                }

                return true;
            }
            catch (System.Exception exc)
            {
                GalmeVio.Framework.General.NcEnvironment.Log.Error(false, string.Format("Aufruf VorgangRegistrieren-Webservice fehlgeschlagen: {0}", exc.Message));
            }

            return false;

        }

        /// <summary>
        /// Same primary-then-fallback pattern as VorgangRegistrieren, sending the customer ID
        /// instead of the key.
        /// </summary>
        private void TransferMeldenNeu(GalmeVio.Framework.General.Vorgaenge.NiVorgang pVorgang, int pAnzahl, string pTransferTyp)
        {
            // Benutzung von Webservice zum Mitteilen der ArtikelTransfers
            System.Collections.Generic.KeyValuePair<string, string>[] clUrls = GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung.GetClientWebServiceUrls();
            // 2019-09-07 Erfahrungsgemäß schalten immer beide Server synchron, wenn einer nicht erreichbar ist
            if (TransferMeldenNeuAufruf(pVorgang, pAnzahl, pTransferTyp, clUrls[0].Value) == false)
            {
                TransferMeldenNeuAufruf(pVorgang, pAnzahl, pTransferTyp, clUrls[1].Value);
            }

        }

        /// <summary>
        /// Sends the customer ID as text with the interface names of the process and the current
        /// time. A null reply, Success false or an exception all give false.
        /// </summary>
        private bool TransferMeldenNeuAufruf(GalmeVio.Framework.General.Vorgaenge.NiVorgang pVorgang, int pAnzahl, string pTransferTyp, string pServerUrl)
        {
            try
            {
                GalmeVio.Framework.ClientWebservice.IClientWebservice ws = GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung.ClientWebServiceErstellen(pServerUrl);
                GalmeVio.Framework.ClientWebservice.CreateTransferReturn data = null;
                string sKundenId = mKunde.KundenID.ToString();

                data = ws.CreateTransfer(sKundenId, pTransferTyp, pVorgang.ExportInterface.InterfaceName, pVorgang.ImportInterface.InterfaceName, System.DateTime.Now, pAnzahl);
                if ((data == null) || (data.Success == false))
                {
                    GalmeVio.Framework.General.NcEnvironment.Log.Debug(false, string.Format("Aufruf Transfer-Webservice fehlgeschlagen: {0}", data.Content));
                    return false;
                }

                return true;

            }
            catch (System.Exception exc)
            {
                GalmeVio.Framework.General.NcEnvironment.Log.Error(false, string.Format("Aufruf Transfer-Webservice fehlgeschlagen: {0}", exc.Message));
            }

            return false;

        }
        /// <summary>
        /// Prüft ob der Kunde eine Transferschranke bei den Artikel hat (Mietkunden) und die Anzahl überschritten ist.
        /// </summary>
        public bool ArtikelTransferierenErlaubt(GalmeVio.Framework.General.Vorgaenge.NiVorgang pVorgang)
        {
            if (Kunde.ErlaubteAnzahlArtikeltransfers == 0 ||
                Kunde.LizenzTyp == GalmeVio.Common.Enumerations.NeLizenzTyp.Vollversion ||
                Kunde.ErlaubteTransfermengeBestellungen > 50 //Pro Kunden
                || Kunde.ErlaubteTransfermengeBestellungen == 0) //OScware Enterprise
            {
                return true;
            }

            // The count is per source interface, target interface and process type for the current
            // month, not a total across all routes.
            long artikelJeweilgerMonat = AnzahlArtikeltransfersAbrufen(pVorgang);

            //Prüft ob ein Demokunde bereits einen Artikel transferiert hat
            if (GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.Kunde.ErlaubteAnzahlArtikeltransfers > artikelJeweilgerMonat)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the server's count for this route and month, or 0 when the reply has no content.
        /// Any exception, including a missing interface on pVorgang, becomes NexWarnException.
        /// </summary>
        public long AnzahlArtikeltransfersAbrufen(GalmeVio.Framework.General.Vorgaenge.NiVorgang pVorgang)
        {
            long lAnzahlArtikeltransfers = 0;

            try
            {
                GalmeVio.Framework.LizenzWebservice.GetTransfermengeInput transfer = new GalmeVio.Framework.LizenzWebservice.GetTransfermengeInput();
                transfer.lizenz = this.mRegistrierungsschluessel;
                transfer.monat = System.DateTime.Now;
                transfer.quelle = pVorgang.ExportInterface.InterfaceName;
                transfer.ziel = pVorgang.ImportInterface.InterfaceName;
                transfer.transferart = pVorgang.VorgangsArt + "";
                GalmeVio.Framework.LizenzWebservice.GetTransfermenge ergebnis = this.mOscWareLizenzWebService.GetTransfermenge(transfer);
                if (ergebnis.Inhalt != null)
                {
                    return ergebnis.Inhalt.GetTransfermengeReturn1;
                }
            }
            catch (System.Exception exc)
            {
                throw new GalmeVio.Framework.General.Exceptions.NexWarnException(exc, Uebersetzungen.Texte.ID_301);
            }

            return lAnzahlArtikeltransfers;
        }

        /// <summary>
        /// Only the month of pDatum matters to the server query; the type is fixed to
        /// "Bestellungen", and no source or target is given, so all routes are counted together.
        /// </summary>
        public long AnzahlBestelltransfersAbrufen(System.DateTime pDatum)
        {
            long lAnzahlBestelltransfers = 0;

            try
            {
                GalmeVio.Framework.LizenzWebservice.GetTransfermengeInput transfer = new GalmeVio.Framework.LizenzWebservice.GetTransfermengeInput();
                transfer.lizenz = this.mRegistrierungsschluessel;
                transfer.monat = pDatum;
                transfer.transferart = "Bestellungen";
                GalmeVio.Framework.LizenzWebservice.GetTransfermenge ergebnis = this.mOscWareLizenzWebService.GetTransfermenge(transfer);
                if (ergebnis.Inhalt != null)
                {
                    return ergebnis.Inhalt.GetTransfermengeReturn1;
                }
            }
            catch (System.Exception exc)
            {
                throw new GalmeVio.Framework.General.Exceptions.NexWarnException(exc, Uebersetzungen.Texte.ID_302);
            }

            return lAnzahlBestelltransfers;
        }

        /// <summary>
        /// Records on the licence server that an update happened; failure is only logged as a
        /// warning and does not stop the caller.
        /// </summary>
        public void NeuesUpdateDatumSetzen()
        {
            try
            {
                this.mOscWareLizenzWebService.SetProgrammUpdate(this.mRegistrierungsschluessel);
            }
            catch (System.Exception exc)
            {
                GalmeVio.Framework.General.NcEnvironment.Log.Warn(false, Uebersetzungen.Texte.ID_303, exc.Message);
            }
        }

        /// <summary>
        /// Any exception from the test call, whatever its cause, counts as unreachable.
        /// </summary>
        public bool WebServiceErreichbar()
        {
            try
            {
                this.mOscWareLizenzWebService.TestService();
                return true;
            }
            catch
            {
                return false;
            }

        }

        /// <summary>
        /// Builds a new customer object from the server reply. It then resets the local order
        /// counter to zero, looks up the cloud user and enforces the single-instance rule. All
        /// errors, including the one thrown for an unsuccessful reply, are caught and logged as
        /// warnings. A failure after the object was created leaves mKunde partly filled, and the
        /// event is not raised.
        /// </summary>
        internal void KundendatenAbrufen()
        {
            try
            {
                GalmeVio.Framework.LizenzWebservice.GetKundendaten kundendaten = this.mOscWareLizenzWebService.GetKundendaten(mRegistrierungsschluessel);
                if (kundendaten.Erfolgreich == false || kundendaten.Inhalt == null)
                {
                    throw new GalmeVio.Framework.General.Exceptions.NexException(Uebersetzungen.Texte.ID_304, kundendaten.Fehler);
                }

                GalmeVio.Framework.LizenzWebservice.GetKundendatenReturn kunde = kundendaten.Inhalt;

                // Assigned before the remaining calls so that the Kunde getter used by the cloud
                // check sees a non-null value and does not call this method again.
                mKunde = new GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcKunde();
                mKunde.KundenID = kunde.kunden_id;
                mKunde.KundenFirma = kunde.kunden_firma;
                mKunde.KundenName = kunde.kunden_name;
                mKunde.KundenVorname = kunde.kunden_vorname;
                mKunde.KundenStrasse = kunde.kunden_strasse;
                mKunde.KundenPLZ = kunde.kunden_plz;
                mKunde.KundenOrt = kunde.kunden_ort;
                mKunde.KundenTelefon = kunde.kunden_telefon;
                mKunde.KundenFax = kunde.kunden_fax;
                mKunde.KundenEmail = kunde.kunden_email;
                // Enum.Parse throws when the server's licence string is not a name of NeLizenzTyp;
                // the catch below then ends loading.
                mKunde.LizenzTyp = (GalmeVio.Common.Enumerations.NeLizenzTyp)System.Enum.Parse(typeof(GalmeVio.Common.Enumerations.NeLizenzTyp), kunde.kunden_lizenz_art);
                mKunde.Testzeitraum = kunde.kunden_datum_testlizenz;
                mKunde.Registrierungsschluessel = kunde.kunden_lizenz_key;
                mKunde.RegistrierungsDatum = kunde.kunden_datum_angelegt;
                mKunde.ErlaubteTransfermengeBestellungen = kunde.kunden_transfer_bestellungen;
                mKunde.ErlaubteAnzahlArtikeltransfers = kunde.kunden_transfer_artikel;
                mKunde.LetztesProgrammUpdate = kunde.kunden_datum_last_update;
                long bestellungenJeweilgerMonat = AnzahlBestelltransfersAbrufen(System.DateTime.Now);
                mKunde.AnzahlTransferierteBestellungen = 0;

                KundenID = kunde.kunden_id;

                // The cloud user is optional; without a successful reply CloudBenutzer keeps its
                // default and the machine-wide check below applies.
                GalmeVio.Framework.LizenzWebservice.GetClouddaten kundendatenCloud = this.mOscWareLizenzWebService.GetCloudConnection(mRegistrierungsschluessel);
                if (kundendatenCloud.Erfolgreich == true && kundendatenCloud.Inhalt != null)
                {
                    mKunde.CloudBenutzer = kundendatenCloud.Inhalt.user;
                }

                //Prüfen ob ein OscWare im Moment läuft
                if (string.IsNullOrEmpty(mKunde.CloudBenutzer) == false && PruefenObOscWareInDerCloudAusgefuehrtWird() == true)
                {
                    if (PruefenObOscWareBereitsLaeuft(true) == true)
                    {
                        GalmeVio.Framework.General.NcEnvironment.StartUpShutDown.Shutdown();
                    }
                }
                else if (PruefenObOscWareBereitsLaeuft(false) == true)
                {
                    GalmeVio.Framework.GUI.Steuerelemente.CustomDialog.NcCustomDialog dg = new GalmeVio.Framework.GUI.Steuerelemente.CustomDialog.NcCustomDialog("OscWare wird beendet", "OscWare wird auf diesem Rechner bereits ausgeführt, daher wird die aktuelle Instanz beendet.");
                    dg.ShowCustomDialog(null, GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.CustomDialogButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                    GalmeVio.Framework.General.NcEnvironment.StartUpShutDown.Shutdown();
                }

                if(KundeAbgerufenEvent != null)
                    KundeAbgerufenEvent(mKunde);
            }
            catch (System.Exception exc)
            {
                GalmeVio.Framework.General.NcEnvironment.Log.Warn(false, Uebersetzungen.Texte.ID_304, exc.Message);
            }
        }

        public bool PruefenObOscWareInDerCloudAusgefuehrtWird()
        {
            if (mOscWareLaueftInDerCloud != null)
            {
                return (bool)mOscWareLaueftInDerCloud;
            }

            if (string.IsNullOrEmpty(this.Kunde.CloudBenutzer) == false && string.IsNullOrEmpty(System.Environment.UserName) == false)
            {
                string cloudUser = this.Kunde.CloudBenutzer;
                int backSlashIndex = cloudUser.IndexOf("\\");
                if (backSlashIndex >= 0)
                {
                    cloudUser = cloudUser.Substring(backSlashIndex + 1);
                }

                if (System.Environment.UserName.ToLowerInvariant() == cloudUser.ToLowerInvariant())
                {
                    mOscWareLaueftInDerCloud = true;
                    return true;
                }
            }

            mOscWareLaueftInDerCloud = false;
            return false;
        }

        /// <summary>
        /// Prüft ob das OscWare bereits für den aktuellen Benutzer oder generell gestartet ist
        /// </summary>
        /// <param name="pNurFuerAktuellenBenutzerPruefen">Prüft ob bereits ein OscWare für den aktuell eingeloggten Benutzer gestartet ist</param>
        private bool PruefenObOscWareBereitsLaeuft(bool pNurFuerAktuellenBenutzerPruefen)
        {
            System.Diagnostics.Process[] aktiveProzesse = System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName);
            if (pNurFuerAktuellenBenutzerPruefen == false)
            {
                if (aktiveProzesse != null && aktiveProzesse.Length > 1) //läuft bereits eine andere Instanz im System
                {
                    return true;
                }

                return false;
            }
            else
            {
                string eingeloggterUser = System.Environment.UserName;
                System.Collections.Generic.List<System.Diagnostics.Process> prozesseFuerUser = new System.Collections.Generic.List<System.Diagnostics.Process>();
                foreach (System.Diagnostics.Process aktiverProzess in aktiveProzesse)
                {
                    string userName = GetProcessOwner(aktiverProzess.Id).ToLowerInvariant();
                    if (string.IsNullOrWhiteSpace(userName) == false && eingeloggterUser.ToLowerInvariant().Contains(userName))
                    {
                        prozesseFuerUser.Add(aktiverProzess);
                    }
                }

                if (prozesseFuerUser.Count > 1)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Liefert den Benutzer, unter dem der Prozess läuft
        /// </summary>
        private static string GetProcessOwner(int processId)
        {
            string query = "Select * From Win32_Process Where ProcessID = " + processId;
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(query);
            System.Management.ManagementObjectCollection processList = searcher.Get();

            foreach (System.Management.ManagementObject obj in processList)
            {
                string[] argList = new string[] { string.Empty };
                int returnVal = System.Convert.ToInt32(obj.InvokeMethod("GetOwner", argList));
                if (returnVal == 0)
                {
                    string owner = argList[0];
                    return owner;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Liefert ein Client-WebServiceObjekt mit passenden Endpunkt-Parametern für die übergebene Url.
        /// </summary>
        public static GalmeVio.Framework.ClientWebservice.IClientWebservice ClientWebServiceErstellen(string pUrl)
        {
            System.ServiceModel.EndpointAddress endPoint = new System.ServiceModel.EndpointAddress(pUrl);

            System.ServiceModel.BasicHttpBinding buddy = new System.ServiceModel.BasicHttpBinding();
            buddy.AllowCookies = false;
            // Open 20 s, send 30 min, receive 10 s, close 10 s. Buffer, message and pool limits
            // are 524288 bytes (512 KiB) each.
            buddy.OpenTimeout = new System.TimeSpan(0, 0, 20);
            buddy.SendTimeout = new System.TimeSpan(0, 30, 0);
            buddy.ReceiveTimeout = new System.TimeSpan(0, 0, 10);
            buddy.CloseTimeout = new System.TimeSpan(0, 0, 10);
            buddy.BypassProxyOnLocal = false;
            buddy.MaxBufferSize = 524288;
            buddy.MaxReceivedMessageSize = 524288;
            buddy.MaxBufferPoolSize = 524288;
            buddy.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
            buddy.TextEncoding = System.Text.Encoding.UTF8;
            buddy.ReaderQuotas.MaxDepth = 32;
            buddy.ReaderQuotas.MaxStringContentLength = 8192;
            buddy.ReaderQuotas.MaxArrayLength = 16384;
            buddy.ReaderQuotas.MaxBytesPerRead = 4096;
            buddy.ReaderQuotas.MaxNameTableCharCount = 16384;

            // The scheme decides the security mode: only URLs starting with "https" get transport
            // security, all others are sent unsecured.
            if (pUrl.StartsWith("https"))
            {
                // SSL
                buddy.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
            }
            else
            {
                buddy.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
            }

            buddy.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            buddy.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;
            buddy.Security.Transport.Realm = string.Empty;
            buddy.Security.Message.ClientCredentialType = System.ServiceModel.BasicHttpMessageCredentialType.UserName;
            buddy.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;

            // A new client is created per call; callers do not share or reuse it.
            GalmeVio.Framework.ClientWebservice.IClientWebservice ws = new GalmeVio.Framework.ClientWebservice.ClientWebserviceClient(buddy, endPoint);
            return ws;
        }

        /// <summary>
        /// Uses a fixed endpoint with transport security, so the address must be HTTPS. TimeSpan(0,
        /// 0, 10000) is 10000 seconds, about 2 h 47 min, for send and receive. The open timeout is
        /// 1 min plus 10000 s, about 2 h 48 min. Message limits are 1000000 bytes.
        /// </summary>
        internal GalmeVio.Framework.LizenzWebservice.LizenzWebServicePortTypeClient WebServiceErstellen()
        {
            System.ServiceModel.EndpointAddress endPoint = new System.ServiceModel.EndpointAddress("https://lizenz.example/soap");
            System.ServiceModel.BasicHttpBinding buddy = new System.ServiceModel.BasicHttpBinding();
            buddy.AllowCookies = false;
            buddy.ReceiveTimeout = new System.TimeSpan(0, 0, 10000);
            buddy.OpenTimeout = new System.TimeSpan(0, 1, 10000);
            buddy.SendTimeout = new System.TimeSpan(0, 0, 10000);
            buddy.MaxBufferSize = 1000000;
            buddy.MaxReceivedMessageSize = 1000000;
            buddy.MaxBufferPoolSize = 1000000;
            buddy.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
            buddy.ReaderQuotas.MaxDepth = 32;
            buddy.ReaderQuotas.MaxStringContentLength = 8192;
            buddy.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
            buddy.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            GalmeVio.Framework.LizenzWebservice.LizenzWebServicePortTypeClient proxy = new GalmeVio.Framework.LizenzWebservice.LizenzWebServicePortTypeClient(buddy, endPoint);
            return proxy;
        }
        #endregion

        #region Webservice-Url's
        /// <summary>
        /// Liefert in der Key-Eigenschaft den Servernamen als freundlicher Name und in der Value-Eigenschaft die Basis-Url des Webservices.
        /// </summary>
        public static System.Collections.Generic.KeyValuePair<string, string>[] GetClientWebServiceUrls()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>[] {
                new System.Collections.Generic.KeyValuePair<string,string>("srv1.example","https://srv1.example/oscware/client/soap/v1")
                ,new System.Collections.Generic.KeyValuePair<string,string>("srv2.example","https://srv2.example/oscware/client/soap/v1")
            };
        }

        /// <summary>
        /// Liefert in der Key-Eigenschaft den Servernamen als freundlicher Name und in der Value-Eigenschaft die Basis-Url des Webservices.
        /// </summary>
        public static System.Collections.Generic.KeyValuePair<string, string>[] GetTestClientWebServiceUrls()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>[] {
                new System.Collections.Generic.KeyValuePair<string,string>("localhost:8000","http://localhost:8000/oscware/client/soap.svc/v1")
                ,new System.Collections.Generic.KeyValuePair<string,string>("localhost:8000","http://localhost:8000/oscware/client/soap.svc/v1")
            };
        }
        #endregion

        /// <summary>
        /// Acts only when the service command file exists. "ServiceModeAn" grants the "Service"
        /// right without asking. Otherwise, if "Service" is missing or not allowed, the user is
        /// asked with a yes/no box. Every exception is swallowed, so a failure just leaves the
        /// right as it was.
        /// </summary>
        private void PruefeAufServiceBetrieb()
        {
            try
            {
                GalmeVio.Framework.Diagnose.Service.NcServiceHelper service = GalmeVio.Framework.Diagnose.Service.NcServiceHelper.Instance;
                if (service.KommandoDateiExistiert == true)
                {
                    if (service.KommandoAktiv("ServiceModeAn") == true)
                    {
                        mOfflineRechte["Service"] = GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt;
                    }
                    else if (mOfflineRechte.ContainsKey("Service") == false || mOfflineRechte.ContainsKey("Service") && mOfflineRechte["Service"] != GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt)
                    {
                        System.Windows.Forms.DialogResult antwort =  System.Windows.Forms.MessageBox.Show("Soll der Service-Mode eingeschaltet werden?", "Service-Mode", System.Windows.Forms.MessageBoxButtons.YesNo);
                        if (antwort == System.Windows.Forms.DialogResult.Yes)
                        {
                            mOfflineRechte["Service"] = GalmeVio.Common.Enumerations.NeRechteStatus.Erlaubt;
                        }
                    }
                }
            }
            catch 
            { 
            }
        }

        /// <summary>
        /// Shows the upgrade offer once per version. It is skipped for Demo customers and for
        /// versions already stored in UpgradeAngefragt. Free customers get the free-switch wording
        /// and ticket type, and all others get the quote wording. The version text is the enum name
        /// without its first ten characters, so names shorter than ten characters would throw.
        /// </summary>
        public void UpgradeAngebotAnzeigen(NeProgrammversion pVersion)
        {
            string versionsNr = pVersion.ToString().Substring(10);
            GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcPropRechteverwaltung prop = new GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcPropRechteverwaltung();
            System.Collections.Generic.List<string> upgradesAngefragt = prop.UpgradeAngefragt;
            if (upgradesAngefragt.Contains(versionsNr))
            {
                return;
            }

            if (GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.Kunde.LizenzTyp == GalmeVio.Common.Enumerations.NeLizenzTyp.Demo)
            {
                return;
            }

            GalmeVio.Framework.ClientWebservice.TicketType ticketTyp;
            string caption, anzeigeText, nachText, antwortNachUpgradeAnforderung;
            if (GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.Kunde.LizenzTyp == GalmeVio.Common.Enumerations.NeLizenzTyp.Free)
            {
                ticketTyp = GalmeVio.Framework.ClientWebservice.TicketType.UpgradeSubscriber;
                caption = string.Format("Umstellung Mietkunde auf OscWare Pro {0}", versionsNr);
                anzeigeText = string.Format("Bitte Upgrade auf OscWare Pro {0} freischalten.", versionsNr);
                nachText = "Das Upgrade ist für Sie als Mietkunde kostenfrei.\n\nWünschen Sie die Umstellung Ihrer Lizenz auf die neue Version?";
                antwortNachUpgradeAnforderung = "Das Upgrade wurde beauftragt und wird werktags innerhalb von 24h vom Support freigeschaltet.\n\nSie werden per e-Mail über die erfolgte Freischaltung informiert.";
            }
            else
            {
                ticketTyp = GalmeVio.Framework.ClientWebservice.TicketType.UpgradeBuyer;
                caption = string.Format("Angebot Upgrade OscWare Pro {0}", versionsNr);
                anzeigeText = string.Format("Bitte Upgradeangebot auf OscWare Pro {0} erstellen.", versionsNr);
                nachText = "Das Upgrade ist für Sie als Kaufkunde kostenpflichtig.\n\nWünschen Sie die Zusendung eines kostenlosen und unverbindlichen Angebotes?";
                antwortNachUpgradeAnforderung = "Das Angebot wurde erfolgreich angefordert.\n\nEs wird Ihnen werktags innerhalb von 24h per e-Mail an die im Kundencenter hinterlegte e-Mailadresse zugesendet.";
            }

            GalmeVio.Framework.GUI.Steuerelemente.CustomDialog.NcCustomDialog dgVersion = new GalmeVio.Framework.GUI.Steuerelemente.CustomDialog.NcCustomDialog(string.Format("Version OscWare Pro {0} verfügbar", versionsNr)
                , string.Format("Die neue Version OscWare Pro {0} ist ab sofort verfügbar.\n", versionsNr) + nachText);
            System.Collections.Generic.List<GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.NiControlDefinition> optionen = new System.Collections.Generic.List<GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.NiControlDefinition>();
            GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.NiControlDefinition definition = new GalmeVio.Framework.GUI.Steuerelemente.CustomDialog.NcControlDefinition() { ControlId = "ckxAusblenden", ControlText = "diesen Hinweis nicht mehr anzeigen" };
            optionen.Add(definition);

            GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.NiDialogResult result = dgVersion.ShowCustomDialog(optionen, GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.CustomDialogButtons.No_Yes, System.Windows.Forms.MessageBoxIcon.Question);
            // Closing without a choice is treated like No. The version is only remembered when the
            // checkbox was ticked and No was actually clicked, so closing the window brings the
            // offer back next time.
            if (result.ButtonClicked == GalmeVio.Common.Framework.GUI.Steuerelemente.CustomDialog.CustomDialogResult.No ||  result.OhneAuswahlGeschlossen)
            {
                if (result.Optionen["ckxAusblenden"] == true && result.OhneAuswahlGeschlossen == false)
                {
                    upgradesAngefragt.Add(versionsNr);
                    prop.UpgradeAngefragt = upgradesAngefragt;
                }

                return;
            }

            GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung rechteverwaltung = GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung;
            System.Collections.Generic.KeyValuePair<string, string>[] clUrls = GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung.GetClientWebServiceUrls();
            // Only the primary client server is used for the ticket; there is no fallback to the
            // second server here.
            GalmeVio.Framework.ClientWebservice.IClientWebservice ws = GalmeVio.Framework.Programmsteuerung.Rechteverwaltung.NcRechteverwaltung.ClientWebServiceErstellen(clUrls[0].Value);
            GalmeVio.Framework.ClientWebservice.AddTicketReturn data = null;
            try
            {
                string regKey = GalmeVio.Framework.General.NcEnvironment.Rechteverwaltung.Kunde.Registrierungsschluessel;
                data = ws.AddTicket(regKey, ticketTyp, null, caption, anzeigeText, string.Empty, null, null);
                // The version is stored only after the server confirms the ticket. A failed or
                // thrown call, silently ignored below, leaves the offer to appear again on the
                // next start.
                if (data != null && data.Success == true)
                {
                    upgradesAngefragt.Add(versionsNr);
                    prop.UpgradeAngefragt = upgradesAngefragt;
                    System.Windows.Forms.MessageBox.Show(null, antwortNachUpgradeAnforderung, string.Format("Umstellung auf Version OscWare Pro {0}", versionsNr), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }

            }
            catch (System.Exception)
            {
            }
        }
    }
}
