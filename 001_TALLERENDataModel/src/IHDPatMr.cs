/*
 * Defines a query object that says which medical-record data to fetch, and an IHDPatMrInfo result
 * that returns it as lists. The query carries doctor codes, department codes, user and
 * diagnosis-type settings, and three nullable flags for extra lists. The result holds eight lists,
 * each created empty when the object is built with new. DataContractSerializer skips constructors
 * and field initializers when it deserializes, so a list absent from the incoming data arrives as
 * null, not empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 查询病案参数对象
    /// </summary>
    [DataContract]
    public class IHDPatMrQuery : IHDBaseInfo
    {
        /// <summary>
        /// 开住院证医生编码
        /// </summary>
        private string m_strInHosReqDoctorID;
        [DataMember]
        public string strInHosReqDoctorID
        {
            get { return m_strInHosReqDoctorID; }
            set { m_strInHosReqDoctorID = value; }
        }
        /// <summary>
        /// 开会诊单医生编码
        /// </summary>
        private string m_strStuReqDoctorID;
        [DataMember]
        public string strStuReqDoctorID
        {
            get { return m_strStuReqDoctorID; }
            set { m_strStuReqDoctorID = value; }
        }

        /// <summary>
        /// These three flags are nullable, so null is a third state distinct from false. Code
        /// reading them must choose how to treat an unset flag, for example through
        /// GetValueOrDefault(), which yields false.
        /// </summary>
        private bool? m_bGetStudyMR;
        [DataMember]
        public bool? bGetStudyMR
        {
            get { return m_bGetStudyMR; }
            set { m_bGetStudyMR = value; }
        }

        private bool? m_bGetDisPatMR;
        [DataMember]
        public bool? bGetDisPatMR
        {
            get { return m_bGetDisPatMR; }
            set { m_bGetDisPatMR = value; }
        }

        private bool? m_bGetUnArrangedInHosPatMR;
        [DataMember]
        public bool? bGetUnArrangedInHosPatMR
        {
            get { return m_bGetUnArrangedInHosPatMR; }
            set { m_bGetUnArrangedInHosPatMR = value; }
        }
        /// <summary>
        /// 科室编码
        /// </summary>
        private List<string> m_strListDeptCode = new List<string>();
        /// <summary>
        /// Starts as an empty list under new, but the setter accepts null and deserialization
        /// bypasses the initializer. Readers should check for null before iterating.
        /// </summary>
        [DataMember]
        public List<string> strListDeptCode
        {
            get { return m_strListDeptCode; }
            set { m_strListDeptCode = value; }
        }

        private string m_strDBUser;
        [DataMember]
        public string strDBUser
        {
            get { return m_strDBUser; }
            set { m_strDBUser = value; }
        }

        private string m_strUserDeptCode;
        [DataMember]
        public string strUserDeptCode
        {
            get { return m_strUserDeptCode; }
            set { m_strUserDeptCode = value; }
        }

        /// <summary>
        /// A nullable enum, where null means no diagnosis type was supplied. It is distinct from
        /// every member of IHDEnumDiagnosisType.
        /// </summary>
        private IHDEnumDiagnosisType? m_eDiagnosisType;
        [DataMember]
        public IHDEnumDiagnosisType? eDiagnosisType
        {
            get { return m_eDiagnosisType; }
            set { m_eDiagnosisType = value; }
        }

        /// <summary>
        /// A single department code held apart from strUserDeptCode and strListDeptCode. The class
        /// does not require it to appear in that list.
        /// </summary>
        private string m_strCurrDeptCode;
        [DataMember]
        public string strCurrDeptCode
        {
            get { return m_strCurrDeptCode; }
            set { m_strCurrDeptCode = value; }
        }
    }

    /// <summary>
    /// Each list is its own member with its own instance, so adding to one never changes another. A
    /// receiver may find any of them empty or, after deserialization, null.
    /// </summary>
    [DataContract]
    public class IHDPatMrInfo : IHDBaseInfo
    {
        private IHDMRInfoList m_clsListMRInfo = new IHDMRInfoList();
        [DataMember]
        public IHDMRInfoList clsListMRInfo
        {
            get { return m_clsListMRInfo; }
            set { m_clsListMRInfo = value; }
        }

        private IHDBasicMRInfoList m_clsListBasicMRInfo = new IHDBasicMRInfoList();
        [DataMember]
        public IHDBasicMRInfoList clsListBasicMRInfo
        {
            get { return m_clsListBasicMRInfo; }
            set { m_clsListBasicMRInfo = value; }
        }

        private IHDDischargedMRlist m_clsListDischargedMRInfo = new IHDDischargedMRlist();
        [DataMember]
        public IHDDischargedMRlist clsListDischargedMRInfo
        {
            get { return m_clsListDischargedMRInfo; }
            set { m_clsListDischargedMRInfo = value; }
        }

        private IHDUnArrangedInHospitalPatMRList m_clsListUnArrangedInHospitalMRInfo = new IHDUnArrangedInHospitalPatMRList();
        [DataMember]
        public IHDUnArrangedInHospitalPatMRList clsListUnArrangedInHospitalMRInfo
        {
            get { return m_clsListUnArrangedInHospitalMRInfo; }
            set { m_clsListUnArrangedInHospitalMRInfo = value; }
        }

        private IHDRemindCaptionList m_clsListRemindCaption = new IHDRemindCaptionList();
        [DataMember]
        public IHDRemindCaptionList clsListRemindCaption
        {
            get { return m_clsListRemindCaption; }
            set { m_clsListRemindCaption = value; }
        }

        private IHDPatDiagnosisList m_clsListPatDiagnosis = new IHDPatDiagnosisList();
        [DataMember]
        public IHDPatDiagnosisList clsListPatDiagnosis
        {
            get { return m_clsListPatDiagnosis; }
            set { m_clsListPatDiagnosis = value; }
        }

        /// <summary>
        /// Same list type as clsListRemindCaption, but a separate member and instance, so items
        /// added to one do not appear in the other.
        /// </summary>
        private IHDRemindCaptionList m_clsListOutRemindCaption = new IHDRemindCaptionList();
        [DataMember]
        public IHDRemindCaptionList clsListOutRemindCaption
        {
            get { return m_clsListOutRemindCaption; }
            set { m_clsListOutRemindCaption = value; }
        }

        /// <summary>
        /// Same list type as clsListPatDiagnosis, kept as a separate member and instance in the
        /// same way as the two remind caption lists.
        /// </summary>
        private IHDPatDiagnosisList m_clsListOutPatDiagnosis = new IHDPatDiagnosisList();
        [DataMember]
        public IHDPatDiagnosisList clsListOutPatDiagnosis
        {
            get { return m_clsListOutPatDiagnosis; }
            set { m_clsListOutPatDiagnosis = value; }
        }

    }
}
