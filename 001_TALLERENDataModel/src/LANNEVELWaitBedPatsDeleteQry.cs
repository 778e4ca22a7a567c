/*
 * Carries a patient ID and an optional wait number on top of the LANNEVELBaseInfo members.
 */
using System.Data.Common;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELWaitBedPatsDeleteQry : LANNEVELBaseInfo
    {
        private string m_strPatientId;
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        private int? m_nWaitNo;
        [DataMember]
        public int? nWaitNo { get { return m_nWaitNo; } set { m_nWaitNo = value; } }
    }
}
