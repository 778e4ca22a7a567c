/*
 * Holds one insurance account record: the insured person's identity and personal details,
 * employment, account amounts and limits, two related insurance numbers with their relationships,
 * and lifecycle dates. Each property reads and writes one private field, with no validation,
 * conversion or computed value. Every date and amount here is a non-nullable value type. An unset
 * date therefore reads as DateTime.MinValue and an unset amount as 0, and neither can be told
 * apart from a real value.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// IHDInsuranceAccounts 实体类
    /// </summary>	
    public class IHDInsuranceAccounts : IHDBaseInfo
    {
        #region 字段
        /// <summary>
        /// Backing fields, listed in the same order as the properties below; each is read and
        /// written by exactly one property.
        /// </summary>
        private string strInsuranceNo;
        private string strPatientId;
        private string strName;
        private string strNamePhonetic;
        private string strSex;
        /// <summary>
        /// DateTime fields hold DateTime.MinValue until they are set, since they are not nullable.
        /// </summary>
        private DateTime dtDateOfBirth;
        private DateTime dtStartDateOfWork;
        /// <summary>
        /// The = 0 initialisers equal a double's default value, so every amount starts at 0 whether
        /// or not an initialiser runs.
        /// </summary>
        private double dSalary = 0;
        private string strUnit;
        private string strIdentityClass;
        private string strInsuranceType;
        private double dAccountRatedAmount = 0;
        private double dPaymentBeginningLine = 0;
        private double dAccountInitialAmount = 0;
        private double dAccountBalance = 0;
        private double dAccountReservedAmount = 0;
        /// <summary>
        /// Two fixed pairs of related insurance number and relationship. A third relation has no
        /// slot here.
        /// </summary>
        private string strRelatedInsuranceNo1;
        private string strRelationship1;
        private string strRelatedInsuranceNo2;
        private string strRelationship2;
        private DateTime dtCreateDate;
        private DateTime dtExpirationDate;
        private DateTime dtLastDepositDate;
        private double dAccountStatus = 0;
        private DateTime dtCancelDate;
        private string strCancelCause;
        private DateTime dtUpdateDateTime;
        private string strOperator;
        private string strBirthPlace;
        private string strNation;
        private string strMaritalStatus;
        private string strIdNo;
        private string strDesignatedPoliclinic;
        private string strDesignatedHospital;
        private string strWorkingStatus;
        private string strFundType;
        private string strSubsidyType;
        private double strAccountType = 0;
        private double strStaffNum = 0;
        private DateTime strSettleDate;
        #endregion
        
        #region 属性
        /// <summary>
        /// DataMember is written fully qualified because this file imports only System.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string InsuranceNo
        {
            get {return strInsuranceNo;}
            set {strInsuranceNo=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string PatientId
        {
            get { return  strPatientId;}
            set { strPatientId = value; }
            
        }
        [System.Runtime.Serialization.DataMember]
        public string Name
        {
            get {return strName;}
            set {strName=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string NamePhonetic
        {
            get {return strNamePhonetic;}
            set {strNamePhonetic=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string Sex
        {
            get {return  strSex;}
            set {strSex = value; }
            
        }
        /// <summary>
        /// Not nullable: an unknown birth date reads as DateTime.MinValue, and an age calculation
        /// would take that as a real date.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime DateOfBirth
        {
            get {return dtDateOfBirth;}
            set {dtDateOfBirth=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime StartDateOfWork
        {
            get {return dtStartDateOfWork;}
            set {dtStartDateOfWork=value;}
        }
        /// <summary>
        /// Salary is a double kept beside the account amounts; no member here ties it to them.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double Salary
        {
            get {return dSalary;}
            set {dSalary=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string Unit
        {
            get {return strUnit;}
            set {strUnit=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string IdentityClass
        {
            get {return strIdentityClass;}
            set {strIdentityClass=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string InsuranceType
        {
            get {return strInsuranceType;}
            set {strInsuranceType=value;}
        }
        /// <summary>
        /// The rated amount, payment beginning line, initial amount, balance and reserved amount
        /// are stored independently. No setter derives or checks one from another, so changing the
        /// balance leaves the other amounts as they were.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double AccountRatedAmount
        {
            get {return dAccountRatedAmount;}
            set {dAccountRatedAmount=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public double PaymentBeginningLine
        {
            get {return dPaymentBeginningLine;}
            set {dPaymentBeginningLine=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public double AccountInitialAmount
        {
            get {return dAccountInitialAmount;}
            set {dAccountInitialAmount=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public double AccountBalance
        {
            get {return dAccountBalance;}
            set {dAccountBalance=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public double AccountReservedAmount
        {
            get {return dAccountReservedAmount;}
            set {dAccountReservedAmount=value;}
        }
        /// <summary>
        /// Relationship1 goes with RelatedInsuranceNo1, and Relationship2 with RelatedInsuranceNo2.
        /// Each half of a pair is set on its own, so one can be present without the other.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string RelatedInsuranceNo1
        {
            get {return strRelatedInsuranceNo1;}
            set {strRelatedInsuranceNo1=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string Relationship1
        {
            get {return strRelationship1;}
            set {strRelationship1=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string RelatedInsuranceNo2
        {
            get {return strRelatedInsuranceNo2;}
            set {strRelatedInsuranceNo2=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string Relationship2
        {
            get {return strRelationship2;}
            set {strRelationship2=value;}
        }
        /// <summary>
        /// The creation, expiration, last deposit, cancel and update dates are independent values
        /// with no order enforced between them. For example, ExpirationDate may be set earlier than
        /// CreateDate.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime CreateDate
        {
            get {return dtCreateDate;}
            set {dtCreateDate=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime ExpirationDate
        {
            get {return dtExpirationDate;}
            set {dtExpirationDate=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public DateTime LastDepositDate
        {
            get {return dtLastDepositDate;}
            set {dtLastDepositDate=value;}
        }
        /// <summary>
        /// A double rather than an enum or string, so the status is a bare numeric code; this class
        /// gives no names for its values.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double AccountStatus
        {
            get {return dAccountStatus;}
            set {dAccountStatus=value;}
        }
        /// <summary>
        /// CancelDate and CancelCause are separate members with no link between them. For an
        /// account that has not been cancelled, the date reads DateTime.MinValue unless something
        /// sets it.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime CancelDate
        {
            get {return dtCancelDate;}
            set {dtCancelDate=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string CancelCause
        {
            get {return strCancelCause;}
            set {strCancelCause=value;}
        }
        /// <summary>
        /// No setter in this class updates UpdateDateTime or Operator when other properties change.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime UpdateDateTime
        {
            get { return dtUpdateDateTime; }
            set { dtUpdateDateTime = value; }
        }
        [System.Runtime.Serialization.DataMember]
        public string Operator
        {
            get {return strOperator;}
            set {strOperator=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string BirthPlace
        {
            get {return strBirthPlace;}
            set {strBirthPlace=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string Nation
        {
            get {return strNation;}
            set {strNation=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string MaritalStatus
        {
            get {return strMaritalStatus;}
            set {strMaritalStatus=value;}
        }
        /// <summary>
        /// Held as a plain string, and its format is not checked.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public string IdNo
        {
            get {return strIdNo;}
            set {strIdNo=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string DesignatedPoliclinic
        {
            get {return strDesignatedPoliclinic;}
            set {strDesignatedPoliclinic=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string DesignatedHospital
        {
            get {return strDesignatedHospital;}
            set {strDesignatedHospital=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string WorkingStatus
        {
            get {return strWorkingStatus;}
            set {strWorkingStatus=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string FundType
        {
            get {return strFundType;}
            set {strFundType=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public string SubsidyType
        {
            get {return strSubsidyType;}
            set {strSubsidyType=value;}
        }
        /// <summary>
        /// AccountType and StaffNum are doubles, so whole-number codes or counts come back as
        /// doubles and need a cast before integer use.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double AccountType
        {
            get {return strAccountType;}
            set {strAccountType=value;}
        }
        [System.Runtime.Serialization.DataMember]
        public double StaffNum
        {
            get {return strStaffNum;}
            set {strStaffNum=value;}
        }
        /// <summary>
        /// Non-nullable like the other dates, so it reads DateTime.MinValue until set.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public DateTime SettleDate
        {
            get {return strSettleDate;}
            set {strSettleDate=value;}
        }
        #endregion
    }
}
