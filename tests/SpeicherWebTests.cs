/*
 * Starts the NcSpeicherWebDienst on a local HTTP address. Through a generated SOAP client, it
 * checks that saved values load back by process ID, module, variable and instance, and that an
 * unknown key reports not found.
 */
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using GalmeVio.Framework.SpeicherWeb;
using GalmeVio.Stubs;
using Xunit;

namespace GalmeVio.Tests
{
    public class SpeicherWebTests
    {
        [Fact]
        public void GespeicherteWerteKommenZurueckUnbekannteNicht()
        {
            // Port 0 lets the system pick a free port. The listener is stopped again so the
            // service can bind that same port.
            TcpListener frei = new TcpListener(IPAddress.Loopback, 0);
            frei.Start();
            string adresse = string.Format("http://localhost:{0}/SpeicherWeb", ((IPEndPoint)frei.LocalEndpoint).Port);
            frei.Stop();
            ServiceHost dienst = NcSpeicherWebDienst.Starten(adresse);
            try
            {
                OSCTESTPortTypeClient client = new OSCTESTPortTypeClient(new BasicHttpBinding(), new EndpointAddress(adresse));
                SaveValuesResponse gespeichert = client.SaveValues(new[]
                {
                    new SaveValuesRequestModel { VorgangsID = 7, Modul = "Artikel", Variable = "Letzter", Instanz = "1", Wert = "A-400" },
                    new SaveValuesRequestModel { VorgangsID = 7, Modul = "Artikel", Variable = "Letzter", Instanz = "2", Wert = "A-100" },
                });
                // Both rows differ only in instance, so both count as saved. Loading instance 1
                // returns A-400, not A-100.
                Assert.Equal(2, gespeichert.Gespeichert);
                Assert.Equal("A-400", client.LoadValues(7, "Artikel", "Letzter", "1").Wert);
                Assert.False(client.LoadValues(8, "Artikel", "Letzter", "1").Gefunden);
            }
            finally
            {
                // Closing the host in finally frees the port even when an assertion fails.
                dienst.Close();
            }
        }
    }
}
