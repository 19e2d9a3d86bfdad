/*
 * Contract and messages of the storage web service that OSCTESTPortTypeClient calls: SaveValues
 * stores values under job ID, module, variable and instance; LoadValues returns the value stored
 * under them.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace GalmeVio.Framework.SpeicherWeb
{
    [ServiceContract(Namespace = "urn:GalmeVio:SpeicherWeb")]
    public interface OSCTESTPortType
    {
        [OperationContract]
        SaveValuesResponse SaveValues(SaveValuesRequestModel[] data);

        [OperationContract]
        LoadValuesResponse LoadValues(int VorgangsID, string Modul, string Variable, string Instanz);
    }

    [DataContract(Namespace = "urn:GalmeVio:SpeicherWeb")]
    public class SaveValuesRequestModel
    {
        [DataMember] public int VorgangsID { get; set; }
        [DataMember] public string Modul { get; set; }
        [DataMember] public string Variable { get; set; }
        [DataMember] public string Instanz { get; set; }
        [DataMember] public string Wert { get; set; }
    }

    [DataContract(Namespace = "urn:GalmeVio:SpeicherWeb")]
    public class SaveValuesResponse
    {
        [DataMember] public int Gespeichert { get; set; }
    }

    [DataContract(Namespace = "urn:GalmeVio:SpeicherWeb")]
    public class LoadValuesResponse
    {
        [DataMember] public bool Gefunden { get; set; }
        [DataMember] public string Wert { get; set; }
    }
}
