using System.ServiceModel;
using System.IO;

namespace T5LibSW1072.Transmission {
    /// <remarks/>
    [MessageContract(WrapperName="TransmissionFichier_IN", WrapperNamespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal partial class TransmissionFichier_IN {
        
        [System.ServiceModel.MessageHeaderAttribute(Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/")]
        public string CleTransmission;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", Order=0)]
        public System.IO.Stream Fichier;
        
        public TransmissionFichier_IN() {
        }
        
        public TransmissionFichier_IN(string CleTransmission, System.IO.Stream Fichier) {
            this.CleTransmission = CleTransmission;
            this.Fichier = Fichier;
        }
    }
}
