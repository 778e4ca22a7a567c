namespace TALLEREN.Service.Extended.WSIntegration {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.ServiceModel;
    
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExamOrderItem", Namespace="http://www.valdania.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ExamOrderItem : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string itemNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string examItemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string examItemCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string examSubClassField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ItemNo {
            get {
                return this.itemNoField;
            }
            set {
                if (!object.ReferenceEquals(this.itemNoField, value)) {
                    this.itemNoField = value;
                    this.RaisePropertyChanged("ItemNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ExamItem {
            get {
                return this.examItemField;
            }
            set {
                if (!object.ReferenceEquals(this.examItemField, value)) {
                    this.examItemField = value;
                    this.RaisePropertyChanged("ExamItem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string ExamItemCode {
            get {
                return this.examItemCodeField;
            }
            set {
                if (!object.ReferenceEquals(this.examItemCodeField, value)) {
                    this.examItemCodeField = value;
                    this.RaisePropertyChanged("ExamItemCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string ExamSubClass {
            get {
                return this.examSubClassField;
            }
            set {
                if (!object.ReferenceEquals(this.examSubClassField, value)) {
                    this.examSubClassField = value;
                    this.RaisePropertyChanged("ExamSubClass");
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
    
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImageInfo", Namespace="http://www.valdania.com")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    public class ImageInfo : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dicomMoDalityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string patientLocalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string firstMediaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string firstPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataTypeField;
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string DicomMoDality {
            get {
                return this.dicomMoDalityField;
            }
            set {
                if (!object.ReferenceEquals(this.dicomMoDalityField, value)) {
                    this.dicomMoDalityField = value;
                    this.RaisePropertyChanged("DicomMoDality");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PatientLocalID {
            get {
                return this.patientLocalIDField;
            }
            set {
                if (!object.ReferenceEquals(this.patientLocalIDField, value)) {
                    this.patientLocalIDField = value;
                    this.RaisePropertyChanged("PatientLocalID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string FirstMedia {
            get {
                return this.firstMediaField;
            }
            set {
                if (!object.ReferenceEquals(this.firstMediaField, value)) {
                    this.firstMediaField = value;
                    this.RaisePropertyChanged("FirstMedia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string FirstPath {
            get {
                return this.firstPathField;
            }
            set {
                if (!object.ReferenceEquals(this.firstPathField, value)) {
                    this.firstPathField = value;
                    this.RaisePropertyChanged("FirstPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string DataType {
            get {
                return this.dataTypeField;
            }
            set {
                if (!object.ReferenceEquals(this.dataTypeField, value)) {
                    this.dataTypeField = value;
                    this.RaisePropertyChanged("DataType");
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
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfFirstPathItemString", Namespace="http://www.valdania.com", ItemName="FirstPathItem")]
    public class ArrayOfFirstPathItemString : System.Collections.Generic.List<string> {
        
        public ArrayOfFirstPathItemString() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EMRCAOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EMRCAOrder", Namespace="http://www.valdania.com", Order=0)]
        public EMRCAOrderRequestBody Body;
        
        public EMRCAOrderRequest() {
        }
        
        public EMRCAOrderRequest(EMRCAOrderRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valdania.com")]
    public class EMRCAOrderRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EMROrder examOrder;
        
        public EMRCAOrderRequestBody() {
        }
        
        public EMRCAOrderRequestBody(EMROrder examOrder) {
            this.examOrder = examOrder;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EMRCAOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EMRCAOrderResponse", Namespace="http://www.valdania.com", Order=0)]
        public EMRCAOrderResponseBody Body;
        
        public EMRCAOrderResponse() {
        }
        
        public EMRCAOrderResponse(EMRCAOrderResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valdania.com")]
    public class EMRCAOrderResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EMRCAOrderResult;
        
        public EMRCAOrderResponseBody() {
        }
        
        public EMRCAOrderResponseBody(string EMRCAOrderResult) {
            this.EMRCAOrderResult = EMRCAOrderResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EMRPlaceOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EMRPlaceOrder", Namespace="http://www.valdania.com", Order=0)]
        public EMRPlaceOrderRequestBody Body;
        
        public EMRPlaceOrderRequest() {
        }
        
        public EMRPlaceOrderRequest(EMRPlaceOrderRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valdania.com")]
    public class EMRPlaceOrderRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public EMROrder examOrder;
        
        public EMRPlaceOrderRequestBody() {
        }
        
        public EMRPlaceOrderRequestBody(EMROrder examOrder) {
            this.examOrder = examOrder;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class EMRPlaceOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EMRPlaceOrderResponse", Namespace="http://www.valdania.com", Order=0)]
        public EMRPlaceOrderResponseBody Body;
        
        public EMRPlaceOrderResponse() {
        }
        
        public EMRPlaceOrderResponse(EMRPlaceOrderResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valdania.com")]
    public class EMRPlaceOrderResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string EMRPlaceOrderResult;
        
        public EMRPlaceOrderResponseBody() {
        }
        
        public EMRPlaceOrderResponseBody(string EMRPlaceOrderResult) {
            this.EMRPlaceOrderResult = EMRPlaceOrderResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMessageControlIDRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMessageControlID", Namespace="http://www.valdania.com", Order=0)]
        public GetMessageControlIDRequestBody Body;
        
        public GetMessageControlIDRequest() {
        }
        
        public GetMessageControlIDRequest(GetMessageControlIDRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class GetMessageControlIDRequestBody {
        
        public GetMessageControlIDRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetMessageControlIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMessageControlIDResponse", Namespace="http://www.valdania.com", Order=0)]
        public GetMessageControlIDResponseBody Body;
        
        public GetMessageControlIDResponse() {
        }
        
        public GetMessageControlIDResponse(GetMessageControlIDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valdania.com")]
    public class GetMessageControlIDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetMessageControlIDResult;
        
        public GetMessageControlIDResponseBody() {
        }
        
        public GetMessageControlIDResponseBody(string GetMessageControlIDResult) {
            this.GetMessageControlIDResult = GetMessageControlIDResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Test", Namespace="http://www.valdania.com", Order=0)]
        public TestRequestBody Body;
        
        public TestRequest() {
        }
        
        public TestRequest(TestRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute()]
    public class TestRequestBody {
        
        public TestRequestBody() {
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class TestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="TestResponse", Namespace="http://www.valdania.com", Order=0)]
        public TestResponseBody Body;
        
        public TestResponse() {
        }
        
        public TestResponse(TestResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.valdania.com")]
    public class TestResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string TestResult;
        
        public TestResponseBody() {
        }
        
        public TestResponseBody(string TestResult) {
            this.TestResult = TestResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EMRWSSoapClient : System.ServiceModel.ClientBase<EMRWSSoap>, EMRWSSoap {
        
        public EMRWSSoapClient() {
        }
        
        public EMRWSSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EMRWSSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EMRWSSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EMRWSSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EMRCAOrderResponse EMRWSSoap.EMRCAOrder(EMRCAOrderRequest request) {
            return base.Channel.EMRCAOrder(request);
        }
        
        public string EMRCAOrder(EMROrder examOrder) {
            EMRCAOrderRequest inValue = new EMRCAOrderRequest();
            inValue.Body = new EMRCAOrderRequestBody();
            inValue.Body.examOrder = examOrder;
            EMRCAOrderResponse retVal = ((EMRWSSoap)(this)).EMRCAOrder(inValue);
            return retVal.Body.EMRCAOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EMRPlaceOrderResponse EMRWSSoap.EMRPlaceOrder(EMRPlaceOrderRequest request) {
            return base.Channel.EMRPlaceOrder(request);
        }
        
        public string EMRPlaceOrder(EMROrder examOrder) {
            EMRPlaceOrderRequest inValue = new EMRPlaceOrderRequest();
            inValue.Body = new EMRPlaceOrderRequestBody();
            inValue.Body.examOrder = examOrder;
            EMRPlaceOrderResponse retVal = ((EMRWSSoap)(this)).EMRPlaceOrder(inValue);
            return retVal.Body.EMRPlaceOrderResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMessageControlIDResponse EMRWSSoap.GetMessageControlID(GetMessageControlIDRequest request) {
            return base.Channel.GetMessageControlID(request);
        }
        
        public string GetMessageControlID() {
            GetMessageControlIDRequest inValue = new GetMessageControlIDRequest();
            inValue.Body = new GetMessageControlIDRequestBody();
            GetMessageControlIDResponse retVal = ((EMRWSSoap)(this)).GetMessageControlID(inValue);
            return retVal.Body.GetMessageControlIDResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TestResponse EMRWSSoap.Test(TestRequest request) {
            return base.Channel.Test(request);
        }
        
        public string Test() {
            TestRequest inValue = new TestRequest();
            inValue.Body = new TestRequestBody();
            TestResponse retVal = ((EMRWSSoap)(this)).Test(inValue);
            return retVal.Body.TestResult;
        }
    }
}
