/*
 * Carries two strings, a requesting doctor ID and a patient ID. The property is spelled
 * strPatientid with a lowercase i, and that exact spelling is its serialized member name.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 病历查询实体类 
    // ************************************************************
    [DataContract]
    public class LANNEVELStudyMRQry
    {
        private string m_strRequestDoctorId;
        [DataMember]
        public string strRequestDoctorId { get { return m_strRequestDoctorId; } set { m_strRequestDoctorId = value; } }

        private string m_strPatientid;
        [DataMember]
        public string strPatientid { get { return m_strPatientid; } set { m_strPatientid = value; } }
    }
}
