namespace TALLEREN.Service.Extended.WSIntegration
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.ServiceModel;


    [GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="ExamOrder", Namespace="http://www.valdania.com")]
    public class ExamOrder : object, IExtensibleDataObject, INotifyPropertyChanged
    {
        
        [NonSerializedAttribute()]
        private ExtensionDataObject extensionDataField;
        
        [OptionalFieldAttribute()]
        private string PatientIDField;
        
        [OptionalFieldAttribute()]
        private string PatNameField;
        
        [OptionalFieldAttribute()]
        private string PatSexField;
        
        [OptionalFieldAttribute()]
        private string PatDOBField;
        
        [OptionalFieldAttribute()]
        private string IdentityField;
        
        [OptionalFieldAttribute()]
        private string ChargeTypeField;
        
        [OptionalFieldAttribute()]
        private string InpINoField;
        
        [OptionalFieldAttribute()]
        private string DeptNameField;
        
        [OptionalFieldAttribute()]
        private string BedNoField;
        
        [OptionalFieldAttribute()]
        private string VisitDateField;
        
        [OptionalFieldAttribute()]
        private long VisitNOField;
        
        [OptionalFieldAttribute()]
        private string ExamNoField;
        
        [OptionalFieldAttribute()]
        private string ClinDiagField;
        
        [OptionalFieldAttribute()]
        private string PhysSignField;
        
        [OptionalFieldAttribute()]
        private string ClinSympField;
        
        [OptionalFieldAttribute()]
        private string RelevantLabTestField;
        
        [OptionalFieldAttribute()]
        private string RelevantDiagField;
        
        [OptionalFieldAttribute()]
        private string ExamReasonField;
        
        [OptionalFieldAttribute()]
        private string NoticeField;
        
        [OptionalFieldAttribute()]
        private string StatusField;
        
        [OptionalFieldAttribute()]
        private string ChargeIndicatorField;
        
        [OptionalFieldAttribute()]
        private string PatientSourceField;
        
        [OptionalFieldAttribute()]
        private string ExamClassField;
        
        [OptionalFieldAttribute()]
        private string ExamSubClassField;
        
        [OptionalFieldAttribute()]
        private string ReqDeptNoField;
        
        [OptionalFieldAttribute()]
        private string ReqDeptNameField;
        
        [OptionalFieldAttribute()]
        private string ReqPhysicianIDField;
        
        [OptionalFieldAttribute()]
        private string ReqPhysicianField;
        
        [OptionalFieldAttribute()]
        private string ReqDateTimeField;
        
        [OptionalFieldAttribute()]
        private string ReqMemoField;
        
        [OptionalFieldAttribute()]
        private string PriorityField;
        
        [OptionalFieldAttribute()]
        private string SchDateTimeField;
        
        [OptionalFieldAttribute()]
        private string SchMemoField;
        
        [OptionalFieldAttribute()]
        private string DicomModalityField;
        
        [OptionalFieldAttribute()]
        private string PatientLocalIDField;
        
        [OptionalFieldAttribute()]
        private string PerformedByField;
        
        [OptionalFieldAttribute()]
        private string TechnicianField;
        
        [OptionalFieldAttribute()]
        private string ExamDateTimeField;
        
        [OptionalFieldAttribute()]
        private string ReportDateTimeField;
        
        [OptionalFieldAttribute()]
        private string ReportDocNameField;

        [OptionalFieldAttribute()]
        private ArrayOfExamOrderItemExamOrderItem ExamItemsField;

        [BrowsableAttribute(false)]
        public ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }

        [DataMemberAttribute(EmitDefaultValue=false)]
        public string PatientID
        {
            get
            {
                return this.PatientIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatientIDField, value) != true))
                {
                    this.PatientIDField = value;
                    this.RaisePropertyChanged("PatientID");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string PatName
        {
            get
            {
                return this.PatNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatNameField, value) != true))
                {
                    this.PatNameField = value;
                    this.RaisePropertyChanged("PatName");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string PatSex
        {
            get
            {
                return this.PatSexField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatSexField, value) != true))
                {
                    this.PatSexField = value;
                    this.RaisePropertyChanged("PatSex");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string PatDOB
        {
            get
            {
                return this.PatDOBField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatDOBField, value) != true))
                {
                    this.PatDOBField = value;
                    this.RaisePropertyChanged("PatDOB");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string Identity
        {
            get
            {
                return this.IdentityField;
            }
            set
            {
                if ((object.ReferenceEquals(this.IdentityField, value) != true))
                {
                    this.IdentityField = value;
                    this.RaisePropertyChanged("Identity");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ChargeType
        {
            get
            {
                return this.ChargeTypeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ChargeTypeField, value) != true))
                {
                    this.ChargeTypeField = value;
                    this.RaisePropertyChanged("ChargeType");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string InpINo
        {
            get
            {
                return this.InpINoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.InpINoField, value) != true))
                {
                    this.InpINoField = value;
                    this.RaisePropertyChanged("InpINo");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string DeptName
        {
            get
            {
                return this.DeptNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DeptNameField, value) != true))
                {
                    this.DeptNameField = value;
                    this.RaisePropertyChanged("DeptName");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string BedNo
        {
            get
            {
                return this.BedNoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BedNoField, value) != true))
                {
                    this.BedNoField = value;
                    this.RaisePropertyChanged("BedNo");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string VisitDate
        {
            get
            {
                return this.VisitDateField;
            }
            set
            {
                if ((object.ReferenceEquals(this.VisitDateField, value) != true))
                {
                    this.VisitDateField = value;
                    this.RaisePropertyChanged("VisitDate");
                }
            }
        }
        
        [DataMemberAttribute(Order=10)]
        public long VisitNO
        {
            get
            {
                return this.VisitNOField;
            }
            set
            {
                if ((this.VisitNOField.Equals(value) != true))
                {
                    this.VisitNOField = value;
                    this.RaisePropertyChanged("VisitNO");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string ExamNo
        {
            get
            {
                return this.ExamNoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExamNoField, value) != true))
                {
                    this.ExamNoField = value;
                    this.RaisePropertyChanged("ExamNo");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string ClinDiag
        {
            get
            {
                return this.ClinDiagField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ClinDiagField, value) != true))
                {
                    this.ClinDiagField = value;
                    this.RaisePropertyChanged("ClinDiag");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string PhysSign
        {
            get
            {
                return this.PhysSignField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PhysSignField, value) != true))
                {
                    this.PhysSignField = value;
                    this.RaisePropertyChanged("PhysSign");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ClinSymp
        {
            get
            {
                return this.ClinSympField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ClinSympField, value) != true))
                {
                    this.ClinSympField = value;
                    this.RaisePropertyChanged("ClinSymp");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string RelevantLabTest
        {
            get
            {
                return this.RelevantLabTestField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RelevantLabTestField, value) != true))
                {
                    this.RelevantLabTestField = value;
                    this.RaisePropertyChanged("RelevantLabTest");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string RelevantDiag
        {
            get
            {
                return this.RelevantDiagField;
            }
            set
            {
                if ((object.ReferenceEquals(this.RelevantDiagField, value) != true))
                {
                    this.RelevantDiagField = value;
                    this.RaisePropertyChanged("RelevantDiag");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string ExamReason
        {
            get
            {
                return this.ExamReasonField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExamReasonField, value) != true))
                {
                    this.ExamReasonField = value;
                    this.RaisePropertyChanged("ExamReason");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string Notice
        {
            get
            {
                return this.NoticeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.NoticeField, value) != true))
                {
                    this.NoticeField = value;
                    this.RaisePropertyChanged("Notice");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string Status
        {
            get
            {
                return this.StatusField;
            }
            set
            {
                if ((object.ReferenceEquals(this.StatusField, value) != true))
                {
                    this.StatusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string ChargeIndicator
        {
            get
            {
                return this.ChargeIndicatorField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ChargeIndicatorField, value) != true))
                {
                    this.ChargeIndicatorField = value;
                    this.RaisePropertyChanged("ChargeIndicator");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string PatientSource
        {
            get
            {
                return this.PatientSourceField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatientSourceField, value) != true))
                {
                    this.PatientSourceField = value;
                    this.RaisePropertyChanged("PatientSource");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string ExamClass
        {
            get
            {
                return this.ExamClassField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExamClassField, value) != true))
                {
                    this.ExamClassField = value;
                    this.RaisePropertyChanged("ExamClass");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string ExamSubClass
        {
            get
            {
                return this.ExamSubClassField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExamSubClassField, value) != true))
                {
                    this.ExamSubClassField = value;
                    this.RaisePropertyChanged("ExamSubClass");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string ReqDeptNo
        {
            get
            {
                return this.ReqDeptNoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReqDeptNoField, value) != true))
                {
                    this.ReqDeptNoField = value;
                    this.RaisePropertyChanged("ReqDeptNo");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string ReqDeptName
        {
            get
            {
                return this.ReqDeptNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReqDeptNameField, value) != true))
                {
                    this.ReqDeptNameField = value;
                    this.RaisePropertyChanged("ReqDeptName");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string ReqPhysicianID
        {
            get
            {
                return this.ReqPhysicianIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReqPhysicianIDField, value) != true))
                {
                    this.ReqPhysicianIDField = value;
                    this.RaisePropertyChanged("ReqPhysicianID");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string ReqPhysician
        {
            get
            {
                return this.ReqPhysicianField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReqPhysicianField, value) != true))
                {
                    this.ReqPhysicianField = value;
                    this.RaisePropertyChanged("ReqPhysician");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string ReqDateTime
        {
            get
            {
                return this.ReqDateTimeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReqDateTimeField, value) != true))
                {
                    this.ReqDateTimeField = value;
                    this.RaisePropertyChanged("ReqDateTime");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string ReqMemo
        {
            get
            {
                return this.ReqMemoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReqMemoField, value) != true))
                {
                    this.ReqMemoField = value;
                    this.RaisePropertyChanged("ReqMemo");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string Priority
        {
            get
            {
                return this.PriorityField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PriorityField, value) != true))
                {
                    this.PriorityField = value;
                    this.RaisePropertyChanged("Priority");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string SchDateTime
        {
            get
            {
                return this.SchDateTimeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SchDateTimeField, value) != true))
                {
                    this.SchDateTimeField = value;
                    this.RaisePropertyChanged("SchDateTime");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string SchMemo
        {
            get
            {
                return this.SchMemoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SchMemoField, value) != true))
                {
                    this.SchMemoField = value;
                    this.RaisePropertyChanged("SchMemo");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string DicomModality
        {
            get
            {
                return this.DicomModalityField;
            }
            set
            {
                if ((object.ReferenceEquals(this.DicomModalityField, value) != true))
                {
                    this.DicomModalityField = value;
                    this.RaisePropertyChanged("DicomModality");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string PatientLocalID
        {
            get
            {
                return this.PatientLocalIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatientLocalIDField, value) != true))
                {
                    this.PatientLocalIDField = value;
                    this.RaisePropertyChanged("PatientLocalID");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string PerformedBy
        {
            get
            {
                return this.PerformedByField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PerformedByField, value) != true))
                {
                    this.PerformedByField = value;
                    this.RaisePropertyChanged("PerformedBy");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string Technician
        {
            get
            {
                return this.TechnicianField;
            }
            set
            {
                if ((object.ReferenceEquals(this.TechnicianField, value) != true))
                {
                    this.TechnicianField = value;
                    this.RaisePropertyChanged("Technician");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string ExamDateTime
        {
            get
            {
                return this.ExamDateTimeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExamDateTimeField, value) != true))
                {
                    this.ExamDateTimeField = value;
                    this.RaisePropertyChanged("ExamDateTime");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string ReportDateTime
        {
            get
            {
                return this.ReportDateTimeField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReportDateTimeField, value) != true))
                {
                    this.ReportDateTimeField = value;
                    this.RaisePropertyChanged("ReportDateTime");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string ReportDocName
        {
            get
            {
                return this.ReportDocNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ReportDocNameField, value) != true))
                {
                    this.ReportDocNameField = value;
                    this.RaisePropertyChanged("ReportDocName");
                }
            }
        }
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public ArrayOfExamOrderItemExamOrderItem ExamItems
        {
            get
            {
                return this.ExamItemsField;
            }
            set
            {
                if ((object.ReferenceEquals(this.ExamItemsField, value) != true))
                {
                    this.ExamItemsField = value;
                    this.RaisePropertyChanged("ExamItems");
                }
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
