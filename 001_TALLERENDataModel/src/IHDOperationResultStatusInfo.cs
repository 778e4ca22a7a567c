/*
 * Carries the result status of one operation, keyed by patient id, visit id and operation id as in
 * IHDOperationOperIdInfo, and gathers such entries in IHDOperationResultStatusInfoList.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDOperationResultStatusInfo:IHDBaseInfo
    {
        private string m_strPatientID;
        private int? m_nVisitID;
        private int? m_nOperID;
        /// <summary>
        /// Nullable, so an entry with only the key fields set deserializes with no status rather
        /// than the enum's zero value.
        /// </summary>
        private IHDEnumOperationResultStatus? m_eOperationResultStatus;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }
        [DataMember]
        public int? nOperID { get { return m_nOperID; } set { m_nOperID = value; } }
        [DataMember]
        public IHDEnumOperationResultStatus? eOperationResultStatus { get { return m_eOperationResultStatus; } set { m_eOperationResultStatus = value; } }
    }
    [CollectionDataContract]
    public class IHDOperationResultStatusInfoList : IHDList<IHDOperationResultStatusInfo>
    {
    }
}
