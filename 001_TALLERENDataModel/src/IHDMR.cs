/*
 * Defines the serializable record summary for an inpatient and a subtype for patients who have not
 * yet been placed. IHDMRInfo nests a basic record object and adds department, doctor, diagnosis,
 * bed, condition, ward, admission, nursing class and operation details, plus a department name and
 * infection text. IHDUnArrangedInHospitalPatMR adds the department the patient is transferring
 * from, and IHDUnArrangedInHospitalPatMRList carries a sequence of those records as a collection
 * contract.
 */
using System;
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDMRInfo : IHDBaseInfo
    {        
        /// <summary>
        /// This nested object is serialized as a whole inside the record, so its own data members
        /// appear as a child element.
        /// </summary>
        [DataMember]
        public IHDBasicMRInfo clsBasicMRInfo
        {
            get { return m_clsBasicMRInfo; }
            set { m_clsBasicMRInfo = value; }
        }
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }
        [DataMember]
        public string strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }
        [DataMember]
        public string strDiagnosis
        {
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
        /// <summary>
        /// The bed number is a nullable int kept apart from the free-text bed label below; null
        /// means no numeric bed was given, which is distinct from bed 0.
        /// </summary>
        [DataMember]
        public Int32? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
        /// <summary>
        /// The condition is a nullable enum, so null stays separate from the enum's zero value.
        /// </summary>
        [DataMember]
        public IHDEnumPatientStatus? ePatCondition
        {
            get { return m_ePatCondition; }
            set { m_ePatCondition = value; }
        }
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
        /// <summary>
        /// Admission and operating times are nullable DateTimes, so a record can carry one without
        /// the other.
        /// </summary>
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get { return m_eNursingClass; }
            set { m_eNursingClass = value; }
        }

        [DataMember]
        public DateTime? dtOperatingDate
        {
            get { return m_dtOperatingDate; }
            set { m_dtOperatingDate = value; }
        }
        [DataMember]
        public string strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }

        /// <summary>
        /// The nested object is created in the initializer so code that builds a record can set its
        /// fields at once. Deserialization skips field initializers, however, so a received record
        /// that lacks this member holds null here.
        /// </summary>
        private IHDBasicMRInfo m_clsBasicMRInfo = new IHDBasicMRInfo();
        private string m_strDeptCode;
        private string m_strDoctorInCharge;
        private string m_strDiagnosis;
        private Int32? m_nBedNo;
        private IHDEnumPatientStatus? m_ePatCondition;
        private string m_strWardCode;
        private DateTime? m_dtAdmissionDateTime;
        private IHDEnumNursingClass? m_eNursingClass;
        private DateTime? m_dtOperatingDate;
        private string m_strBedLabel;

        #region ITM
        /// <summary>
        /// These two members belong to the same contract as the rest; the region only groups them
        /// in source.
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        [DataMember]
        public string strInfection
        {
            get { return m_strInfection; }
            set { m_strInfection = value; }
        }

        private string m_strDeptName;
        private string m_strInfection;

        #endregion
    }

    /// <summary>
    /// The subclass inherits every data member of IHDMRInfo; DataContractSerializer writes the base
    /// members first, then the added one.
    /// </summary>
    [DataContract]
    public class IHDUnArrangedInHospitalPatMR : IHDMRInfo
    {
        [DataMember]
        public string strDeptTransferingFrom
        {
            get { return m_strDeptTransferingFrom; }
            set { m_strDeptTransferingFrom = value; }
        }
        private string m_strDeptTransferingFrom;
    }

    /// <summary>
    /// CollectionDataContract makes this type serialize as a repeated sequence of its items rather
    /// than as an object with named members.
    /// </summary>
    [CollectionDataContract]
    public class IHDUnArrangedInHospitalPatMRList : IHDList<IHDUnArrangedInHospitalPatMR>
    { }
}
