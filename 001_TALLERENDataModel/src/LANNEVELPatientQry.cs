/*
 * Identifies a patient visit by patient ID and an optional visit ID. Instances of this class are
 * also collected in IHDRemindQry.clsListPatientQry.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELPatientQry
    {
        private string m_strPatientID;
        private int? m_nVisitID;

        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }
    }
}
