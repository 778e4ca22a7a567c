/*
 * Carries one infectious disease diagnosis report with these parts: the patient's identifiers and
 * visit, personal and contact details, work and address, dates from onset to report, the reporting
 * department and doctor, the disease code and names, and the report type and remarks. It has no
 * base class, so only the members declared here form the contract, and the collection type at the
 * bottom sends many reports. Every property stores and returns its field as given, with no checks
 * between related values.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDInfectDiagRepInfo
    {
        private string m_strPatientID;

        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        /// <summary>
        /// The patient can be referenced through strPatientID, nOutpID, strInpNo and nVisitId. None
        /// of them is required here, so each may be null, and callers decide which one identifies
        /// the record.
        /// </summary>
        private int? m_nOutpID;

        [DataMember]
        public int? nOutpID
        {
            get { return m_nOutpID; }
            set { m_nOutpID = value; }
        }

        private string m_strInpNo;

        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }

        private string m_strName;

        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        private string m_strParentsName;

        [DataMember]
        public string strParentsName
        {
            get { return m_strParentsName; }
            set { m_strParentsName = value; }
        }

        private string m_strStation;

        [DataMember]
        public string strStation
        {
            get { return m_strStation; }
            set { m_strStation = value; }
        }
        /// <summary>
        /// strIdNo, strPhoneNumber and the address fields are plain strings with no format checks,
        /// so any text, empty or null, is kept as given.
        /// </summary>
        private string m_strIdNo;

        [DataMember]
        public string strIdNo
        {
            get { return m_strIdNo; }
            set { m_strIdNo = value; }
        }

        private string m_strSex;

        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        /// <summary>
        /// strAge is text and is not derived from dtDateOfBirth. Setting one leaves the other
        /// unchanged, so the two can disagree unless the caller fills both from the same source.
        /// </summary>
        private string m_strAge;

        [DataMember]
        public string strAge
        {
            get { return m_strAge; }
            set { m_strAge = value; }
        }

        private DateTime? m_dtDateOfBirth;

        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }

        /// <summary>
        /// strWorkingDepart and strCareer are free text stored as given.
        /// </summary>
        private string m_strWorkingDepart;

        [DataMember]
        public string strWorkingDepart
        {
            get { return m_strWorkingDepart; }
            set { m_strWorkingDepart = value; }
        }

        private string m_strPhoneNumber;

        [DataMember]
        public string strPhoneNumber
        {
            get { return m_strPhoneNumber; }
            set { m_strPhoneNumber = value; }
        }
        private string m_strAddressType;

        [DataMember]
        public string strAddressType
        {
            get { return m_strAddressType; }
            set { m_strAddressType = value; }
        }
        private string m_strAddress;

        [DataMember]
        public string strAddress
        {
            get { return m_strAddress; }
            set { m_strAddress = value; }
        }
        private string m_strCareer;

        [DataMember]
        public string strCareer
        {
            get { return m_strCareer; }
            set { m_strCareer = value; }
        }
        /// <summary>
        /// dtStartInfectDate, dtAdmissionDate, dtDiagDate, dtDeceaseDate and dtReportDate are
        /// nullable, so an unknown date serializes as nil. Nothing here enforces an order among
        /// them, such as onset before diagnosis.
        /// </summary>
        private DateTime? m_dtStartInfectDate;

        [DataMember]
        public DateTime? dtStartInfectDate
        {
            get { return m_dtStartInfectDate; }
            set { m_dtStartInfectDate = value; }
        }
        private DateTime? m_dtAdmissionDate;

        [DataMember]
        public DateTime? dtAdmissionDate
        {
            get { return m_dtAdmissionDate; }
            set { m_dtAdmissionDate = value; }
        }
        private DateTime? m_dtDiagDate;

        [DataMember]
        public DateTime? dtDiagDate
        {
            get { return m_dtDiagDate; }
            set { m_dtDiagDate = value; }
        }
        private DateTime? m_dtDeceaseDate;

        [DataMember]
        public DateTime? dtDeceaseDate
        {
            get { return m_dtDeceaseDate; }
            set { m_dtDeceaseDate = value; }
        }

        private string m_strMedrecCatalog;

        [DataMember]
        public string strMedrecCatalog
        {
            get { return m_strMedrecCatalog; }
            set { m_strMedrecCatalog = value; }
        }
        /// <summary>
        /// strPresenceDept and strPresenceDeptName are set separately, so changing one does not
        /// update the other.
        /// </summary>
        private string m_strPresenceDept;

        [DataMember]
        public string strPresenceDept
        {
            get { return m_strPresenceDept; }
            set { m_strPresenceDept = value; }
        }

        /// <summary>
        /// The serialized name comes from the property, strPresenceDeptName, so the field's own
        /// name does not affect the wire format.
        /// </summary>
        private string m_m_strPresenceDeptName;
        [DataMember]
        public string strPresenceDeptName
        {
            get { return m_m_strPresenceDeptName; }
            set { m_m_strPresenceDeptName = value; }
        }

        private string m_strDoctor;

        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        private DateTime? m_dtReportDate;

        [DataMember]
        public DateTime? dtReportDate
        {
            get { return m_dtReportDate; }
            set { m_dtReportDate = value; }
        }
        /// <summary>
        /// strInfectCode and strInfectName are independent strings, and nothing looks up the name
        /// from the code.
        /// </summary>
        private string m_strInfectCode;

        [DataMember]
        public string strInfectCode
        {
            get { return m_strInfectCode; }
            set { m_strInfectCode = value; }
        }
        private string m_strInfectName;
        [DataMember]
        public string strInfectName
        {
            get { return m_strInfectName; }
            set { m_strInfectName = value; }
        }
        /// <summary>
        /// strPatnerStation is stored separately from strStation, and nothing copies or compares
        /// the two.
        /// </summary>
        private string m_strPatnerStation;

        [DataMember]
        public string strPatnerStation
        {
            get { return m_strPatnerStation; }
            set { m_strPatnerStation = value; }
        }

        private int? m_nVisitId;

        [DataMember]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>
        /// strReportNo, strReportType and strInfectType are free text with no list of allowed
        /// values in this class.
        /// </summary>
        private string m_strReportNo;

        [DataMember]
        public string strReportNo
        {
            get { return m_strReportNo; }
            set { m_strReportNo = value; }
        }

        private string m_strReportType;

        [DataMember]
        public string strReportType
        {
            get { return m_strReportType; }
            set { m_strReportType = value; }
        }

        private string m_strInfectType;

        [DataMember]
        public string strInfectType
        {
            get { return m_strInfectType; }
            set { m_strInfectType = value; }
        }

        private string m_strRemark;

        [DataMember]
        public string strRemark
        {
            get { return m_strRemark; }
            set { m_strRemark = value; }
        }
        /// <summary>
        /// strJlinfectName, strBlinfectName and strOtherinfectName are three further disease-name
        /// strings stored alongside strInfectName, each independent of the others.
        /// </summary>
        private string m_strJlinfectName;

        [DataMember]
        public string strJlinfectName
        {
            get { return m_strJlinfectName; }
            set { m_strJlinfectName = value; }
        }

        private string m_strBlinfectName;

        [DataMember]
        public string strBlinfectName
        {
            get { return m_strBlinfectName; }
            set { m_strBlinfectName = value; }
        }

        private string m_strOtherinfectName;

        [DataMember]
        public string strOtherinfectName
        {
            get { return m_strOtherinfectName; }
            set { m_strOtherinfectName = value; }
        }
    }
    /// <summary>
    /// A collection contract, so a list of reports serializes as a sequence of IHDInfectDiagRepInfo
    /// elements.
    /// </summary>
    [CollectionDataContract()]
    public class IHDInfectDiagRepInfoList:IHDList<IHDInfectDiagRepInfo>
    {
    }
}
