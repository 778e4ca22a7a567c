/*
 * Flattens one row of a department's online records into a serializable object that combines
 * request status, patient demographics, and admission, ward and bed details. A member-less list
 * type wraps such rows for collection serialization. Each marked property is a plain pass-through
 * to its private field, with no validation or derived value. The object therefore keeps no rules
 * between fields, and whatever fills it alone decides what the values mean. The property names
 * also fix the serialized element names, so they act as part of the contract.
 */
namespace TALLEREN.DataModel
{
    using System;
    using System.Runtime.Serialization;
    
    // View [V_本科室联机记录]
    [DataContract]
    public class IHDOnLineRecord : IHDBaseInfo
    {

        #region Define
        /// <summary>
        /// Only the public properties are marked as data members, so these fields are never
        /// serialized directly; they back the properties. Every one starts out null until set.
        /// </summary>
        private string m_strChargeType;
        private string m_strPatientID;
        private int? m_nVisitID;
        private string m_strName;
        private string m_strSex;
        /// <summary>
        /// Uses the same nullable enum type as the request record's status, so a status copied
        /// between the two needs no conversion.
        /// </summary>
        private IHDEnumMROnLineStatus? m_eStatus;
        private string m_strRequestDoctorID;
        private DateTime? m_dtRequestDateTime;
        private string m_strNamePhonetic;
        private DateTime? m_dtDateOfBirth;
        private string m_strDeptCode;
        private string m_strDoctorInCharge;
        private string m_strDiagnosis;
        /// <summary>
        /// The numeric bed number and m_strBedLabel are separate values, and nothing in this class
        /// keeps them in step.
        /// </summary>
        private int? m_nBedNo;
        private string m_strInp;
        /// <summary>
        /// Enum-typed, unlike the string-typed sex and charge type fields. Null means no status was
        /// supplied.
        /// </summary>
        private IHDEnumPatientStatus? m_ePatCondition; // 病人状态 在院病人/出院病人
        private string m_strWardCode;
        private DateTime? m_dtAdmissionDateTime;
        private IHDEnumNursingClass? m_eNursingClass; //护理等级 危重护理类型
        /// <summary>
        /// Keep this spelling: the matching property name is the serialized member name, so
        /// changing it stops existing data from mapping onto it.
        /// </summary>
        private DateTime? m_dtOperatinDate;
        private string m_strBedLabel;
        #endregion Define

        #region AttributeSet
        /// <summary>
        /// No DataMember here sets Name or Order. Each member is serialized under its property
        /// name, and members are emitted alphabetically after any members of the base type.
        /// Renaming or recasing a property changes the serialized form that other parties read.
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }
        [DataMember]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }
        [DataMember]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }
        [DataMember]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }
        [DataMember]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }
        [DataMember]
        public IHDEnumMROnLineStatus? eStatus
        {
            get { return this.m_eStatus; }
            set { this.m_eStatus = value; }
        }
        [DataMember]
        public string strRequestDoctorID
        {
            get { return this.m_strRequestDoctorID; }
            set { this.m_strRequestDoctorID = value; }
        }
        [DataMember]
        public DateTime? dtRequestDateTime
        {
            get { return this.m_dtRequestDateTime; }
            set { this.m_dtRequestDateTime = value; }
        }
        [DataMember]
        public string strNamePhonetic
        {
            get { return this.m_strNamePhonetic; }
            set { this.m_strNamePhonetic = value; }
        }
        [DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return this.m_dtDateOfBirth; }
            set { this.m_dtDateOfBirth = value; }
        }
        [DataMember]
        public string strDeptCode
        {
            get { return this.m_strDeptCode; }
            set { this.m_strDeptCode = value; }
        }
        [DataMember]
        public string strDoctorInCharge
        {
            get { return this.m_strDoctorInCharge; }
            set { this.m_strDoctorInCharge = value; }
        }
        [DataMember]
        public string strDiagnosis
        {
            get { return this.m_strDiagnosis; }
            set { this.m_strDiagnosis = value; }
        }
        [DataMember]
        public int? nBedNo
        {
            get { return this.m_nBedNo; }
            set { this.m_nBedNo = value; }
        }
        [DataMember]
        public string strInp
        {
            get { return this.m_strInp; }
            set { this.m_strInp = value; }
        }
        [DataMember]
        public IHDEnumPatientStatus? ePatCondition
        {
            get { return this.m_ePatCondition; }
            set { this.m_ePatCondition = value; }
        }
        [DataMember]
        public string strWardCode
        {
            get { return this.m_strWardCode; }
            set { this.m_strWardCode = value; }
        }
        [DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return this.m_dtAdmissionDateTime; }
            set { this.m_dtAdmissionDateTime = value; }
        }
        [DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get { return this.m_eNursingClass; }
            set { this.m_eNursingClass = value; }
        }
        [DataMember]
        public DateTime? dtOperatinDate
        {
            get { return this.m_dtOperatinDate; }
            set { this.m_dtOperatinDate = value; }
        }
        /// <summary>
        /// Declared with String rather than string; both name System.String, so the contract is
        /// unaffected.
        /// </summary>
        [DataMember]
        public String strBedLabel
        {
            get { return this.m_strBedLabel; }
            set { this.m_strBedLabel = value; }
        }

        #endregion AttributeSet
    }

    /// <summary>
    /// Declares no members. All its behaviour comes from IHDList&lt;IHDOnLineRecord&gt;, while the
    /// CollectionDataContract mark has the serializer treat it as a list of records rather than as
    /// an object with members.
    /// </summary>
    [CollectionDataContract]
    public class IHDOnLineRecordList : IHDList<IHDOnLineRecord>
    {

    }
}
