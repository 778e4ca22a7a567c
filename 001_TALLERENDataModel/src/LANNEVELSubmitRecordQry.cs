/*
 * Extends LANNEVELBaseInfo with an InPNo string, a patient ID, an optional visit ID, and an
 * optional discharge date-time range whose two ends can each be left null.
 */
using System.Runtime.Serialization;
using System;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 住院病人提交记录查询类 
    // ************************************************************
    [DataContract]
    public class LANNEVELSubmitRecordQry : LANNEVELBaseInfo
    {
        private string m_strInPNo;
        [DataMember]
        public string strInPNo { get { return m_strInPNo; } set { m_strInPNo = value; } }

        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        private int? m_nVisitId;
        [DataMember]
        public int? nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }

        private DateTime? m_dtDischargeDateTimeFrom;
        [DataMember]
        public DateTime? dtDischargeDateTimeFrom { get { return m_dtDischargeDateTimeFrom; } set { m_dtDischargeDateTimeFrom = value; } }

        /// <summary>
        /// The upper bound is spelled dtDischargeDateTimeto with a lowercase t. Callers and the
        /// serialized element must use that exact name, which differs from
        /// LANNEVELOutPatInfoQry.dtDischargeDateTimeTo.
        /// </summary>
        private DateTime? m_dtDischargeDateTimeto;
        [DataMember]
        public DateTime? dtDischargeDateTimeto { get { return m_dtDischargeDateTimeto; } set { m_dtDischargeDateTimeto = value; } }
    }
}
