/*
 * Carries one patient diagnosis entry for a visit, with its description, date, day count, result
 * and indicator, plus a collection type for sending many entries through the data contract
 * serializer. Each property is a plain get/set over a private field, and only the [DataMember]
 * properties reach the wire.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDPatDiagnosis : IHDBaseInfo
    {

        /// <summary>
        /// The empty constructor sets nothing. The data contract serializer creates objects without
        /// running constructors, so any setup added here would apply to objects built with new but
        /// not to deserialized ones.
        /// </summary>
        public IHDPatDiagnosis()
        {
        }

        private string m_strConsultingDoctor;
        [DataMember]
        public string strConsultingDoctor { get { return m_strConsultingDoctor; } set { m_strConsultingDoctor = value; } }

        /// <summary>
        /// strDiagnosisType and eDiagnosisType below are separate members with no link in this
        /// class. Setting one does not update the other, and both are serialized.
        /// </summary>
        private string m_strDiagnosisType;
        [DataMember]
        public string strDiagnosisType { get { return m_strDiagnosisType; } set { m_strDiagnosisType = value; } }

        private string  m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        private int?  m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        private IHDEnumDiagnosisType?  m_eDiagnosisType;
        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType { get { return m_eDiagnosisType; } set { m_eDiagnosisType = value; } }

        private int?  m_nDiagNo;
        [DataMember]
        public int? nDiagNo { get { return m_nDiagNo; } set { m_nDiagNo = value; } }

        private string  m_strDiagDesc;
        [DataMember]
        public string strDiagDesc { get { return m_strDiagDesc; } set { m_strDiagDesc = value; } }

        private DateTime?  m_dtDiagDate;
        [DataMember]
        public DateTime? dtDiagDate { get { return m_dtDiagDate; } set { m_dtDiagDate = value; } }

        /// <summary>
        /// nDiagDays is stored as given and is not computed from dtDiagDate or dtAdmissionDateTime.
        /// </summary>
        private int?  m_nDiagDays;
        [DataMember]
        public int? nDiagDays { get { return m_nDiagDays; } set { m_nDiagDays = value; } }

        private string  m_strDiagResult;
        [DataMember]
        public string strDiagResult { get { return m_strDiagResult; } set { m_strDiagResult = value; } }

        private int?  m_nOperTreatIndicator;
        [DataMember]
        public int? nOperTreatIndicator { get { return m_nOperTreatIndicator; } set { m_nOperTreatIndicator = value; } }

        private DateTime?  m_dtAdmissionDateTime;
        [DataMember]
        public DateTime? dtAdmissionDateTime { get { return m_dtAdmissionDateTime; } set { m_dtAdmissionDateTime = value; } }
    }

    [CollectionDataContract]
    public class IHDPatDiagnosisList : IHDList<IHDPatDiagnosis>
    {

    }
}
