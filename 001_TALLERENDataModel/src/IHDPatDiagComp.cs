/*
 * Carries one patient-visit row that pairs strDiagCompGroupName and strDiagCompGroupCode with
 * strDiagCorrName and strDiagCorrCode, plus a collection type for sending many rows through the
 * data contract serializer. All members are strings or int? with no validation.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDPatDiagComp : IHDBaseInfo
    {
        private string  m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        private int?  m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        /// <summary>
        /// Each name travels beside its code as a separate member. Nothing keeps a name and its
        /// code in step, so updating one leaves the other as it was.
        /// </summary>
        private string  m_strDiagCompGroupName;
        [DataMember]
        public string strDiagCompGroupName { get { return m_strDiagCompGroupName; } set { m_strDiagCompGroupName = value; } }

        private string  m_strDiagCompGroupCode;
        [DataMember]
        public string strDiagCompGroupCode { get { return m_strDiagCompGroupCode; } set { m_strDiagCompGroupCode = value; } }

        private string  m_strDiagCorrName;
        [DataMember]
        public string strDiagCorrName { get { return m_strDiagCorrName; } set { m_strDiagCorrName = value; } }

        private string  m_strDiagCorrCode;
        [DataMember]
        public string strDiagCorrCode { get { return m_strDiagCorrCode; } set { m_strDiagCorrCode = value; } }
    }

    [CollectionDataContract]
    public class IHDPatDiagCompList : IHDList<IHDPatDiagComp>
    {

    }
}
