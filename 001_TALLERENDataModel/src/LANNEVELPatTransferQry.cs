/*
 * Extends LANNEVELBaseInfo with a patient ID, an optional visit ID and an optional admission
 * date-time, each serialized under its property name.
 */
using System.Runtime.Serialization;
using System;


namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 患者转科信息查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELPatTransferQry : LANNEVELBaseInfo
    {
        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        private int? m_nVisitId;
        [DataMember]
        public int? nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }

        /// <summary>
        /// Nullable, so an unset admission time is sent as nil. Without that, it would default to
        /// DateTime.MinValue, which a non-nullable DateTime would carry.
        /// </summary>
        private DateTime? m_dtAdmissionDatetime;
        [DataMember]
        public DateTime? dtAdmissionDatetime { get { return m_dtAdmissionDatetime; } set { m_dtAdmissionDatetime = value; } }
    }
}
