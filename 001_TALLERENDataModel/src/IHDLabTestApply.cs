/*
 * Holds one lab test request as a WCF data contract: the patient's basic info, request and
 * specimen details, result status, billing and print flags, visit data, and the list of requested
 * test items. Each property reads and writes its private field with no checks, conversions or
 * links between members. Any agreement between related members, such as the item list and the
 * stored item count, or the status enum and its display name, is left to whoever fills the object.
 * Value-type members are nullable, so an unset value travels as null rather than as zero or a
 * default date.
 */
using System;

using System.ServiceModel;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// With no Name or Namespace given, the contract takes the class name and a namespace built
    /// from the CLR namespace, so renaming or moving the class changes what the other side must
    /// expect.
    /// </summary>
    [DataContract()]
    public class IHDLabTestApply : IHDBaseInfo
    {

        #region "私有变量定义"

        /// <summary>
        /// Created eagerly so code that builds a request with new can write into clsPatBasicInfo at
        /// once. DataContractSerializer does not run field initializers when it deserializes, so on
        /// a received object this stays null unless the payload carried the member.
        /// </summary>
        private IHDPatBasicInfo m_clsPatBasicInfo = new IHDPatBasicInfo();

        private string m_strTestNo;
        /// <summary>
        /// Null means no priority was supplied. This enum type differs from the priority enums used
        /// by the exam order and lab test classes, so copying a priority across needs an explicit
        /// conversion.
        /// </summary>
        private IHDEnumLabTestApplyPrioIndi? m_ePriorityIndicator;
        private string m_strName;
        private string m_strSex;
        private string m_strChargeType;   //费用类型

        private int? m_nVisitID;
        private string m_strWorkingID;
        private DateTime? m_dtExecuteDate;

        private int? m_nAge;
        private string m_strSubject;  //申请项目
        private string m_strTestCause; //检验目的

        private string m_strRelevantClinicDiag;
        private string m_strSpecimen;
        private string m_strNotesForSpcm;
        private DateTime? m_dtRequestedDateTime;
        private string m_strOrderingDept;  //开嘱科室
        private string m_strOrderingProvider; //医嘱医生
        private string m_strPerformedBy; //检验医生
        private IHDEnumLabResultStatus? m_eResultStatus;  //状态
        /// <summary>
        /// Stored as its own string; nothing here derives it from eResultStatus, so setting one
        /// leaves the other unchanged.
        /// </summary>
        private string m_strExamResultStatusName;  //状态名称
        private DateTime? m_dtResultsRptDateTime;

        private DateTime? m_dtSpcmSampleDateTime;
        private DateTime? m_dtSpcmReceivedDateTime;

        private string m_strTranscriptionist;
        private string m_strVerifiedby;

        /// <summary>
        /// Starts as an empty list on objects built with new. After deserialization it can be null
        /// if the payload omitted it, so readers should check before iterating.
        /// </summary>
        private IHDLabTestItemList m_clsListLabTestItem = new IHDLabTestItemList();

        private Double? m_dCosts;
        private Double? m_dCharges;
        private IHDEnumBillingIndicator? m_eBillingIndicator;
        private IHDEnumPrintIndicator? m_ePrintIndicator;

        private IHDEnumPatientSource? m_ePatientSource;
        private DateTime? m_dtVisitDate;
        private int? m_nVisitNo;

        private string m_strPerformedByName;
        /// <summary>
        /// Backing field for nItemCount. It is kept apart from clsListLabTestItem, so its value
        /// need not equal the list's length.
        /// </summary>
        private int? m_ItemCount;

        #endregion "私有变量定义"

        #region "属性定义"

        /// <summary>
        /// A DataMember without a Name uses the property name as its element name, so renaming any
        /// property here changes the wire contract. With no Order set, members are written after
        /// any base-class members and in alphabetical order, not in the order they are declared.
        /// </summary>
        [DataMember()]
        public IHDPatBasicInfo clsPatBasicInfo
        {
            get { return this.m_clsPatBasicInfo; }
            // The getter returns the held instance itself, so edits made through it change this
            // request. The setter accepts null.
            set { this.m_clsPatBasicInfo = value; }
        }

        /// <summary>
        /// 检验编号
        /// </summary>
        [DataMember()]
        public string strTestNo
        {
            get { return this.m_strTestNo; }
            set { this.m_strTestNo = value; }
        }

        /// <summary>
        /// 优先级，R-急诊
        /// </summary>
        [DataMember()]
        public IHDEnumLabTestApplyPrioIndi? ePriorityIndicator
        {
            get { return this.m_ePriorityIndicator; }
            set { this.m_ePriorityIndicator = value; }
        }

        [DataMember()]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }

        [DataMember()]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }

        /// <summary>
        /// 费用类型
        /// </summary>
        [DataMember()]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }

        /// <summary>
        /// Spelled nVisitID here, while IHDPatLabTestResult uses nVisitId. Element names are
        /// case-sensitive, so the two do not map onto each other without explicit code.
        /// </summary>
        [DataMember()]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }

        [DataMember()]
        public string strWorkingID
        {
            get { return this.m_strWorkingID; }
            set { this.m_strWorkingID = value; }
        }

        /// <summary>
        /// 执行日期，接收日期
        /// </summary>
        [DataMember()]
        public DateTime? dtExecuteDate
        {
            get { return this.m_dtExecuteDate; }
            set { this.m_dtExecuteDate = value; }
        }

        [DataMember()]
        public int? nAge
        {
            get { return this.m_nAge; }
            set { this.m_nAge = value; }
        }

        /// <summary>
        /// 申请项目
        /// </summary>
        [DataMember()]
        public string strSubject
        {
            get { return this.m_strSubject; }
            set { this.m_strSubject = value; }
        }

        /// <summary>
        /// 检验目的
        /// </summary>
        [DataMember()]
        public string strTestCause
        {
            get { return this.m_strTestCause; }
            set { this.m_strTestCause = value; }
        }

        [DataMember()]
        public string strRelevantClinicDiag
        {
            get { return this.m_strRelevantClinicDiag; }
            set { this.m_strRelevantClinicDiag = value; }
        }

        [DataMember()]
        public string strSpecimen
        {
            get { return this.m_strSpecimen; }
            set { this.m_strSpecimen = value; }
        }

        [DataMember()]
        public string strNotesForSpcm
        {
            get { return this.m_strNotesForSpcm; }
            set { this.m_strNotesForSpcm = value; }
        }

        [DataMember()]
        public DateTime? dtRequestedDateTime
        {
            get { return this.m_dtRequestedDateTime; }
            set { this.m_dtRequestedDateTime = value; }
        }

        /// <summary>
        /// 开嘱科室
        /// </summary>
        [DataMember()]
        public string strOrderingDept
        {
            get { return this.m_strOrderingDept; }
            set { this.m_strOrderingDept = value; }
        }

        /// <summary>
        /// 医嘱医生
        /// </summary>
        [DataMember()]
        public string strOrderingProvider
        {
            get { return this.m_strOrderingProvider; }
            set { this.m_strOrderingProvider = value; }
        }

        /// <summary>
        /// 检验医师代码
        /// </summary>
        [DataMember()]
        public string strPerformedBy
        {
            get { return this.m_strPerformedBy; }
            set { this.m_strPerformedBy = value; }
        }
        /// <summary>
        /// Uses IHDEnumLabResultStatus, a different enum type from the one IHDPatLabTest uses, so
        /// values pass between the two only through an explicit cast or mapping.
        /// </summary>
        [DataMember()]
        public IHDEnumLabResultStatus? eResultStatus
        {
            get { return this.m_eResultStatus; }
            set { this.m_eResultStatus = value; }
        }

        [DataMember()]
        public string strExamResultStatusName
        {
            get { return this.m_strExamResultStatusName; }
            set { this.m_strExamResultStatusName = value; }
        }

        [DataMember()]
        public DateTime? dtResultsRptDateTime
        {
            get { return this.m_dtResultsRptDateTime; }
            set { this.m_dtResultsRptDateTime = value; }
        }

        /// <summary>
        /// 标本时间
        /// </summary>
        [DataMember()]
        public DateTime? dtSpcmSampleDateTime
        {
            get { return this.m_dtSpcmSampleDateTime; }
            set { this.m_dtSpcmSampleDateTime = value; }
        }

        /// <summary>
        /// 收到时间
        /// </summary>
        [DataMember()]
        public DateTime? dtSpcmReceivedDateTime
        {
            get { return this.m_dtSpcmReceivedDateTime; }
            set { this.m_dtSpcmReceivedDateTime = value; }
        }

        [DataMember()]
        public string strTranscriptionist
        {
            get { return this.m_strTranscriptionist; }
            set { this.m_strTranscriptionist = value; }
        }

        [DataMember()]
        public string strVerifiedby
        {
            get { return this.m_strVerifiedby; }
            set { this.m_strVerifiedby = value; }
        }

        /// <summary>
        /// Costs and charges are independent nullable doubles. No code here relates them to each
        /// other or to the items in clsListLabTestItem.
        /// </summary>
        [DataMember()]
        public Double? dCosts
        {
            get { return this.m_dCosts; }
            set { this.m_dCosts = value; }
        }

        [DataMember()]
        public Double? dCharges
        {
            get { return this.m_dCharges; }
            set { this.m_dCharges = value; }
        }

        [DataMember()]
        public IHDEnumBillingIndicator? eBillingIndicator
        {
            get { return this.m_eBillingIndicator; }
            set { this.m_eBillingIndicator = value; }
        }

        [DataMember()]
        public IHDEnumPrintIndicator? ePrintIndicator
        {
            get { return this.m_ePrintIndicator; }
            set { this.m_ePrintIndicator = value; }
        }

        [DataMember()]
        public IHDEnumPatientSource? ePatientSource
        {
            get { return this.m_ePatientSource; }
            set { this.m_ePatientSource = value; }
        }

        [DataMember()]
        public DateTime? dtVisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }

        [DataMember()]
        public int? nVisitNo
        {
            get { return this.m_nVisitNo; }
            set { this.m_nVisitNo = value; }
        }

        /// <summary>
        /// Held separately from strPerformedBy; nothing here looks up or fills the name from the
        /// code.
        /// </summary>
        [DataMember()]
        public string strPerformedByName
        {
            get { return this.m_strPerformedByName; }
            set { this.m_strPerformedByName = value; }
        }

        /// <summary>
        /// Replacing the list through this setter discards the one created at construction. Because
        /// the getter hands out the live list, adding items through it changes this object
        /// directly.
        /// </summary>
        [DataMember()]
        public IHDLabTestItemList clsListLabTestItem
        {
            get { return this.m_clsListLabTestItem; }
            set { this.m_clsListLabTestItem = value; }
        }

        /// <summary>
        /// A stored number, not a count taken from clsListLabTestItem. It stays whatever was last
        /// assigned, even after items are added to or removed from the list.
        /// </summary>
        [DataMember()]
        public int? nItemCount
        {
            get { return this.m_ItemCount; }
            set { this.m_ItemCount = value; }
        }

        #endregion "属性定义"

    }

}
