/*
 * Holds one exam registration record as a data contract. It joins identifiers (serial number, exam
 * number, report number, order ID, patient ID), what is examined (sub-class, item name and code,
 * DICOM modality, device), timing (scheduled, exam and report date-times), staff (technician,
 * reporter, verifier), a review status and a cost. The fields are declared together at the top and
 * exposed through one-line [DataMember] properties further down, so each property name is its wire
 * name. No property validates or derives anything, so the order of the three date-times and
 * agreement between status and report number are left to whoever fills the record.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 　摘   要:实体类--检查日登记表
    /// </summary>
    [DataContract]
    public class IHDExamMasterItems : IHDBaseInfo
    {


        #region 私有成员
        /// <summary>
        /// ExamWorkStation流水號
        /// </summary>
        private long? m_lSerialNo;
        /// <summary>
        /// 检验号
        /// </summary>
        private string m_strExamNo;
        /// <summary>
        /// 检查子分类
        /// </summary>
        private string m_strExamSubClass;
        /// <summary>
        /// 检查项目名称
        /// </summary>
        private string m_strExamItem;
        /// <summary>
        /// 检查项目代码
        /// </summary>
        private string m_strExamItemCode;
        /// <summary>
        /// 患者标识号
        /// </summary>
        private string m_strPatientLocalID;
        /// <summary>
        /// DICOM检查类型
        /// </summary>
        private string m_strDicomModality;
        /// <summary>
        /// 检查设备
        /// </summary>
        private string m_strDevice;
        /// <summary>
        /// 计划检查日期时间
        /// </summary>
        private DateTime? m_dtScheduledDate;
        /// <summary>
        /// 检查注意事项
        /// </summary>
        private string m_strNotice;
        /// <summary>
        /// 检查日期时间
        /// </summary>
        private DateTime? m_dtExamDateTime;
        /// <summary>
        /// 报告日期时间
        /// </summary>
        private DateTime? m_dtReportDateTime;
        /// <summary>
        /// 技师
        /// </summary>
        private string m_strTechnician;
        /// <summary>
        /// 报告医师
        /// </summary>
        private string m_strReporter;
        /// <summary>
        /// 审核医师
        /// </summary>
        private string m_strVerifier;
        /// <summary>
        /// 报告号
        /// </summary>
        private long? m_lReportNo;
        /// <summary>
        /// 审核状态
        /// </summary>
        private IHDEnumResultStatus? m_eResultStatus;
        /// <summary>
        /// 费用
        /// </summary>
        private double? m_dCosts;
        /// <summary>
        /// 医嘱ID
        /// </summary>
        private string m_strItemID;
        #endregion

        #region 公共成员

        /// <summary>
        /// ExamWorkStation流水號
        /// </summary>
        [DataMember]
        public long? lSerialNo
        {
            // A long?, so serial numbers beyond the int range fit; null means none was supplied.
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }
        /// <summary>
        /// 检验号
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            // The exam number is a free string. IHDExamMasterItemReport also has a strExamNo, and
            // any matching of the two records on it is done by callers, not here.
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        /// <summary>
        /// 检查子分类
        /// </summary>
        [DataMember]
        public string strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }
        /// <summary>
        /// 检查项目名称
        /// </summary>
        [DataMember]
        public string strExamItem
        {
            get { return m_strExamItem; }
            set { m_strExamItem = value; }
        }
        /// <summary>
        /// 检查项目代码
        /// </summary>
        [DataMember]
        public string strExamItemCode
        {
            get { return m_strExamItemCode; }
            set { m_strExamItemCode = value; }
        }
        /// <summary>
        /// 患者标识号
        /// </summary>
        [DataMember]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }
        /// <summary>
        /// DICOM检查类型
        /// </summary>
        [DataMember]
        public string strDicomModality
        {
            // Stored as whatever modality string the source provides; it is not checked against
            // the DICOM list of modality codes.
            get { return m_strDicomModality; }
            set { m_strDicomModality = value; }
        }
        /// <summary>
        /// 检查设备
        /// </summary>
        [DataMember]
        public string strDevice
        {
            get { return m_strDevice; }
            set { m_strDevice = value; }
        }
        /// <summary>
        /// 计划检查日期时间
        /// </summary>
        [DataMember]
        public DateTime? dtScheduledDate
        {
            // The three date-times are nullable and independent: null means unset, and nothing
            // stops a report time that falls before the exam time.
            get { return m_dtScheduledDate; }
            set { m_dtScheduledDate = value; }
        }
        /// <summary>
        /// 检查注意事项
        /// </summary>
        [DataMember]
        public string strNotice
        {
            get { return m_strNotice; }
            set { m_strNotice = value; }
        }
        /// <summary>
        /// 检查日期时间
        /// </summary>
        [DataMember]
        public DateTime? dtExamDateTime
        {
            get { return m_dtExamDateTime; }
            set { m_dtExamDateTime = value; }
        }
        /// <summary>
        /// 报告日期时间
        /// </summary>
        [DataMember]
        public DateTime? dtReportDateTime
        {
            get { return m_dtReportDateTime; }
            set { m_dtReportDateTime = value; }
        }
        /// <summary>
        /// 技师
        /// </summary>
        [DataMember]
        public string strTechnician
        {
            get { return m_strTechnician; }
            set { m_strTechnician = value; }
        }
        /// <summary>
        /// 报告医师
        /// </summary>
        [DataMember]
        public string strReporter
        {
            get { return m_strReporter; }
            set { m_strReporter = value; }
        }
        /// <summary>
        /// 审核医师
        /// </summary>
        [DataMember]
        public string strVerifier
        {
            get { return m_strVerifier; }
            set { m_strVerifier = value; }
        }
        /// <summary>
        /// 报告号
        /// </summary>
        [DataMember]
        public long? lReportNo
        {
            // Has the same name and type as IHDExamMasterItemReport.lReportNo; null leaves this
            // registration without a report number.
            get { return m_lReportNo; }
            set { m_lReportNo = value; }
        }
        /// <summary>
        /// 审核状态
        /// </summary>
        [DataMember]
        public IHDEnumResultStatus? eResultStatus
        {
            // Nullable, so an absent status stays null instead of taking the enum's zero member;
            // comparing it to a member with == yields false for null rather than throwing.
            get { return m_eResultStatus; }
            set { m_eResultStatus = value; }
        }
        /// <summary>
        /// 费用
        /// </summary>
        [DataMember]
        public double? dCosts
        {
            // Null means no cost was supplied, which differs from 0.0. Sums over many records
            // carry binary floating-point rounding.
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }
        /// <summary>
        /// 医嘱ID
        /// </summary>
        [DataMember]
        public string strItemID
        {
            // The order ID is a string with no format check, and nothing here ties it to
            // strExamItemCode.
            get { return m_strItemID; }
            set { m_strItemID = value; }
        }
        #endregion

    }
}
