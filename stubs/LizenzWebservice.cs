/*
 * Stand-in for the generated client of the licence web service, an outside server that cannot be
 * had. Only the members the rights management calls are here. It never contacts a server and
 * always refuses: no licence is present, no customer data, no rights, no transfer counts.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace GalmeVio.Framework.LizenzWebservice
{
    public class LizenzWebServicePortTypeClient
    {
        private const string Abgelehnt = "Keine Lizenz vorhanden.";

        /// <summary>
        /// Binding and address are ignored here, whereas a generated WCF client passes them to
        /// ClientBase to build a channel to that endpoint.
        /// </summary>
        public LizenzWebServicePortTypeClient(Binding binding, EndpointAddress remoteAddress)
        {
        }

        public GetLizenzVorhandenReturn GetLizenzVorhanden(string lizenz)
        {
            return new GetLizenzVorhandenReturn { Erfolgreich = false, Fehler = Abgelehnt };
        }

        public GetKundendaten GetKundendaten(string lizenz)
        {
            return new GetKundendaten { Erfolgreich = false, Fehler = Abgelehnt };
        }

        public GetClouddaten GetCloudConnection(string lizenz)
        {
            return new GetClouddaten { Erfolgreich = false, Fehler = Abgelehnt };
        }

        public GetKundenRechte GetKundenRechte(string lizenz)
        {
            return new GetKundenRechte { Erfolgreich = false, Fehler = Abgelehnt };
        }

        public GetTransfermenge GetTransfermenge(GetTransfermengeInput input)
        {
            return new GetTransfermenge { Erfolgreich = false, Fehler = Abgelehnt };
        }

        public void CreateTransfer(Transfertype transfer)
        {
            throw new FaultException(Abgelehnt);
        }

        public void SetProgrammUpdate(string lizenz)
        {
            throw new FaultException(Abgelehnt);
        }

        /// <summary>
        /// Returns at once without any call, so it never fails here; a generated client would send
        /// the request and throw if the endpoint could not be reached.
        /// </summary>
        public void TestService()
        {
        }
    }

    public class Antwort
    {
        public bool Erfolgreich { get; set; }
        public string Fehler { get; set; }
    }

    public class GetLizenzVorhandenReturn : Antwort
    {
    }

    public class GetKundendaten : Antwort
    {
        public GetKundendatenReturn Inhalt { get; set; }
    }

    public class GetKundendatenReturn
    {
        public int kunden_id { get; set; }
        public string kunden_firma { get; set; }
        public string kunden_name { get; set; }
        public string kunden_vorname { get; set; }
        public string kunden_strasse { get; set; }
        public string kunden_plz { get; set; }
        public string kunden_ort { get; set; }
        public string kunden_telefon { get; set; }
        public string kunden_fax { get; set; }
        public string kunden_email { get; set; }
        public string kunden_lizenz_art { get; set; }
        public DateTime kunden_datum_testlizenz { get; set; }
        public string kunden_lizenz_key { get; set; }
        public DateTime kunden_datum_angelegt { get; set; }
        public int kunden_transfer_bestellungen { get; set; }
        public int kunden_transfer_artikel { get; set; }
        public DateTime kunden_datum_last_update { get; set; }
    }

    public class GetClouddaten : Antwort
    {
        public GetClouddatenReturn Inhalt { get; set; }
    }

    public class GetClouddatenReturn
    {
        public string user { get; set; }
    }

    public class GetKundenRechte : Antwort
    {
        public GetKundenRechteReturn Inhalt { get; set; }
    }

    public class GetKundenRechteReturn
    {
        public GetKundenRechteModul[] GetKundenRechteReturn1 { get; set; }
    }

    public class GetKundenRechteModul
    {
        public string ModulName { get; set; }
        public int aktiv { get; set; }
        public GetKundenRechteModul[] children { get; set; }
    }

    public class GetTransfermenge : Antwort
    {
        public GetTransfermengeReturn Inhalt { get; set; }
    }

    public class GetTransfermengeReturn
    {
        public long GetTransfermengeReturn1 { get; set; }
    }

    public class GetTransfermengeInput
    {
        public string lizenz { get; set; }
        public DateTime monat { get; set; }
        public string quelle { get; set; }
        public string ziel { get; set; }
        public string transferart { get; set; }
    }

    public class Transfertype : GetTransfermengeInput
    {
        public int menge { get; set; }
    }
}
