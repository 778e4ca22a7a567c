/*
 * Adds a patient ID, an optional visit number and an optional start/end date pair to
 * LANNEVELBaseInfo. The backing fields are declared together above the properties, and each
 * property only reads or writes its own field.
 */
using System;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 患者计费信息查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELPatChargeInfoForCalculateQry : LANNEVELBaseInfo
    {
        private string m_strPatientID;
        private int? m_nVisitNo;
        /// <summary>
        /// Start and end are separate nullables, so a caller can send only one of them. For
        /// example, dtStart set with dtEnd left null sends a nil end.
        /// </summary>
        private DateTime? m_dtStart;
        private DateTime? m_dtEnd;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public int? nVisitNo
        {
            get { return m_nVisitNo; }
            set { m_nVisitNo = value; }
        }
        [DataMember]
        public DateTime? dtStart { get { return m_dtStart; } set { m_dtStart = value; } }
        [DataMember]
        public DateTime? dtEnd { get { return m_dtEnd; } set { m_dtEnd = value; } }
    }
}
