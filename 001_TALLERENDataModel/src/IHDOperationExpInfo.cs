/*
 * Serializable operation booking record covering scheduling, grading, the requesting doctor,
 * status and anaesthesia details. It also holds two child lists for the planned and the performed
 * operation items. Callers read or replace the lists through the properties, and the scalar
 * members are plain pass-throughs with no validation.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 手术预约数据模型
    /// </summary>
    [DataContract]
    public class IHDOperationExpInfo : IHDBaseInfo
    {
        /// <summary>
        /// Nullable id, so a booking not yet assigned an id carries null rather than 0.
        /// </summary>
        int? m_nOperID;
        DateTime? m_dtScheduleDateTime;
        string m_strOperationScale;
        IHDEnumOperationClass? m_eOperationClass;
        string m_strSurgeon;
        DateTime? m_dtReqDateTime;
        string m_strReqBy;
        /// <summary>
        /// Result status is a nullable enum; null means no status was supplied.
        /// </summary>
        IHDEnumOperationResultStatus? m_eOperResultStatus;
        string m_strAnesthesiaMethod;
        string m_strAnesthesiaDoctor;
        /// <summary>
        /// The list fields start as empty collections, so code that builds a record with new can
        /// add items without a null check. DataContractSerializer does not run field initializers
        /// when it deserializes. On a received record, each list is whatever the message held, and
        /// it is null if the member was absent or sent as null; the setters also accept null.
        /// </summary>
        IHDOperationAppointList m_clslistOperationAppoint = new IHDOperationAppointList();
        IHDOperationExecutedList m_clslistOperationExecuted = new IHDOperationExecutedList();

        /// <summary>
        /// 手术预约id
        /// </summary>
        [DataMember]
        public int? nOperID { get { return m_nOperID; } set { m_nOperID = value; } }

        /// <summary>
        /// 手术日期
        /// </summary>
        [DataMember]
        public DateTime? dtScheduleDateTime { get { return m_dtScheduleDateTime; } set { m_dtScheduleDateTime = value; } }

        /// <summary>
        /// 手术规模
        /// </summary>
        [DataMember]
        public string strOperationScale { get { return m_strOperationScale; } set { m_strOperationScale = value; } }

        /// <summary>
        /// 手术分级
        /// </summary>
        [DataMember]
        public IHDEnumOperationClass? eOperationClass { get { return m_eOperationClass; } set { m_eOperationClass = value; } }

        /// <summary>
        /// 主刀医师
        /// </summary>
        [DataMember]
        public string strSurgeon { get { return m_strSurgeon; } set { m_strSurgeon = value; } }

        /// <summary>
        /// 发送时间
        /// </summary>
        [DataMember]
        public DateTime? dtReqDateTime { get { return m_dtReqDateTime; } set { m_dtReqDateTime = value; } }

        /// <summary>
        /// 发送医生
        /// </summary>
        [DataMember]
        public string strReqBy { get { return m_strReqBy; } set { m_strReqBy = value; } }

        /// <summary>
        /// 手术状态
        /// </summary>
        [DataMember]
        public IHDEnumOperationResultStatus? eOperResultStatus { get { return m_eOperResultStatus; } set { m_eOperResultStatus = value; } }

        /// <summary>
        /// 麻醉方式
        /// </summary>
        [DataMember]
        public string strAnesthesiaMethod { get { return m_strAnesthesiaMethod; } set { m_strAnesthesiaMethod = value; } }

        /// <summary>
        /// 麻醉医师
        /// </summary>
        [DataMember]
        public string strAnesthesiaDoctor { get { return m_strAnesthesiaDoctor; } set { m_strAnesthesiaDoctor = value; } }

        /// <summary>
        /// 拟手术项目列表
        /// </summary>
        [DataMember]
        public IHDOperationAppointList clslistOperationAppoint { get { return m_clslistOperationAppoint; } set { m_clslistOperationAppoint = value; } }

        /// <summary>
        /// 已施行手术项目列表
        /// </summary>
        [DataMember]
        public IHDOperationExecutedList clslistOperationExecuted { get { return m_clslistOperationExecuted; } set { m_clslistOperationExecuted = value; } }
    }
}
