/*
 * Defines WCF data contracts for lab tests and their results. IHDPatLabTest holds a test's
 * request, specimen, status and priority together with a list of test items. IHDPatLabTestResult
 * holds one reported value with its units, reference limits, abnormal flag and timestamps, and
 * each type has a collection contract for sending many at once. A result links to its test only
 * through the strTestNo string; the test object does not hold its results. Members are get/set
 * pass-throughs with nullable value types and no validation.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDPatLabTest : IHDBaseInfo
    {

        #region "私有变量定义"

        private string m_strTestNo;
        private string m_strSubject;
        private string m_strTestCause;
        private string m_strSpecimen;
        private string m_strNotesForSpcm;
        private DateTime? m_dtRequestedDateTime;
        private string m_strOrderingProvider;
        /// <summary>
        /// Uses IHDEnumResultStatus, a different enum type from the one IHDLabTestApply uses, so
        /// moving a status between the two needs an explicit cast or mapping.
        /// </summary>
        private IHDEnumResultStatus? m_eResultStatus;
        /// <summary>
        /// Stored independently of eResultStatus; setting the enum does not update this name.
        /// </summary>
        private string m_strExamResultStatusName;
        private DateTime? m_dtResultsRptDateTime;
        /// <summary>
        /// A third priority enum type, distinct from those on IHDLabTestApply and IHDPatExamOrder.
        /// </summary>
        private IHDEnumLabTestMasterPriIndi? m_ePriorityIndicator;
        private string m_strRelevantClinicDiag;
        private string m_strPerformedBy;

        /// <summary>
        /// Empty on tests built with new, but possibly null on a deserialized test whose payload
        /// left it out, since field initializers do not run then.
        /// </summary>
        private IHDLabTestItemList m_clsListLabTestItem = new IHDLabTestItemList();

        #endregion "私有变量定义"

        #region "属性定义"

        /// <summary>
        /// Each element name is the property name as written, so strTestNo here must match
        /// strTestNo on IHDPatLabTestResult for the two records to be paired by value.
        /// </summary>
        [DataMember()]
        public string strTestNo
        {
            get { return this.m_strTestNo; }
            set { this.m_strTestNo = value; }
        }

        [DataMember()]
        public string strSubject
        {
            get { return this.m_strSubject; }
            set { this.m_strSubject = value; }
        }

        [DataMember()]
        public string strTestCause
        {
            get { return this.m_strTestCause; }
            set { this.m_strTestCause = value; }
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

        [DataMember()]
        public string strOrderingProvider
        {
            get { return this.m_strOrderingProvider; }
            set { this.m_strOrderingProvider = value; }
        }

        [DataMember()]
        public IHDEnumResultStatus? eResultStatus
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

        [DataMember()]
        public IHDEnumLabTestMasterPriIndi? ePriorityIndicator
        {
            get { return this.m_ePriorityIndicator; }
            set { this.m_ePriorityIndicator = value; }
        }

        [DataMember()]
        public string strRelevantClinicDiag
        {
            get { return this.m_strRelevantClinicDiag; }
            set { this.m_strRelevantClinicDiag = value; }
        }

        [DataMember()]
        public string strPerformedBy
        {
            get { return this.m_strPerformedBy; }
            set { this.m_strPerformedBy = value; }
        }

        [DataMember()]
        public IHDLabTestItemList clsListLabTestItem
        {
            get { return this.m_clsListLabTestItem; }
            set { this.m_clsListLabTestItem = value; }
        }

        #endregion "属性定义"

    }

    [CollectionDataContract()]
    public class IHDPatLabTestList : IHDList<IHDPatLabTest> { }

    /// <summary>
    /// One reported result row. nItemNo and nPrintOrder are separate numbers, and nothing here
    /// sorts rows, so display order follows nPrintOrder only where a reader sorts by it.
    /// </summary>
    [DataContract()]
    public class IHDPatLabTestResult : IHDBaseInfo
    {

        #region "私有变量定义"

        private string m_strTestNo;
        private int? m_nItemNo;
        private string m_strReportItemName;
        private string m_strReportItemCode;
        /// <summary>
        /// The result is kept as text, so non-numeric results fit. Nothing here compares it against
        /// dLowerLimit or dUpperLimit.
        /// </summary>
        private string m_strResult;
        private string m_strUnits;
        /// <summary>
        /// Either limit may be null on its own; for example, an upper limit of 5.0 can be sent with
        /// no lower limit.
        /// </summary>
        private double? m_dLowerLimit;
        private double? m_dUpperLimit;
        /// <summary>
        /// Held as a plain string rather than an enum, so it is stored exactly as given and any
        /// text is accepted. It is never computed from strResult and the limits.
        /// </summary>
        private string m_strAbnormalIndicator;  // string纳入了H-高值、L-低值、A-异常值、OVER-超出测定限、UNDER-超出测定限
        private string m_strNotesForSpcm;
        /// <summary>
        /// Result, request and report times are three separate nullable values; nothing here orders
        /// or checks them against each other.
        /// </summary>
        private DateTime? m_dtResultDateTime;
        private DateTime? m_dtRequestedDateTime;
        private DateTime? m_dtResultsRptDateTime;
        private int? m_nPrintOrder;

        /// <summary>
        /// Spelled strPatientId and nVisitId, while the exam order uses strPatientID and nVisitID.
        /// The element names differ by case, so the two types do not map onto each other without
        /// explicit code.
        /// </summary>
        private string m_strPatientId;  //病人ID
        private int? m_nVisitId;    //就诊次数
        private string m_strPrintContext;   //由ucPat.ps中修改而来
        private string m_strItemName;   //检验医嘱项目名称

        #endregion "私有变量定义"

        #region "属性定义"

        [DataMember()]
        public string strTestNo
        {
            get { return this.m_strTestNo; }
            set { this.m_strTestNo = value; }
        }

        [DataMember()]
        public int? nItemNo
        {
            get { return this.m_nItemNo; }
            set { this.m_nItemNo = value; }
        }

        [DataMember()]
        public string strReportItemName
        {
            get { return this.m_strReportItemName; }
            set { this.m_strReportItemName = value; }
        }

        [DataMember()]
        public string strReportItemCode
        {
            get { return this.m_strReportItemCode; }
            set { this.m_strReportItemCode = value; }
        }

        [DataMember()]
        public string strResult
        {
            get { return this.m_strResult; }
            set { this.m_strResult = value; }
        }

        [DataMember()]
        public string strUnits
        {
            get { return this.m_strUnits; }
            set { this.m_strUnits = value; }
        }

        [DataMember()]
        public double? dLowerLimit
        {
            get { return this.m_dLowerLimit; }
            set { this.m_dLowerLimit = value; }
        }

        [DataMember()]
        public double? dUpperLimit
        {
            get { return this.m_dUpperLimit; }
            set { this.m_dUpperLimit = value; }
        }

        [DataMember()]
        public string strAbnormalIndicator
        {
            get { return this.m_strAbnormalIndicator; }
            set { this.m_strAbnormalIndicator = value; }
        }

        [DataMember()]
        public string strNotesForSpcm
        {
            get { return this.m_strNotesForSpcm; }
            set { this.m_strNotesForSpcm = value; }
        }

        [DataMember()]
        public DateTime? dtResultDateTime
        {
            get { return this.m_dtResultDateTime; }
            set { this.m_dtResultDateTime = value; }
        }

        [DataMember()]
        public DateTime? dtRequestedDateTime
        {
            get { return this.m_dtRequestedDateTime; }
            set { this.m_dtRequestedDateTime = value; }
        }

        [DataMember()]
        public DateTime? dtResultsRptDateTime
        {
            get { return this.m_dtResultsRptDateTime; }
            set { this.m_dtResultsRptDateTime = value; }
        }

        [DataMember()]
        public int? nPrintOrder
        {
            get { return this.m_nPrintOrder; }
            set { this.m_nPrintOrder = value; }
        }

        /// <summary>
        /// 病人标识号
        /// </summary>
        [DataMember()]
        public string strPatientId
        {
            get { return this.m_strPatientId; }
            set { this.m_strPatientId = value; }
        }

        /// <summary>
        /// 第几人院
        /// </summary>
        [DataMember()]
        public int? nVisitId
        {
            get { return this.m_nVisitId; }
            set { this.m_nVisitId = value; }
        }

        [DataMember()]
        public string strPrintContext
        {
            get { return this.m_strPrintContext; }
            set { this.m_strPrintContext = value; }
        }

        /// <summary>
        /// 项目中文名称
        /// </summary>
        [DataMember()]
        public string strItemName
        {
            get { return this.m_strItemName; }
            set { this.m_strItemName = value; }
        }

        #endregion "属性定义"

    }

    /// <summary>
    /// Marked as a collection contract, so the serializer writes a sequence of IHDPatLabTestResult
    /// elements rather than an object with named members.
    /// </summary>
    [CollectionDataContract()]
    public class IHDPatLabTestResultList : IHDList<IHDPatLabTestResult> { }
}
