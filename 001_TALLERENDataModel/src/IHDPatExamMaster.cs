/*
 * Holds one examination request record: request number and priority, patient identifiers with a
 * nested basic-info object, exam class, clinical text, device and staff, the request, schedule,
 * exam and report times, result status, amounts and a charge flag. Each public property is a
 * [DataMember] over a private field with no logic, so the serialized names equal the property
 * names and nothing is validated or derived. Value types are nullable, so an unset time, amount or
 * status arrives as null, distinct from zero or a default enum value. The nested patient object is
 * the only member given an initial value.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    //检查申请主档
    [DataContract]
    public class IHDPatExamMaster:IHDBaseInfo 
    {
        private string m_strExamNo;
        /// <summary>
        /// 检查申请单编号
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }

        /// <summary>
        /// The summary states ranges over the underlying number, so a test that follows them casts
        /// to int: with a value of 3, (int)ePriorityIndicator &gt;= 1 is true and the request is
        /// urgent, and with -2 it falls under &lt;= -1.
        /// </summary>
        private IHDEnumPatExamAppoPriIndi? m_ePriorityIndicator;
        /// <summary>
        /// 优先级,0-常规,>=1-急,<=-1-缓
        /// </summary>
        [DataMember]
        public IHDEnumPatExamAppoPriIndi? ePriorityIndicator
        {
            get { return m_ePriorityIndicator; }
            set { m_ePriorityIndicator = value; }
        }

        /// <summary>
        /// Because this is a char?, the classes in the summary are the characters '1', '2' and '3'.
        /// In C#, '1' == 1 is false because '1' is code 49, and DataContractSerializer writes the
        /// value as that code, 49.
        /// </summary>
        private char? m_chLocalIDClass;
        /// <summary>
        ///本地卡分类 1门诊 2住院 3体检
        /// </summary>
        [DataMember]
        public char? chLocalIDClass
        {
            get { return m_chLocalIDClass; }
            set { m_chLocalIDClass = value; }
        }
        private string m_strPatientLocalID;
        /// <summary>
        /// 病人本地卡号
        /// </summary>
        [DataMember]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }
        /// <summary>
        /// Carries the patient ID alongside strPatientLocalID; the two are independent and neither
        /// is filled from the other.
        /// </summary>
        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// int?, so a missing visit number arrives as null; it sits apart from nVisitNo and
        /// dtVisitDate below, and nothing here ties them together.
        /// </summary>
        private int? m_nVisitID;

        [DataMember]
        public int? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// Starts as a new IHDPatBasicInfo only when the object is built with new.
        /// DataContractSerializer does not run field initializers when deserializing, so after a
        /// read this field holds whatever the payload carried, or null if the member was absent.
        /// </summary>
        private IHDPatBasicInfo m_clsPatBasicInfo = new IHDPatBasicInfo();
        /// <summary>
        /// 病人基本信息
        /// </summary>
        [DataMember]
        public IHDPatBasicInfo clsPatBasicInfo
        {
            get { 
                return m_clsPatBasicInfo;
            }
            // Accepts null, after which the getter returns null, so callers reading
            // clsPatBasicInfo cannot rely on the initial instance.
            set { 
                m_clsPatBasicInfo = value; 
            }
        }
        /// <summary>
        /// Free text keyed to the class table named in the summary; no lookup or check happens in
        /// this class, so an unknown key is stored as given.
        /// </summary>
        private string m_strExamClass;
        /// <summary>
        /// 检查大类表EXAMCLASS＿DICT STRCLASSKEY 
        /// </summary>
        [DataMember]
        public string strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }
        private string m_strExamSubClass;
        /// <summary>
        /// 检查小类
        /// </summary>
        [DataMember]
        public string strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }
        private DateTime? m_dtSpmRecvedDate;
        /// <summary>
        /// 暂时用作检查部位 标本接受日期时间
        /// </summary>
        [DataMember]
        public DateTime? dtSpmRecvedDate
        {
            get { return m_dtSpmRecvedDate; }
            set { m_dtSpmRecvedDate = value; }
        }

       /// <summary>
       /// strExamReason, strClinSymp, strPhysSign, strRelevantLabTest, strRelevantDiag and
       /// strClinDiag are all unbounded free text; the class limits neither their length nor their
       /// content.
       /// </summary>
       private string m_strExamReason;
        /// <summary>
        /// 临床表现
        /// </summary>
       [DataMember]
       public string strExamReason
       {
           get { return m_strExamReason; }
           set { m_strExamReason = value; }
       }
        private string m_strClinSymp;
        /// <summary>
        /// 检查目的
        /// </summary>
        [DataMember]
        public string strClinSymp
        {
            get { return m_strClinSymp; }
            set { m_strClinSymp = value; }
        }
        private string m_strPhysSign;
        /// <summary>
        /// 检查所见
        /// </summary>
        [DataMember]
        public string strPhysSign
        {
            get { return m_strPhysSign; }
            set { m_strPhysSign = value; }
        }

        private string m_strRelevantLabTest;
        /// <summary>
        /// 相关检查
        /// </summary>
        [DataMember]
        public string strRelevantLabTest
        {
            get { return m_strRelevantLabTest; }
            set { m_strRelevantLabTest = value; }
        }
        private string m_strRelevantDiag;
        /// <summary>
        /// 病史摘要
        /// </summary>
        [DataMember]
        public string strRelevantDiag
        {
            get { return m_strRelevantDiag; }
            set { m_strRelevantDiag = value; }
        }
        private string m_strClinDiag;
        /// <summary>
        /// 诊断
        /// </summary>
        [DataMember]
        public string strClinDiag
        {
            get { return m_strClinDiag; }
            set { m_strClinDiag = value; }
        }
        /// <summary>
        /// Nullable enum: null means no mode was given, distinct from the value 0 that a
        /// non-nullable enum would default to.
        /// </summary>
        private IHDEnumExamMode? m_eExamMode;
        /// <summary>
        /// 检查模式
        /// </summary>
        [DataMember]
        public IHDEnumExamMode? eExamMode
        {
            get { return m_eExamMode; }
            set { m_eExamMode = value; }
        }
        private string m_strExamGroup;
        /// <summary>
        ///检查组
        /// </summary>
        [DataMember]
        public string strExamGroup
        {
            get { return m_strExamGroup; }
            set { m_strExamGroup = value; }
        }
        private string m_strDevice;
        /// <summary>
        /// 检查设备
        /// </summary>
        [DataMember]
        public string strDevice
        {
            get { return m_strDevice; }
            set { m_strDevice = value; }
        }

        private string m_strPerformedBy;
        /// <summary>
        /// 执行人员
        /// </summary>
        [DataMember]
        public string strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }
        private IHDEnumPatientSource? m_ePatientSource;
        /// <summary>
        /// 病人来源
        /// </summary>
        [DataMember]
        public IHDEnumPatientSource? ePatientSource
        {
            get { return m_ePatientSource; }
            set { m_ePatientSource = value; }
        }
        /// <summary>
        /// The summary limits this to inpatients, yet nothing here checks ePatientSource, so a
        /// value set for any other source is stored and sent unchanged.
        /// </summary>
        private string m_strFacility;
        /// <summary>
        /// 机构 来源机构 只有住院病人有效
        /// </summary>
        [DataMember]
        public string strFacility
        {
            get { return m_strFacility; }
            set { m_strFacility = value; }
        }
        /// <summary>
        /// dtReqDateTime, dtScheduledDate, dtExamDateTime and dtReportDateTime are independent
        /// nullable times. The class orders none of them, so a report time earlier than the exam
        /// time is kept as given.
        /// </summary>
        private DateTime? m_dtReqDateTime;
        /// <summary>
        /// 申请时间
        /// </summary>
        [DataMember]
        public DateTime? dtReqDateTime
        {
            get { return m_dtReqDateTime; }
            set { m_dtReqDateTime = value; }
        }
        private string m_strReqDept;
        /// <summary>
        /// 申请科室.登记科室
        /// </summary>
        [DataMember]
        public string strReqDept
        {
            get { return m_strReqDept; }
            set { m_strReqDept = value; }
        }
        /// <summary>
        /// As the summary gives, the same member holds either the requesting doctor or the
        /// registering nurse, and the stored string alone does not show which.
        /// </summary>
        private string m_strReqPhysician;
        /// <summary>
        /// 申请医生.登记护士
        /// </summary>
        [DataMember]
        public string strReqPhysician
        {
            get { return m_strReqPhysician; }
            set { m_strReqPhysician = value; }
        }
        private string m_strReqMemo;
        /// <summary>
        /// 申请备注
        /// </summary>
        [DataMember]
        public string strReqMemo
        {
            get { return m_strReqMemo; }
            set { m_strReqMemo = value; }
        }
        private DateTime? m_dtScheduledDate;
        /// <summary>
        /// 预约时间
        /// </summary>
        [DataMember]
        public DateTime? dtScheduledDate
        {
            get { return m_dtScheduledDate; }
            set { m_dtScheduledDate = value; }
        }
        /// <summary>
        /// 检前注意
        /// </summary>
        private string m_strNotice;
	    
        /// <summary>
        /// 检前注意
        /// </summary>
	    [DataMember]
        public string strNotice
        {
            get { return m_strNotice; }
            set { m_strNotice = value; }
        }

        private DateTime? m_dtExamDateTime;
        /// <summary>
        /// 检查时间
        /// </summary>
        [DataMember]
        public DateTime? dtExamDateTime
        {
            get { return m_dtExamDateTime; }
            set { m_dtExamDateTime = value; }
        }
        private DateTime? m_dtReportDateTime;
        /// <summary>
        /// 报告时间
        /// </summary>
        [DataMember]
        public DateTime? dtReportDateTime
        {
            get { return m_dtReportDateTime; }
            set { m_dtReportDateTime = value; }
        }
        private string m_strTechnician;
        /// <summary>
        /// 技术员
        /// </summary>
        [DataMember]
        public string strTechnician
        {
            get { return m_strTechnician; }
            set { m_strTechnician = value; }
        }
        private string m_strReporter;
        /// <summary>
        /// 报告医生
        /// </summary>
        [DataMember]
        public string strReporter
        {
            get { return m_strReporter; }
            set { m_strReporter = value; }
        }
        private string m_strVerifier;
        /// <summary>
        /// 诊断医生
        /// </summary>
        [DataMember]
        public string strVerifier
        {
            get { return m_strVerifier; }
            set { m_strVerifier = value; }
        }
        /// <summary>
        /// Null means no status has been set, which differs from the enum's value 0.
        /// </summary>
        private IHDEnumResultStatus? m_eResultStatus;
        /// <summary>
        /// 检查状态
        /// </summary>
        [DataMember]
        public IHDEnumResultStatus? eResultStatus
        {
            get { return m_eResultStatus; }
            set { m_eResultStatus = value; }
        }
        /// <summary>
        /// dCosts and dCharges are double?, so null means no amount, separate from 0.0; the two are
        /// independent, and neither is derived from the other.
        /// </summary>
        private double? m_dCosts;
        /// <summary>
        ///成本金额
        /// </summary>
        [DataMember]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }
        private double? m_dCharges;
        /// <summary>
        /// 金额
        /// </summary>
        [DataMember]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }

        /// <summary>
        /// A plain int? with no enum or range check, so any integer is accepted as the charge flag.
        /// </summary>
        private int? m_nChargeIndicator;
        /// <summary>
        /// 记费标志
        /// </summary>
        [DataMember]
        public int? nChargeIndicator
        {
            get { return m_nChargeIndicator; }
            set { m_nChargeIndicator = value; }
        }

        private DateTime? m_dtVisitDate;
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// Separate from nVisitID above; the two numbers are not linked here, and either can be
        /// null while the other is set.
        /// </summary>
        private int? m_nVisitNo;
        /// <summary>
        /// 就诊号
        /// </summary>
        [DataMember]
        public int? nVisitNo
        {
            get { return m_nVisitNo; }
            set { m_nVisitNo = value; }
        }

        /// <summary>
        /// Free text with no tie to eResultStatus; setting it does not change the status.
        /// </summary>
        private string m_strErrorComment;
        /// <summary>
        /// 错误原因
        /// </summary>
        [DataMember]
        public string strErrorComment
        {
            get { return m_strErrorComment; }
            set { m_strErrorComment = value; }
        }

        /// <summary>
        /// Free text; like the other text members, it is null until set, since only clsPatBasicInfo
        /// has an initial value.
        /// </summary>
        private string m_strTreatProcess;
        /// <summary>
        /// 检查处理过程
        /// </summary>
        [DataMember]
        public string strTreatProcess
        {
            get { return m_strTreatProcess; }
            set { m_strTreatProcess = value; }
        }
    }
}
