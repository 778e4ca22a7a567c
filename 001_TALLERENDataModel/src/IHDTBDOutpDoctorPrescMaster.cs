/*
 * Serializable outpatient prescription header with a collection type for lists. It holds the
 * patient id and outpatient number, the visit date, time slot and sequence number, and patient
 * demographics. It also holds the charge type and contract unit, the ordering department, the
 * prescriber and the charge flag. Properties are plain pass-throughs with no validation, and the
 * data-member names are the wire contract.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 门诊处方的数据模型类
    /// </summary>
    [DataContract]
    public class IHDTBDOutpDoctorPrescMaster : IHDBaseInfo
    {
        string m_strPatId;
        int? m_nOutpId;
        /// <summary>
        /// Visit date and visit number are the only non-nullable value fields here. When unset they
        /// hold DateTime.MinValue and 0 instead of null, unlike the nullable outpatient number, age
        /// and charge flag.
        /// </summary>
        DateTime m_dtVisitDate;
        /// <summary>
        /// The visit time slot is a separate string, not part of the visit date, so a full picture
        /// of when the visit happened has to be read from both fields.
        /// </summary>
        string m_strVisitTime;
        int m_nVisitNo;
        string m_strName;
        string m_strSex;
        int? m_nAge;
        string m_strIdentity;
        string m_strChargeType;
        string m_strUnitInContract;
        string m_strOrderedBy;
        string m_strPrescriber;
        /// <summary>
        /// The charge flag is an int? whose codes are not defined in this class; null means no flag
        /// was supplied.
        /// </summary>
        int? m_nChargeFlag;

        /// <summary>
        /// 病人Id
        /// </summary>
        [DataMember]
        public string strPatId { get { return m_strPatId; } set { m_strPatId = value; } }
        /// <summary>
        /// 门诊号
        /// </summary>
        [DataMember]
        public int? nOutpId { get { return m_nOutpId; } set { m_nOutpId = value; } }
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }
        /// <summary>
        /// 就诊时间段
        /// </summary>
        [DataMember]
        public string strVisitTime { get { return m_strVisitTime; } set { m_strVisitTime = value; } }
        /// <summary>
        /// 本子内流水号
        /// </summary>
        [DataMember]
        public int nVisitNo { get { return m_nVisitNo; } set { m_nVisitNo = value; } }
        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }
        /// <summary>
        /// 年龄
        /// </summary>
        [DataMember]
        public int? nAge { get { return m_nAge; } set { m_nAge = value; } }
        /// <summary>
        /// 证件号
        /// </summary>
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }
        /// <summary>
        /// 费别
        /// </summary>
        [DataMember]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }
        /// <summary>
        /// 合同单位
        /// </summary>
        [DataMember]
        public string strUnitInContract { get { return m_strUnitInContract; } set { m_strUnitInContract = value; } }
        /// <summary>
        /// 开单科室
        /// </summary>
        [DataMember]
        public string strOrderedBy { get { return m_strOrderedBy; } set { m_strOrderedBy = value; } }
        /// <summary>
        /// 开方医师
        /// </summary>
        [DataMember]
        public string strPrescriber { get { return m_strPrescriber; } set { m_strPrescriber = value; } }
        /// <summary>
        /// 收费标志
        /// </summary>
        [DataMember]
        public int? nChargeFlag { get { return m_nChargeFlag; } set { m_nChargeFlag = value; } }
    }
    /// <summary>
    /// Collection contract for returning several prescription headers in one message.
    /// </summary>
    [CollectionDataContract]
    public class IHDTBDOutpDoctorPrescMasterList : IHDList<IHDTBDOutpDoctorPrescMaster> { }
}
