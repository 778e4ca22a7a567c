/*
 * Carries one communicable-disease registration record for a patient. It holds identity and
 * demographic strings, admission and discharge times with their diagnosis text, the treatment
 * result, two department names and the date of birth. Every member is a get/set property over a
 * private field and is marked as a data member, so the record serializes member by member.
 * IHDCommunicableDiseaseInfoList wraps a sequence of these records as a collection data contract.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 传染病登记信息
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDCommunicableDiseaseInfo : IHDBaseInfo
    {
        /// <summary>
        /// No field has an initializer, so strings start as null and the DateTime? fields start
        /// with no value. No setter validates or trims what it receives.
        /// </summary>
        private string m_strPatientID;
        private string m_strName;
        private string m_strSex;
        private string m_strOccupationName;
        private string m_strMailingAddress;
        /// <summary>
        /// The admission, discharge and birth times are DateTime?. A record with no discharge can
        /// leave dtDischargeDateTime without a value instead of carrying DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtAdmissionDateTime;
        private string m_strAdmissionDiagnosisDesc;
        private DateTime? m_dtDischargeDateTime;
        private string m_strDischargeDiagnosisDesc;
		private string m_strTreatResult;
        /// <summary>
        /// The two department strings are stored side by side and handled independently. Neither
        /// one is derived from the other.
        /// </summary>
        private string m_strDeptDischargeFrom;
        private string m_strDeptName;
        private DateTime? m_dtDateOfBirth;
        /// <summary>
        /// Each property is a direct pass-through, so the getter returns exactly what the setter
        /// last stored, including null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strOccupationName
        {
            get { return m_strOccupationName; }
            set { m_strOccupationName = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strMailingAddress
        {
            get { return m_strMailingAddress; }
            set { m_strMailingAddress = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }
       
		[System.Runtime.Serialization.DataMemberAttribute()]
        public string strAdmissionDiagnosisDesc
        {
            get { return m_strAdmissionDiagnosisDesc; }
            set { m_strAdmissionDiagnosisDesc = value; }
        }

       
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? dtDischargeDateTime
        {
            get { return m_dtDischargeDateTime; }
            set { m_dtDischargeDateTime = value; }
        }
	
       
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDischargeDiagnosisDesc
        {
            get { return m_strDischargeDiagnosisDesc; }
            set { m_strDischargeDiagnosisDesc = value; }
        }
	
                
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strTreatResult
        {
            get { return m_strTreatResult; }
            set { m_strTreatResult = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDeptDischargeFrom
        {
            get { return m_strDeptDischargeFrom; }
            set { m_strDeptDischargeFrom = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }
    }

    /// <summary>
    /// 传染病登记信息
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute()]
    public class IHDCommunicableDiseaseInfoList : IHDList<IHDCommunicableDiseaseInfo>
    {

    }
}
