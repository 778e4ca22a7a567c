/*
 * Carries one patient-visit summary of identity, contact, admission, discharge, diagnosis,
 * department and allergy fields, plus a collection type for sending many summaries through the
 * data contract serializer. Every property is a plain get/set with no checks. Only the
 * [DataMember] properties appear on the wire, each under its own name.
 */
using System;

using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDPatRecord : IHDBaseInfo
    {
        private string m_strPatientID;
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        private int? m_nVisitID;
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        private string m_strInpNo;
        [DataMember]
        public string strInpNo { get { return m_strInpNo; } set { m_strInpNo = value; } }

        private string m_strName;
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }

        private string m_strSex;
        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }

        /// <summary>
        /// dtDateOfBirth and nAge below are both stored, and neither is computed from the other. A
        /// record can therefore carry values that disagree, for example a birth date that gives 40
        /// years alongside nAge = 35.
        /// </summary>
        private DateTime? m_dtDateOfBirth;
        [DataMember]
        public DateTime? dtDateOfBirth { get { return m_dtDateOfBirth; } set { m_dtDateOfBirth = value; } }

        private string m_strIdentity;
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }

        private string m_strChargeType;
        [DataMember]
        public string strChargeType { get { return m_strChargeType; } set { m_strChargeType = value; } }

        private string m_strMailingAddress;
        [DataMember]
        public string strMailingAddress { get { return m_strMailingAddress; } set { m_strMailingAddress = value; } }

        /// <summary>
        /// As a string, a zip code with leading zeros round-trips unchanged, which an int member
        /// would not keep.
        /// </summary>
        private string m_strZipCode;
        [DataMember]
        public string strZipCode { get { return m_strZipCode; } set { m_strZipCode = value; } }

        private DateTime? m_dtAdmissionDateTime;
        [DataMember]
        public DateTime? dtAdmissionDateTime { get { return m_dtAdmissionDateTime; } set { m_dtAdmissionDateTime = value; } }

        /// <summary>
        /// Nothing here requires dtDischargeDateTime to follow dtAdmissionDateTime, and a null
        /// discharge date is written as a nil element.
        /// </summary>
        private DateTime? m_dtDischargeDateTime;
        [DataMember]
        public DateTime? dtDischargeDateTime { get { return m_dtDischargeDateTime; } set { m_dtDischargeDateTime = value; } }

        private string m_strDiagnosisDesc;
        [DataMember]
        public string strDiagnosisDesc { get { return m_strDiagnosisDesc; } set { m_strDiagnosisDesc = value; } }

        private string m_strTreatResult;
        [DataMember]
        public string strTreatResult { get { return m_strTreatResult; } set { m_strTreatResult = value; } }

        private string m_strDeptName;
        [DataMember]
        public string strDeptName { get { return m_strDeptName; } set { m_strDeptName = value; } }

        private string m_strNamePhonetic;
        [DataMember]
        public string strNamePhonetic { get { return m_strNamePhonetic; } set { m_strNamePhonetic = value; } }

        private int? m_nAge;
        [DataMember]
        public int? nAge { get { return m_nAge; } set { m_nAge = value; } }

        /// <summary>
        /// strAlergyDrugs is one string, so several entries must share it in whatever format
        /// callers use.
        /// </summary>
        private string m_strAlergyDrugs;
        [DataMember]
        public string strAlergyDrugs { get { return m_strAlergyDrugs; } set { m_strAlergyDrugs = value; } }
    }

    /// <summary>
    /// As a [CollectionDataContract] type this is serialized as a sequence of IHDPatRecord items,
    /// and members added to this class would not be written.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatRecordList : IHDList<IHDPatRecord>
    {

    }
}
