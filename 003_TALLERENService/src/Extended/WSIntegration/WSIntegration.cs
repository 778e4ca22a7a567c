#pragma warning disable 1591

namespace TALLEREN.Service.Extended.WSIntegration {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ens_Messagebody", Namespace="http://www.supcon.com")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EMROrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(reqBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Ens_Request))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Ens_Messagebody : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Ens_Request", Namespace="http://www.supcon.com")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EMROrder))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(reqBase))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Ens_Request : Ens_Messagebody {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="reqBase", Namespace="http://www.supcon.com")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EMROrder))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class reqBase : Ens_Request {
        
        [System.Runtime.Serialization.OptionalField()]
        private string MsgIDField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MsgOrderControlField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MsgSenderField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string MsgReceiverField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MsgID {
            get {
                return this.MsgIDField;
            }
            set {
                if ((object.ReferenceEquals(this.MsgIDField, value) != true)) {
                    this.MsgIDField = value;
                    this.RaisePropertyChanged("MsgID");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MsgOrderControl {
            get {
                return this.MsgOrderControlField;
            }
            set {
                if ((object.ReferenceEquals(this.MsgOrderControlField, value) != true)) {
                    this.MsgOrderControlField = value;
                    this.RaisePropertyChanged("MsgOrderControl");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string MsgSender {
            get {
                return this.MsgSenderField;
            }
            set {
                if ((object.ReferenceEquals(this.MsgSenderField, value) != true)) {
                    this.MsgSenderField = value;
                    this.RaisePropertyChanged("MsgSender");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string MsgReceiver {
            get {
                return this.MsgReceiverField;
            }
            set {
                if ((object.ReferenceEquals(this.MsgReceiverField, value) != true)) {
                    this.MsgReceiverField = value;
                    this.RaisePropertyChanged("MsgReceiver");
                }
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EMROrder", Namespace="http://www.supcon.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EMROrder : reqBase {
        
        [System.Runtime.Serialization.OptionalField()]
        private ExamOrder OrderInfoField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PatBasicInfo PatientInfoField;
        
        [System.Runtime.Serialization.OptionalField()]
        private PatVisitInfo PatVisitInfoField;

        [System.Runtime.Serialization.OptionalField()]
        private ArrayOfImageInfoImageInfo ImageInfoField;
        
        [System.Runtime.Serialization.OptionalField()]
        private ReportInfo ReportInfoField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ExamOrder OrderInfo {
            get {
                return this.OrderInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.OrderInfoField, value) != true)) {
                    this.OrderInfoField = value;
                    this.RaisePropertyChanged("OrderInfo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public PatBasicInfo PatientInfo {
            get {
                return this.PatientInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientInfoField, value) != true)) {
                    this.PatientInfoField = value;
                    this.RaisePropertyChanged("PatientInfo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public PatVisitInfo PatVisitInfo {
            get {
                return this.PatVisitInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.PatVisitInfoField, value) != true)) {
                    this.PatVisitInfoField = value;
                    this.RaisePropertyChanged("PatVisitInfo");
                }
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 3)]   
        public ArrayOfImageInfoImageInfo ImageInfo {
            get {
                return this.ImageInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ImageInfoField, value) != true)) {
                    this.ImageInfoField = value;
                    this.RaisePropertyChanged("ImageInfo");
                }
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ReportInfo ReportInfo {
            get {
                return this.ReportInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportInfoField, value) != true)) {
                    this.ReportInfoField = value;
                    this.RaisePropertyChanged("ReportInfo");
                }
            }
        }
    }
}
