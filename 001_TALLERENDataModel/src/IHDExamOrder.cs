/*
 * Holds one exam order for data contract serialization, together with the exam items it covers. It
 * records patient identity and demographics, visit details, pre-exam notes, scheduling, result
 * status, charge flag, patient source, exam class, and the requesting department and physician.
 * Each scalar value sits in a private field behind a [DataMember] property, and null means not
 * supplied. It also owns a nested IHDPatExamItemList, which is serialized as a child collection
 * inside the order. Members are written alphabetically by property name, so clsListPatExamItem
 * comes out before the members whose names start with later letters.
 */
using System;
using System_ = System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
namespace TALLEREN.DataModel
{
    /// <summary>
    /// Only the exam item list has an initializer; every other member starts null.
    /// </summary>
    [DataContract()]
    public class IHDExamOrder : IHDBaseInfo
    {
        /// <summary>
        /// The first 18 members repeat IHDExamAppoint's names and types exactly, so the same data
        /// member names and types appear on both.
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
        private Nullable<int> m_nBedNO;
        /// <summary>
        /// 床位
        /// </summary>
        [DataMember()]
        public Nullable<int> nBedNO { get { return m_nBedNO; } set { m_nBedNO = value; } }
        private Nullable<DateTime> m_dtVisitDate;
        /// <summary>
        /// 住院日期
        /// </summary>
        [DataMember()]
        public Nullable<DateTime> dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }
        /// <summary>
        /// nVisitNO and the later nVisitId are separate ints; setting one does not set the other.
        /// </summary>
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
        /// The order carries no performed time; dtExamDateTime exists on IHDExamAppoint and
        /// IHDExamStatusChangedInfo but not here.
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
        /// eResultStatus appears on this type and on IHDExamStatusChangedInfo but not on
        /// IHDExamAppoint. Null means no status is set, and the JSON serializer writes a set value
        /// as its number.
        /// </summary>
        private Nullable<IHDEnumResultStatus> m_eResultStatus;
        /// <summary>
        /// 检验结果状态
        /// 未执行,被替代的检验申请单,检验中,检验完成
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumResultStatus> eResultStatus { get { return m_eResultStatus; } set { m_eResultStatus = value; } }
        /// <summary>
        /// eChargeIndicator and ePatientSource are declared in the reverse order from
        /// IHDExamAppoint; declaration order does not affect the serialized order, which is
        /// alphabetical.
        /// </summary>
        private Nullable<IHDEnumChargeIndicator> m_eChargeIndicator;
        /// <summary>
        /// 是否收费
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumChargeIndicator> eChargeIndicator { get { return m_eChargeIndicator; } set { m_eChargeIndicator = value; } }
        private Nullable<IHDEnumPatientSource> m_ePatientSource;
        /// <summary>
        /// 病人类型
        /// </summary>
        [DataMember()]
        public Nullable<IHDEnumPatientSource> ePatientSource { get { return m_ePatientSource; } set { m_ePatientSource = value; } }
        private string m_strExamClass;
        /// <summary>
        /// 检查大类
        /// </summary>
        [DataMember()]
        public string strExamClass { get { return m_strExamClass; } set { m_strExamClass = value; } }
        private string m_strExamSubClass;
        /// <summary>
        /// 检验子类
        /// </summary>
        [DataMember()]
        public string strExamSubClass { get { return m_strExamSubClass; } set { m_strExamSubClass = value; } }
        /// <summary>
        /// Requester data is held as strReqDeptName and strReqPhysician, with dtReqDateTime and
        /// free-text strReqMemo; the type validates none of them.
        /// </summary>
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
        private Nullable<int> m_nVisitId;
        /// <summary>
        /// 关联不同科室内病人就诊连接索引
        /// </summary>
        [DataMember()]
        public Nullable<int> nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }
        /// <summary>
        /// Initialized so that a newly constructed order can take items at once without a null
        /// check. The data contract serializer does not run constructors or field initializers when
        /// it creates this type, so after deserialization the field holds whatever the data
        /// supplied. That is null, not an empty list, if the member was sent as null or was absent.
        /// Code that reads a deserialized order should allow for null here, and setting the
        /// property replaces the list instance.
        /// </summary>
        private IHDPatExamItemList m_clsListPatExamItem = new IHDPatExamItemList();
        /// <summary>
        /// The getter returns the stored list itself, so adding items through it changes this order
        /// directly.
        /// </summary>
        [DataMember()]
        public IHDPatExamItemList clsListPatExamItem { get { return m_clsListPatExamItem; } set { m_clsListPatExamItem = value; } }
    }
}
