/*
 * Extends LANNEVELBaseInfo with a patient ID and two optional integers, a visit ID and a file
 * number. Leaving either one null keeps it distinct from a real value such as 0.
 */
using System.Data.Common;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELMrFileIndexQry : LANNEVELBaseInfo
    {
        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        private int? m_nVisitId;
        [DataMember]
        public int? nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }

        private int? m_nFileNo;
        [DataMember]
        public int? nFileNo { get { return m_nFileNo; } set { m_nFileNo = value; } }
    }
}
