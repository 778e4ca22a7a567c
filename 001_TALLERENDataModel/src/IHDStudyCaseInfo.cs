///查询会诊
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Describes one case returned by a consultation query. It holds patient and visit keys, a
    /// status, the requesting doctor and request time, and patient details such as name, sex, birth
    /// date, inpatient number, phonetic name, diagnosis text and charge type.
    /// </summary>
    [DataContract]
    public class IHDStudyCaseInfo : IHDBaseInfo
    {
        private string m_strPatientID;
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// Spelled nVisitId, matching IHDPatAllergicRec but not IHDRemindCaption's nVisitID.
        /// Serialized names are case-sensitive, so the two spellings do not map to each other
        /// automatically.
        /// </summary>
        private int? m_nVisitId;
        [DataMember]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>
        /// A nullable IHDEnumMROnLineStatus, where null means no status was sent. It is distinct
        /// from every member of the enum.
        /// </summary>
        private IHDEnumMROnLineStatus? m_eStatus;
        [DataMember]
        public IHDEnumMROnLineStatus? eStatus
        {
            get { return m_eStatus; }
            set { m_eStatus = value; }
        }

        private string m_strRequestDoctorID;
        [DataMember]
        public string strRequestDoctorID
        {
            get { return m_strRequestDoctorID; }
            set { m_strRequestDoctorID = value; }
        }

        private DateTime? m_dtRequestDateTime;
        [DataMember]
        public DateTime? dtRequestDateTime
        {
            get { return m_dtRequestDateTime; }
            set { m_dtRequestDateTime = value; }
        }

        private string m_strName;
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Sex is free text, so no fixed set of values is enforced here.
        /// </summary>
        private string m_strSex;
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        /// <summary>
        /// Stored as a birth date rather than an age, so any age must be worked out by the reader
        /// against a chosen date.
        /// </summary>
        private DateTime? m_dtDateOfBirth;
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }

        private string m_strInpNo;
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }

        private string m_strNamePhonetic;
        [DataMember]
        public string strNamePhonetic
        {
            get { return m_strNamePhonetic; }
            set { m_strNamePhonetic = value; }
        }

        private string m_strDiagnosisDesc;
        [DataMember]
        public string strDiagnosisDesc
        {
            get { return m_strDiagnosisDesc; }
            set { m_strDiagnosisDesc = value; }
        }

        private string m_strChargeType;
        [DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

    }

    [CollectionDataContract]
    public class IHDStudyCaseInfoList : IHDList<IHDStudyCaseInfo>
    {
        /// <summary>
        /// A parameterless constructor for the list that only calls the IHDList base constructor.
        /// It gives the serializer a way to create the collection before adding items.
        /// </summary>
        public IHDStudyCaseInfoList()
            : base()
        {

        }
    }
}
