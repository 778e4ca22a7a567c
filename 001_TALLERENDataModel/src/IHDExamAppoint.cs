/*
 * Holds one exam appointment for data contract serialization. It covers patient identity and
 * demographics, visit and bed details, pre-exam clinical notes, the requesting department and
 * physician, the exam item, its scheduled and performed times, and charge data. Each value sits in
 * a private field, read and written only through its [DataMember] property, and null means not
 * supplied. It shares 29 member names with IHDExamOrder, adds dCosts, strPatientLocalID,
 * strItemID, strExamItem, strTechnician and dtExamDateTime, and lacks eResultStatus and the exam
 * item list. Members are written alphabetically under their exact property names.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// No constructor or field initializer is declared, so a new or deserialized instance starts
    /// with every member null.
    /// </summary>
    [DataContract()]
    public class IHDExamAppoint : IHDBaseInfo
    {
        /// <summary>
        /// strPatientID and strPatientLocalID are separate members; setting one leaves the other
        /// untouched.
        /// </summary>
        private string m_strPatientID;
        /// <summary>
        /// 医院内部病人唯一号
        /// </summary>
        [DataMember()]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        private string m_strName;
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember()]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        private string m_strSex;
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember()]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }
        /// <summary>
        /// The JSON serializer writes DateTime members as milliseconds since the Unix epoch, with
        /// an offset added for non-UTC values, so the DateTime Kind matters when a value is
        /// written.
        /// </summary>
        private Nullable<DateTime> m_dtBirthDate;
        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtBirthDate { get { return m_dtBirthDate; } set { m_dtBirthDate = value; } }
        private string m_strIdentity;
        /// <summary>
        /// 身份证号
        /// </summary>
        [DataMember()]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }
        private string m_strChargeType;
        /// <summary>
        /// 费用类型
        /// </summary>
        [DataMember()]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }
        /// <summary>
        /// strInpNO is text, while nBedNO and nVisitNO are ints; an empty string and a null are
        /// distinct values on the wire.
        /// </summary>
        private string m_strInpNO;
        /// <summary>
        /// 门诊病历号
        /// </summary>
        [DataMember()]
        public string strInpNO { get { return m_strInpNO; } set { m_strInpNO = value; } }
        private string m_strDeptName;
        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember()]
        public string strDeptName { get { return m_strDeptName; } set { m_strDeptName = value; } }
        /// <summary>
        /// The bed number is an int, so a bed label containing letters cannot be held here.
        /// </summary>
        private Nullable<int> m_nBedNO;
        /// <summary>
        /// 床位
        /// </summary>
        [DataMember()]
        public Nullable<int> nBedNO { get { return m_nBedNO; } set { m_nBedNO = value; } }
        /// <summary>
        /// dtVisitDate and nVisitNO describe the visit, while nVisitId further down is a separate
        /// int linking visits across departments; the two names differ only after nVisit, so take
        /// care not to swap them.
        /// </summary>
        private Nullable<DateTime> m_dtVisitDate;
        /// <summary>
        /// 住院日期
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }
        private Nullable<int> m_nVisitNO;
        /// <summary>
        /// 住院序号
        /// </summary>
        [DataMember()]
        public Nullable<int> nVisitNO { get { return m_nVisitNO; } set { m_nVisitNO = value; } }
        private string m_strExamNo;
        /// <summary>
        /// 检查号
        /// </summary>
        [DataMember()]
        public string strExamNo { get { return m_strExamNo; } set { m_strExamNo = value; } }
        /// <summary>
        /// The five pre-exam note fields, strClinDiag through strRelevantDiag, are free text, and
        /// the type sets no length limit on them.
        /// </summary>
        private string m_strClinDiag;
        /// <summary>
        /// 检查前提示之临床诊断
        /// </summary>
        [DataMember()]
        public string strClinDiag { get { return m_strClinDiag; } set { m_strClinDiag = value; } }
        private string m_strPhysSign;
        /// <summary>
        /// 检查前提示之体征
        /// </summary>
        [DataMember()]
        public string strPhysSign { get { return m_strPhysSign; } set { m_strPhysSign = value; } }
        private string m_strClinSymp;
        /// <summary>
        /// 检查前提示之症状
        /// </summary>
        [DataMember()]
        public string strClinSymp { get { return m_strClinSymp; } set { m_strClinSymp = value; } }
        private string m_strRelevantLabTest;
        /// <summary>
        /// 检查前提示之相关检验
        /// </summary>
        [DataMember()]
        public string strRelevantLabTest { get { return m_strRelevantLabTest; } set { m_strRelevantLabTest = value; } }
        private string m_strRelevantDiag;
        /// <summary>
        /// 检查前提示之相关诊疗
        /// </summary>
        [DataMember()]
        public string strRelevantDiag { get { return m_strRelevantDiag; } set { m_strRelevantDiag = value; } }
        private string m_strExamReason;
        /// <summary>
        /// 检查原因
        /// </summary>
        [DataMember()]
        public string strExamReason { get { return m_strExamReason; } set { m_strExamReason = value; } }
        /// <summary>
        /// Null means not set; otherwise the JSON serializer writes the enum's numeric value, so
        /// renumbering IHDEnumPatientSource changes the meaning of stored data.
        /// </summary>
        private Nullable<IHDEnumPatientSource> m_ePatientSource;
        /// <summary>
        /// 病人类型
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumPatientSource> ePatientSource { get { return m_ePatientSource; } set { m_ePatientSource = value; } }
        private Nullable<IHDEnumChargeIndicator> m_eChargeIndicator;
        /// <summary>
        /// 是否收费
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumChargeIndicator> eChargeIndicator { get { return m_eChargeIndicator; } set { m_eChargeIndicator = value; } }
        private string m_strExamClass;
        /// <summary>
        /// 检查大类
        /// </summary>
        [DataMember()]
        public string strExamClass { get { return m_strExamClass; } set { m_strExamClass = value; } }
        /// <summary>
        /// strExamSubClass pairs with strExamClass as a two-level category, and both are free text.
        /// </summary>
        private string m_strExamSubClass;
        /// <summary>
        /// 检验子类
        /// </summary>
        [DataMember()]
        public string strExamSubClass { get { return m_strExamSubClass; } set { m_strExamSubClass = value; } }
        /// <summary>
        /// dCosts is a nullable double, and IHDExamOrder has no member to match it.
        /// </summary>
        private Nullable<double> m_dCosts;
        /// <summary>
        /// 费用
        /// </summary>
        [DataMember()]
        public Nullable<double> dCosts { get { return m_dCosts; } set { m_dCosts = value; } }
        private string m_strReqDeptName;
        /// <summary>
        /// 申请科室名称
        /// </summary>
        [DataMember()]
        public string strReqDeptName { get { return m_strReqDeptName; } set { m_strReqDeptName = value; } }
        private string m_strReqPhysician;
        /// <summary>
        /// 申请医师姓名
        /// </summary>
        [DataMember()]
        public string strReqPhysician { get { return m_strReqPhysician; } set { m_strReqPhysician = value; } }
        private Nullable<DateTime> m_dtReqDateTime;
        /// <summary>
        /// 申请时间
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtReqDateTime { get { return m_dtReqDateTime; } set { m_dtReqDateTime = value; } }
        private string m_strReqMemo;
        /// <summary>
        /// 申请备注
        /// </summary>
        [DataMember()]
        public string strReqMemo { get { return m_strReqMemo; } set { m_strReqMemo = value; } }
        /// <summary>
        /// strPatientLocalID, strItemID and strExamItem appear only here, not on IHDExamOrder.
        /// </summary>
        private string m_strPatientLocalID;
        /// <summary>
        /// 预约患者ID
        /// </summary>
        [DataMember()]
        public string strPatientLocalID { get { return m_strPatientLocalID; } set { m_strPatientLocalID = value; } }
        private string m_strItemID;
        /// <summary>
        /// 项目编码
        /// </summary>
        [DataMember()]
        public string strItemID { get { return m_strItemID; } set { m_strItemID = value; } }
        private string m_strExamItem;
        /// <summary>
        /// 检查项目
        /// </summary>
        [DataMember()]
        public string strExamItem { get { return m_strExamItem; } set { m_strExamItem = value; } }
        /// <summary>
        /// dtScheduledDateTime is the planned time and dtExamDateTime the time performed; nothing
        /// in the type keeps one before the other.
        /// </summary>
        private Nullable<DateTime> m_dtScheduledDateTime;
        /// <summary>
        /// 预约时间
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtScheduledDateTime { get { return m_dtScheduledDateTime; } set { m_dtScheduledDateTime = value; } }
        private string m_strNotice;
        /// <summary>
        /// 注意事项
        /// </summary>
        [DataMember()]
        public string strNotice { get { return m_strNotice; } set { m_strNotice = value; } }
        /// <summary>
        /// strTechnician and dtExamDateTime match member names and types on
        /// IHDExamStatusChangedInfo.
        /// </summary>
        private string m_strTechnician;
        /// <summary>
        /// 技师
        /// </summary>
        [DataMember()]
        public string strTechnician { get { return m_strTechnician; } set { m_strTechnician = value; } }
        private Nullable<DateTime> m_dtExamDateTime;
        /// <summary>
        /// 执行时间
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtExamDateTime { get { return m_dtExamDateTime; } set { m_dtExamDateTime = value; } }
        /// <summary>
        /// nVisitId is a nullable int distinct from nVisitNO, and each can be set independently.
        /// </summary>
        private Nullable<int> m_nVisitId;
        /// <summary>
        /// 关联不同科室内病人就诊连接索引
        /// </summary>
        [DataMember()]
        public Nullable<int> nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }
    }
}
