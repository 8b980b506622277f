using System.ComponentModel;
using System.ServiceModel;

namespace T5LibSW1072.Transmission {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal partial class TransmissionFichierReleveCLClient : System.ServiceModel.ClientBase<ITransmissionFichierReleveCL>, ITransmissionFichierReleveCL {
        
        public TransmissionFichierReleveCLClient() {
        }
        
        public TransmissionFichierReleveCLClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransmissionFichierReleveCLClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransmissionFichierReleveCLClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransmissionFichierReleveCLClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        T5LibSW1072.Transmission.TransmissionFichier_OUT T5LibSW1072.Transmission.ITransmissionFichierReleveCL.TransmettreFichierReleveCL(T5LibSW1072.Transmission.TransmissionFichier_IN request) {
            return base.Channel.TransmettreFichierReleveCL(request);
        }
        
        public string TransmettreFichierReleveCL(string CleTransmission, System.IO.Stream Fichier, out T5LibSW1072.Transmission.Reference Reference, out T5LibSW1072.Transmission.Message[] Messages) {
            T5LibSW1072.Transmission.TransmissionFichier_IN inValue = new T5LibSW1072.Transmission.TransmissionFichier_IN();
            inValue.CleTransmission = CleTransmission;
            inValue.Fichier = Fichier;
            T5LibSW1072.Transmission.TransmissionFichier_OUT retVal = ((T5LibSW1072.Transmission.ITransmissionFichierReleveCL)(this)).TransmettreFichierReleveCL(inValue);
            Reference = retVal.Reference;
            Messages = retVal.Messages;
            return retVal.CodeRetour;
        }
    }
}
