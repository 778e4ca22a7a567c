/*
 * Two serializable records for cancelled medical-record archiving, plus a collection type for
 * returning many results. The query object carries the filter values: archiving department,
 * archiving doctor and a cancellation date range. The result row describes one cancellation. Every
 * public property is a plain pass-through to a private field with no validation. Each property is
 * marked as a data member, so the property names form the wire contract, and renaming one breaks
 * peers that still use the old name.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病案取消归档数据模型
    /// </summary>
    [DataContract]
    public class IHDCancelSubmitMrRecQry : IHDBaseInfo
    {
        string m_strSubmitDeptCode;
        string m_strSubmitDoctorId;
        /// <summary>
        /// Both range bounds are nullable, so a bound that was never set stays null and can be told
        /// apart from a real date. The class itself does not check that From is earlier than To.
        /// </summary>
        DateTime? m_dtCancelSubmitDateFrom;
        DateTime? m_dtCancelSubmitDateTo;

        /// <summary>
        /// 归档科室
        /// </summary>
        [DataMember]
        public string strSubmitDeptCode { get { return m_strSubmitDeptCode; } set { m_strSubmitDeptCode = value; } }
        /// <summary>
        /// 归档医生
        /// </summary>
        [DataMember]
        public string strSubmitDoctorId { get { return m_strSubmitDoctorId; } set { m_strSubmitDoctorId = value; } }
        /// <summary>
        /// 取消日期（起）
        /// </summary>
        [DataMember]
        public DateTime? dtCancelSubmitDateFrom { get { return m_dtCancelSubmitDateFrom; } set { m_dtCancelSubmitDateFrom = value; } }
        /// <summary>
        /// 取消日期（至）
        /// </summary>
        [DataMember]
        public DateTime? dtCancelSubmitDateTo { get { return m_dtCancelSubmitDateTo; } set { m_dtCancelSubmitDateTo = value; } }
    }

    /// <summary>
    /// 病案取消归档数据模型
    /// </summary>
    [DataContract]
    public class IHDCancelSubmitMrRec : IHDBaseInfo
    {
        /// <summary>
        /// Non-nullable value fields such as this one, the visit number and the visit date cannot
        /// carry null. When never assigned they hold 0 or DateTime.MinValue, so a zero serial
        /// number does not by itself show that a row was loaded.
        /// </summary>
        int m_nSerialNo;
        string m_strPatientId;
        int m_nVisitId;
        DateTime m_dtVisitDate;
        /// <summary>
        /// Nullable, giving three states: true, false, or null when it is not known whether this is
        /// an outpatient visit.
        /// </summary>
        bool? m_bIsClinicVisit;
        string m_strInpNo;
        string m_strPatientName;
        /// <summary>
        /// The record carries both the department code and its display name, and likewise the
        /// doctor id and name. Nothing here keeps each pair consistent, so whoever fills the row
        /// must set both.
        /// </summary>
        string m_strSubmitDeptCode;
        string m_strSubmitDept;
        string m_strSubmitDoctorId;
        string m_strSubmitDoctor;
        DateTime? m_dtCancelSubmitDate;
        string m_strOperator;

        /// <summary>
        /// 编号，CancelSubmitMrRec唯一性约束
        /// </summary>
        [DataMember]
        public int nSerialNo { get { return m_nSerialNo; } set { m_nSerialNo = value; } }
        /// <summary>
        /// EMPIID
        /// </summary>
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime dtVisitDate { get { return m_dtVisitDate; } set { m_dtVisitDate = value; } }
        /// <summary>
        /// 是否为门诊病人
        /// </summary>
        [DataMember]
        public bool? bIsClinicVisit { get { return m_bIsClinicVisit; } set { m_bIsClinicVisit = value; } }
        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo { get { return m_strInpNo; } set { m_strInpNo = value; } }
        /// <summary>
        /// 病人姓名
        /// </summary>
        [DataMember]
        public string strPatientName { get { return m_strPatientName; } set { m_strPatientName = value; } }
        /// <summary>
        /// 归档科室代码
        /// </summary>
        [DataMember]
        public string strSubmitDeptCode { get { return m_strSubmitDeptCode; } set { m_strSubmitDeptCode = value; } }
        /// <summary>
        /// 归档科室
        /// </summary>
        [DataMember]
        public string strSubmitDept { get { return m_strSubmitDept; } set { m_strSubmitDept = value; } }
        /// <summary>
        /// 归档医生Id
        /// </summary>
        [DataMember]
        public string strSubmitDoctorId { get { return m_strSubmitDoctorId; } set { m_strSubmitDoctorId = value; } }
        /// <summary>
        /// 归档医生
        /// </summary>
        [DataMember]
        public string strSubmitDoctor { get { return m_strSubmitDoctor; } set { m_strSubmitDoctor = value; } }
        /// <summary>
        /// 取消归档日期
        /// </summary>
        [DataMember]
        public DateTime? dtCancelSubmitDate { get { return m_dtCancelSubmitDate; } set { m_dtCancelSubmitDate = value; } }
        /// <summary>
        /// 取消归档人
        /// </summary>
        [DataMember]
        public string strOperator { get { return m_strOperator; } set { m_strOperator = value; } }
    }

    /// <summary>
    /// Collection contract for returning several cancellation rows in one message; its element type
    /// is the row class above, not the query class.
    /// </summary>
    [CollectionDataContract]
    public class IHDCancelSubmitMrRecList : IHDList<IHDCancelSubmitMrRec> { }
}
