/*
 * Stand-in for the generated client of the customer web service, an outside server that cannot
 * be had. Only the members the rights management calls are here. It contacts no server: every
 * call answers unsuccessful, naming the address it was meant for.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace GalmeVio.Framework.ClientWebservice
{
    public enum TicketType
    {
        UpgradeSubscriber,
        UpgradeBuyer,
    }

    public interface IClientWebservice
    {
        RegisterVorgangReturn RegisterVorgang(string regKey, string vorgangName, string artikelNummer);
        CreateTransferReturn CreateTransfer(string kundenId, string transferTyp, string quelle, string ziel, DateTime datum, int anzahl);
        AddTicketReturn AddTicket(string regKey, TicketType typ, string bereich, string betreff, string text, string kontakt, string anhangName, byte[] anhang);
    }

    public class ClientWebserviceClient : IClientWebservice
    {
        private readonly string mAdresse;

        /// <summary>
        /// The binding is ignored and only the address is kept, for the message; a WCF-generated
        /// client passes both to ClientBase and sends each call to that endpoint.
        /// </summary>
        public ClientWebserviceClient(Binding binding, EndpointAddress remoteAddress)
        {
            mAdresse = remoteAddress.Uri.ToString();
        }

        public RegisterVorgangReturn RegisterVorgang(string regKey, string vorgangName, string artikelNummer)
        {
            return new RegisterVorgangReturn { Content = Nicht() };
        }

        public CreateTransferReturn CreateTransfer(string kundenId, string transferTyp, string quelle, string ziel, DateTime datum, int anzahl)
        {
            return new CreateTransferReturn { Content = Nicht() };
        }

        public AddTicketReturn AddTicket(string regKey, TicketType typ, string bereich, string betreff, string text, string kontakt, string anhangName, byte[] anhang)
        {
            return new AddTicketReturn { Content = Nicht() };
        }

        private string Nicht()
        {
            return string.Format("{0} nicht erreichbar.", mAdresse);
        }
    }

    public class RegisterVorgangReturn
    {
        public bool Success { get; set; }
        public string Content { get; set; }
    }

    public class CreateTransferReturn : RegisterVorgangReturn
    {
    }

    public class AddTicketReturn : RegisterVorgangReturn
    {
    }
}
