/*
 * Stand-in for the storage web service (an outside server that cannot be had): a SOAP service on
 * this machine with the same contract. SaveValues keeps each value under job ID, module, variable
 * and instance, LoadValues returns it. Starten hosts it with a basic HTTP binding at the given
 * address; the README shows how to start it.
 */
using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using GalmeVio.Framework.SpeicherWeb;

namespace GalmeVio.Stubs
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, Namespace = "urn:GalmeVio:SpeicherWeb")]
    public class NcSpeicherWebDienst : OSCTESTPortType
    {
        private readonly ConcurrentDictionary<string, string> mWerte = new ConcurrentDictionary<string, string>();

        public static ServiceHost Starten(string pAdresse)
        {
            ServiceHost xHost = new ServiceHost(new NcSpeicherWebDienst(), new Uri(pAdresse));
            xHost.AddServiceEndpoint(typeof(OSCTESTPortType), new BasicHttpBinding(), "");
            xHost.Open();
            return xHost;
        }

        private static string Schluessel(int pVorgangsID, string pModul, string pVariable, string pInstanz)
        {
            return string.Join("|", pVorgangsID, pModul, pVariable, pInstanz);
        }

        public SaveValuesResponse SaveValues(SaveValuesRequestModel[] data)
        {
            foreach (SaveValuesRequestModel xWert in data)
                mWerte[Schluessel(xWert.VorgangsID, xWert.Modul, xWert.Variable, xWert.Instanz)] = xWert.Wert;
            return new SaveValuesResponse { Gespeichert = data.Length };
        }

        public LoadValuesResponse LoadValues(int VorgangsID, string Modul, string Variable, string Instanz)
        {
            string xWert;
            bool xGefunden = mWerte.TryGetValue(Schluessel(VorgangsID, Modul, Variable, Instanz), out xWert);
            return new LoadValuesResponse { Gefunden = xGefunden, Wert = xWert };
        }
    }
}
