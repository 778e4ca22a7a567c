namespace TALLEREN.Service.Extended.WSIntegration {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatBasicInfo", Namespace="http://www.valdania.com")]
    public class PatBasicInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatNamePinyinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatSexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatDOBField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MaritalStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ZipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InpNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BirthPlaceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKinField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKinPhoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKinZipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IDNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberBusinessField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberHomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NextOfKinAddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RelationshipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BirthPlaceNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityzenShipNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UnitInContrNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PatientID {
            get {
                return this.PatientIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientIDField, value) != true)) {
                    this.PatientIDField = value;
                    this.RaisePropertyChanged("PatientID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PatName {
            get {
                return this.PatNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatNameField, value) != true)) {
                    this.PatNameField = value;
                    this.RaisePropertyChanged("PatName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string PatNamePinyin {
            get {
                return this.PatNamePinyinField;
            }
            set {
                if ((object.ReferenceEquals(this.PatNamePinyinField, value) != true)) {
                    this.PatNamePinyinField = value;
                    this.RaisePropertyChanged("PatNamePinyin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PatSex {
            get {
                return this.PatSexField;
            }
            set {
                if ((object.ReferenceEquals(this.PatSexField, value) != true)) {
                    this.PatSexField = value;
                    this.RaisePropertyChanged("PatSex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PatDOB {
            get {
                return this.PatDOBField;
            }
            set {
                if ((object.ReferenceEquals(this.PatDOBField, value) != true)) {
                    this.PatDOBField = value;
                    this.RaisePropertyChanged("PatDOB");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string Identity {
            get {
                return this.IdentityField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentityField, value) != true)) {
                    this.IdentityField = value;
                    this.RaisePropertyChanged("Identity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ChargeType {
            get {
                return this.ChargeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeField, value) != true)) {
                    this.ChargeTypeField = value;
                    this.RaisePropertyChanged("ChargeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string MaritalStatus {
            get {
                return this.MaritalStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.MaritalStatusField, value) != true)) {
                    this.MaritalStatusField = value;
                    this.RaisePropertyChanged("MaritalStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string MailingAddress {
            get {
                return this.MailingAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingAddressField, value) != true)) {
                    this.MailingAddressField = value;
                    this.RaisePropertyChanged("MailingAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ZipCode {
            get {
                return this.ZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ZipCodeField, value) != true)) {
                    this.ZipCodeField = value;
                    this.RaisePropertyChanged("ZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string InpNo {
            get {
                return this.InpNoField;
            }
            set {
                if ((object.ReferenceEquals(this.InpNoField, value) != true)) {
                    this.InpNoField = value;
                    this.RaisePropertyChanged("InpNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string BirthPlace {
            get {
                return this.BirthPlaceField;
            }
            set {
                if ((object.ReferenceEquals(this.BirthPlaceField, value) != true)) {
                    this.BirthPlaceField = value;
                    this.RaisePropertyChanged("BirthPlace");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string NextOfKin {
            get {
                return this.NextOfKinField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinField, value) != true)) {
                    this.NextOfKinField = value;
                    this.RaisePropertyChanged("NextOfKin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string NextOfKinPhone {
            get {
                return this.NextOfKinPhoneField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinPhoneField, value) != true)) {
                    this.NextOfKinPhoneField = value;
                    this.RaisePropertyChanged("NextOfKinPhone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string Nation {
            get {
                return this.NationField;
            }
            set {
                if ((object.ReferenceEquals(this.NationField, value) != true)) {
                    this.NationField = value;
                    this.RaisePropertyChanged("Nation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string NextOfKinZipCode {
            get {
                return this.NextOfKinZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinZipCodeField, value) != true)) {
                    this.NextOfKinZipCodeField = value;
                    this.RaisePropertyChanged("NextOfKinZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string IDNO {
            get {
                return this.IDNOField;
            }
            set {
                if ((object.ReferenceEquals(this.IDNOField, value) != true)) {
                    this.IDNOField = value;
                    this.RaisePropertyChanged("IDNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string PhoneNumberBusiness {
            get {
                return this.PhoneNumberBusinessField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumberBusinessField, value) != true)) {
                    this.PhoneNumberBusinessField = value;
                    this.RaisePropertyChanged("PhoneNumberBusiness");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string PhoneNumberHome {
            get {
                return this.PhoneNumberHomeField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumberHomeField, value) != true)) {
                    this.PhoneNumberHomeField = value;
                    this.RaisePropertyChanged("PhoneNumberHome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string NextOfKinAddr {
            get {
                return this.NextOfKinAddrField;
            }
            set {
                if ((object.ReferenceEquals(this.NextOfKinAddrField, value) != true)) {
                    this.NextOfKinAddrField = value;
                    this.RaisePropertyChanged("NextOfKinAddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string Relationship {
            get {
                return this.RelationshipField;
            }
            set {
                if ((object.ReferenceEquals(this.RelationshipField, value) != true)) {
                    this.RelationshipField = value;
                    this.RaisePropertyChanged("Relationship");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string BirthPlaceName {
            get {
                return this.BirthPlaceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.BirthPlaceNameField, value) != true)) {
                    this.BirthPlaceNameField = value;
                    this.RaisePropertyChanged("BirthPlaceName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string NationCode {
            get {
                return this.NationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.NationCodeField, value) != true)) {
                    this.NationCodeField = value;
                    this.RaisePropertyChanged("NationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string CityzenShipName {
            get {
                return this.CityzenShipNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CityzenShipNameField, value) != true)) {
                    this.CityzenShipNameField = value;
                    this.RaisePropertyChanged("CityzenShipName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string UnitInContrName {
            get {
                return this.UnitInContrNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UnitInContrNameField, value) != true)) {
                    this.UnitInContrNameField = value;
                    this.RaisePropertyChanged("UnitInContrName");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatVisitInfo", Namespace="http://www.valdania.com")]
    public class PatVisitInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatWardCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatWardNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatDeptCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatDeptNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatBedNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmissionTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AttendingDoctorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AttendingDoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferringDoctorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReferringDoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmitSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VIPIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmittingDoctorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmittingDoctorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AdmitDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChargeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DischargeDispositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DischargeDateTimeField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string PatientClass {
            get {
                return this.PatientClassField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientClassField, value) != true)) {
                    this.PatientClassField = value;
                    this.RaisePropertyChanged("PatientClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PatWardCode {
            get {
                return this.PatWardCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PatWardCodeField, value) != true)) {
                    this.PatWardCodeField = value;
                    this.RaisePropertyChanged("PatWardCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string PatWardName {
            get {
                return this.PatWardNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatWardNameField, value) != true)) {
                    this.PatWardNameField = value;
                    this.RaisePropertyChanged("PatWardName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PatDeptCode {
            get {
                return this.PatDeptCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.PatDeptCodeField, value) != true)) {
                    this.PatDeptCodeField = value;
                    this.RaisePropertyChanged("PatDeptCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string PatDeptName {
            get {
                return this.PatDeptNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatDeptNameField, value) != true)) {
                    this.PatDeptNameField = value;
                    this.RaisePropertyChanged("PatDeptName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string PatBedNo {
            get {
                return this.PatBedNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PatBedNoField, value) != true)) {
                    this.PatBedNoField = value;
                    this.RaisePropertyChanged("PatBedNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string AdmissionType {
            get {
                return this.AdmissionTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmissionTypeField, value) != true)) {
                    this.AdmissionTypeField = value;
                    this.RaisePropertyChanged("AdmissionType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string AttendingDoctorID {
            get {
                return this.AttendingDoctorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.AttendingDoctorIDField, value) != true)) {
                    this.AttendingDoctorIDField = value;
                    this.RaisePropertyChanged("AttendingDoctorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string AttendingDoctorName {
            get {
                return this.AttendingDoctorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AttendingDoctorNameField, value) != true)) {
                    this.AttendingDoctorNameField = value;
                    this.RaisePropertyChanged("AttendingDoctorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ReferringDoctorID {
            get {
                return this.ReferringDoctorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferringDoctorIDField, value) != true)) {
                    this.ReferringDoctorIDField = value;
                    this.RaisePropertyChanged("ReferringDoctorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string ReferringDoctorName {
            get {
                return this.ReferringDoctorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ReferringDoctorNameField, value) != true)) {
                    this.ReferringDoctorNameField = value;
                    this.RaisePropertyChanged("ReferringDoctorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string AdmitSource {
            get {
                return this.AdmitSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmitSourceField, value) != true)) {
                    this.AdmitSourceField = value;
                    this.RaisePropertyChanged("AdmitSource");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string VIPIndicator {
            get {
                return this.VIPIndicatorField;
            }
            set {
                if ((object.ReferenceEquals(this.VIPIndicatorField, value) != true)) {
                    this.VIPIndicatorField = value;
                    this.RaisePropertyChanged("VIPIndicator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string AdmittingDoctorID {
            get {
                return this.AdmittingDoctorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmittingDoctorIDField, value) != true)) {
                    this.AdmittingDoctorIDField = value;
                    this.RaisePropertyChanged("AdmittingDoctorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string AdmittingDoctorName {
            get {
                return this.AdmittingDoctorNameField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmittingDoctorNameField, value) != true)) {
                    this.AdmittingDoctorNameField = value;
                    this.RaisePropertyChanged("AdmittingDoctorName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string Identity {
            get {
                return this.IdentityField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentityField, value) != true)) {
                    this.IdentityField = value;
                    this.RaisePropertyChanged("Identity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string VisitNumber {
            get {
                return this.VisitNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitNumberField, value) != true)) {
                    this.VisitNumberField = value;
                    this.RaisePropertyChanged("VisitNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string AdmitDateTime {
            get {
                return this.AdmitDateTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.AdmitDateTimeField, value) != true)) {
                    this.AdmitDateTimeField = value;
                    this.RaisePropertyChanged("AdmitDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string ChargeType {
            get {
                return this.ChargeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChargeTypeField, value) != true)) {
                    this.ChargeTypeField = value;
                    this.RaisePropertyChanged("ChargeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string DischargeDisposition {
            get {
                return this.DischargeDispositionField;
            }
            set {
                if ((object.ReferenceEquals(this.DischargeDispositionField, value) != true)) {
                    this.DischargeDispositionField = value;
                    this.RaisePropertyChanged("DischargeDisposition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string DischargeDateTime {
            get {
                return this.DischargeDateTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.DischargeDateTimeField, value) != true)) {
                    this.DischargeDateTimeField = value;
                    this.RaisePropertyChanged("DischargeDateTime");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReportInfo", Namespace="http://www.valdania.com")]
    public class ReportInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExamParaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RecommendationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IsAbnormalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstMediaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TALLEREN.Service.Extended.WSIntegration.ArrayOfFirstPathItemString FirstPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportMemoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ReportNo {
            get {
                return this.ReportNoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportNoField, value) != true)) {
                    this.ReportNoField = value;
                    this.RaisePropertyChanged("ReportNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string ExamPara {
            get {
                return this.ExamParaField;
            }
            set {
                if ((object.ReferenceEquals(this.ExamParaField, value) != true)) {
                    this.ExamParaField = value;
                    this.RaisePropertyChanged("ExamPara");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Impression {
            get {
                return this.ImpressionField;
            }
            set {
                if ((object.ReferenceEquals(this.ImpressionField, value) != true)) {
                    this.ImpressionField = value;
                    this.RaisePropertyChanged("Impression");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Recommendation {
            get {
                return this.RecommendationField;
            }
            set {
                if ((object.ReferenceEquals(this.RecommendationField, value) != true)) {
                    this.RecommendationField = value;
                    this.RaisePropertyChanged("Recommendation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string IsAbnormal {
            get {
                return this.IsAbnormalField;
            }
            set {
                if ((object.ReferenceEquals(this.IsAbnormalField, value) != true)) {
                    this.IsAbnormalField = value;
                    this.RaisePropertyChanged("IsAbnormal");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string FirstMedia {
            get {
                return this.FirstMediaField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstMediaField, value) != true)) {
                    this.FirstMediaField = value;
                    this.RaisePropertyChanged("FirstMedia");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public TALLEREN.Service.Extended.WSIntegration.ArrayOfFirstPathItemString FirstPath {
            get {
                return this.FirstPathField;
            }
            set {
                if ((object.ReferenceEquals(this.FirstPathField, value) != true)) {
                    this.FirstPathField = value;
                    this.RaisePropertyChanged("FirstPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string DataType {
            get {
                return this.DataTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DataTypeField, value) != true)) {
                    this.DataTypeField = value;
                    this.RaisePropertyChanged("DataType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ReportMemo {
            get {
                return this.ReportMemoField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportMemoField, value) != true)) {
                    this.ReportMemoField = value;
                    this.RaisePropertyChanged("ReportMemo");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfImageInfoImageInfo", Namespace="http://www.valdania.com", ItemName="ImageInfo")]
    public class ArrayOfImageInfoImageInfo : System.Collections.Generic.List<TALLEREN.Service.Extended.WSIntegration.ImageInfo> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfExamOrderItemExamOrderItem", Namespace="http://www.valdania.com", ItemName="ExamOrderItem")]
    public class ArrayOfExamOrderItemExamOrderItem : System.Collections.Generic.List<TALLEREN.Service.Extended.WSIntegration.ExamOrderItem> {
    }
}
