/*
 * Defines a visit-and-diagnosis query, a visit-record result type and a list type for those
 * results. The query class does not derive from IHDBaseInfo and holds a patient ID, act status and
 * subclass codes, a list of act codes, a diagnosis type and number, and a returned-search flag.
 * IHDVisitInfo derives from IHDBaseInfo and carries one visit's clinic flag, dates, department,
 * diagnosis, count and hospital. IHDVisitInfoList serializes a sequence of those records as a
 * collection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// This query type has no base class, so only its own seven members are serialized.
    /// </summary>
    [DataContract]
    public class IHDVisitAndDiagnoseQuery
    {
        /// <summary>
        /// The flag is a nullable bool with an initializer of false.
        /// </summary>
        [DataMember]
        public Boolean? bSearchReturned
        {
            get { return m_bSearchReturned; }
            set { m_bSearchReturned = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [DataMember]
        public string strActStatusCode
        {
            get { return m_strActStatusCode; }
            set { m_strActStatusCode = value; }
        }
        [DataMember]
        public string strActSubClassCode
        {
            get { return m_strActSubClassCode; }
            set { m_strActSubClassCode = value; }
        }
        /// <summary>
        /// The getter returns the stored list, so callers add act codes to it in place. The setter
        /// accepts null.
        /// </summary>
        [DataMember]
        public List<String> strListActCode
        {
            get { return m_strListActCode; }
            set { m_strListActCode = value; }
        }
        /// <summary>
        /// The diagnosis type and number are both nullable, so either can be left null on its own.
        /// </summary>
        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType
        {
            get { return m_eDiagnosisType; }
            set { m_eDiagnosisType = value; }
        }
        [DataMember]
        public Int32? nDiagnosisNo
        {
            get { return m_nDiagnosisNo; }
            set { m_nDiagnosisNo = value; }
        }

        /// <summary>
        /// The false initializer applies only to objects created in code. A deserialized query
        /// without this member holds null, so readers can see null, false or true.
        /// </summary>
        private Boolean? m_bSearchReturned = false;
        private string m_strPatientID;
        private string m_strActStatusCode;
        private string m_strActSubClassCode;
        /// <summary>
        /// The empty list exists only for objects built in code; after deserialization the field is
        /// null if the message lacks it.
        /// </summary>
        private List<String> m_strListActCode = new List<string>();
        private IHDEnumDiagnosisType? m_eDiagnosisType;
        private Int32? m_nDiagnosisNo;
    }

    /// <summary>
    /// Each member is nullable or a string, so a result can leave any field null without using 0,
    /// false or an empty string instead.
    /// </summary>
    [DataContract]
    public class IHDVisitInfo : IHDBaseInfo
    {
        /// <summary>
        /// Null here means neither clinic nor inpatient was stated, which is kept apart from false.
        /// </summary>
        [DataMember]
        public bool? bIsClinicVisit
        {
            get { return m_bIsClinicVisit; }
            set { m_bIsClinicVisit = value; }
        }
        [DataMember]
        public Int32? nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        [DataMember]
        public DateTime? dtVisitDateTime
        {
            get { return m_dtVisitDateTime; }
            set { m_dtVisitDateTime = value; }
        }
        /// <summary>
        /// The discharge time is nullable, so a visit can carry a start time with no discharge
        /// time.
        /// </summary>
        [DataMember]
        public DateTime? dtDischargeDateTime
        {
            get { return m_dtDischargeDateTime; }
            set { m_dtDischargeDateTime = value; }
        }
        [DataMember]
        public string strDeptmentName
        {
            get { return m_strDeptmentName; }
            set { m_strDeptmentName = value; }
        }
        [DataMember]
        public string strDiagnosis
        {
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
        /// <summary>
        /// nCount is a nullable int, so null stays separate from a count of 0.
        /// </summary>
        [DataMember]
        public Int32? nCount
        {
            get { return m_nCount; }
            set { m_nCount = value; }
        }
        /// <summary>
        /// The hospital ID and name are separate strings, and nothing here keeps them consistent
        /// with each other.
        /// </summary>
        [DataMember]
        public string strHospitalID
        {
            get { return m_strHospitalID; }
            set { m_strHospitalID = value; }
        }
        [DataMember]
        public string strHospitalName
        {
            get { return m_strHospitalName; }
            set { m_strHospitalName = value; }
        }
        private Boolean? m_bIsClinicVisit;
        private Int32? m_nVisitID;
        private DateTime? m_dtVisitDateTime;
        private DateTime? m_dtDischargeDateTime;
        private string m_strDeptmentName;
        private string m_strDiagnosis;
        private Int32? m_nCount;
        private string m_strHospitalID;
        private string m_strHospitalName;
    }

    /// <summary>
    /// CollectionDataContract makes this type serialize as a repeated sequence of IHDVisitInfo
    /// items rather than as an object with named members.
    /// </summary>
    [CollectionDataContract]
    public class IHDVisitInfoList : IHDList<IHDVisitInfo>
    { }
}
