using System.ServiceModel;

namespace T5LibSW1072.Transmission {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(WrapperName="TransmissionFichier_OUT", WrapperNamespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThrough()]
    internal partial class TransmissionFichier_OUT {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", Order=0)]
        public string CodeRetour;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", Order=1)]
        public T5LibSW1072.Transmission.Reference Reference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", Order=2)]
        public T5LibSW1072.Transmission.Message[] Messages;
        
        public TransmissionFichier_OUT() {
        }
        
        public TransmissionFichier_OUT(string CodeRetour, T5LibSW1072.Transmission.Reference Reference, T5LibSW1072.Transmission.Message[] Messages) {
            this.CodeRetour = CodeRetour;
            this.Reference = Reference;
            this.Messages = Messages;
        }
    }
}
