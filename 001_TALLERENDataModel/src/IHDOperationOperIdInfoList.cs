/*
 * Identifies an operation by patient id, visit id and operation id, and gathers such entries in a
 * list. The list derives directly from List<T> rather than IHDList<T>, so it has only what List<T>
 * provides.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDOperationOperIdInfo:IHDBaseInfo
    {
        private string m_strPatientID;
        private int? m_nVisitID;
        private int? m_nOperID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }
        [DataMember]
        public int? nOperID { get { return m_nOperID; } set { m_nOperID = value; } }
    }

    [CollectionDataContract]
    public class IHDOperationOperIdInfoList : List<IHDOperationOperIdInfo>
    {
    }
}
