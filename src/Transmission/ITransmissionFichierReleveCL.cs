using System;
using System.ServiceModel;

namespace T5LibSW1072.Transmission {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="Transmission.ITransmissionFichierReleveCL", Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/", SessionMode=System.ServiceModel.SessionMode.NotAllowed)]
    internal partial interface ITransmissionFichierReleveCL {
        
        [OperationContractAttribute(Action="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/ITransmissionF" +
            "ichierReleveCL/TransmettreFichierReleveCL", ReplyAction="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/ITransmissionF" +
            "ichierReleveCL/TransmettreFichierReleveCLResponse")]
        T5LibSW1072.Transmission.TransmissionFichier_OUT TransmettreFichierReleveCL(T5LibSW1072.Transmission.TransmissionFichier_IN request);
    }
}
