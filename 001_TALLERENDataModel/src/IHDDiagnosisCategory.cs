/*
 * Carries one diagnosis-code row keyed by patient ID, visit ID and diagnosis number, for transport
 * by the data contract serializer. Only the [DataMember] properties are serialized, and the
 * private m_ fields behind them are not. Every value-type member is nullable, so an unset member
 * travels as null.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDDiagnosisCategory : IHDBaseInfo
    {
        private string  m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        private int?  m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        private IHDEnumDiagnosisType?  m_eDiagnosisType;
        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType { get { return m_eDiagnosisType; } set { m_eDiagnosisType = value; } }

        private int?  m_nDiagnosisNo;
        [DataMember]
        public int? nDiagnosisNo { get { return m_nDiagnosisNo; } set { m_nDiagnosisNo = value; } }

        private string  m_strDiagnosisCode;
        [DataMember]
        public string strDiagnosisCode { get { return m_strDiagnosisCode; } set { m_strDiagnosisCode = value; } }
    }

}
