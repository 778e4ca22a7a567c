/*
 * Adds an exam number and an HL7 message ID string to the members inherited from LANNEVELBaseInfo.
 * Both are serialized under their property names, and their setters store values without any
 * checks.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class LANNEVELChargeItemsQry : LANNEVELBaseInfo
    {
        private string m_strExamNo;

        [DataMember]
        public string strExamNo { get { return m_strExamNo; } set { m_strExamNo = value; } }

        private string m_strHL7MessageID;

        [DataMember]
        public string strHL7MessageID { get { return m_strHL7MessageID; } set { m_strHL7MessageID = value; } }
    }
}
