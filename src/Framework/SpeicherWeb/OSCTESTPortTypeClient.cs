namespace GalmeVio.Framework.SpeicherWeb {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class OSCTESTPortTypeClient : System.ServiceModel.ClientBase<OSCTESTPortType>, OSCTESTPortType {
        public OSCTESTPortTypeClient() {
        }

        public OSCTESTPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public OSCTESTPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public OSCTESTPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public OSCTESTPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public SaveValuesResponse SaveValues(SaveValuesRequestModel[] data) {
            return base.Channel.SaveValues(data);
        }

        public LoadValuesResponse LoadValues(int VorgangsID, string Modul, string Variable, string Instanz) {
            return base.Channel.LoadValues(VorgangsID, Modul, Variable, Instanz);
        }
    }
}
