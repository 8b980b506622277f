using System;
using System.Runtime.Serialization;

namespace T5LibSW1072.Transmission {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Reference", Namespace="http://services.revenuquebec.ca/S302/11111100/TransmissionRelevesCL/")]
    [Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    internal partial class Reference : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerialized()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string NoReferenceField;
        
        private System.DateTime DateHeureReferenceField;

        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal string NoReference {
            get {
                return this.NoReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.NoReferenceField, value) != true)) {
                    this.NoReferenceField = value;
                    this.RaisePropertyChanged("NoReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        internal System.DateTime DateHeureReference {
            get {
                return this.DateHeureReferenceField;
            }
            set {
                if ((this.DateHeureReferenceField.Equals(value) != true)) {
                    this.DateHeureReferenceField = value;
                    this.RaisePropertyChanged("DateHeureReference");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
