/*
 * Passes three free-form strings as serialized criteria: a subject and two values named Index1 and
 * Index2. Nothing in the class ties the two index strings together or checks their content.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    // ************************************************************
    // **** 1. 住院计费收费项目查询类 
    // ************************************************************
    [DataContract]
    public class LANNEVELInpChargeItemTempQry
    {
        private string m_strSubject;
        [DataMember]
        public string strSubject { get { return m_strSubject; } set { m_strSubject = value; } }

        private string m_strIndex1;
        [DataMember]
        public string strIndex1 { get { return m_strIndex1; } set { m_strIndex1 = value; } }

        private string m_strIndex2;
        [DataMember]
        public string strIndex2 { get { return m_strIndex2; } set { m_strIndex2 = value; } }
    }
}
