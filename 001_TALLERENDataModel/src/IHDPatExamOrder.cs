/*
 * Describes exam orders as WCF data contracts. IHDPatExamOrder carries patient identity and
 * contact details, clinical reasons, requesting and scheduling details, costs, and a list of exam
 * items. IHDPatExamItem holds one line of such a list, and a collection contract over
 * IHDPatExamAppoint is declared alongside them. Each member is a get/set over a private field,
 * nullable where the type is a value type, with no validation or cross-checks between members. The
 * exam item list is the only member built at construction.
 */
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// Only members marked with DataMember are serialized. Every property in this class is marked
    /// and the private fields are not, so each field travels under its property's name.
    /// </summary>
    [DataContract]
    public class IHDPatExamOrder : IHDBaseInfo
    {

        #region "私有变量定义"

        private string m_strExamNo;
        /// <summary>
        /// Null means no priority was given. This enum type differs from the lab request and lab
        /// test priority enums, so moving a value between them needs an explicit conversion.
        /// </summary>
        private IHDEnumPatExamAppoPriIndi? m_ePriorityIndicator;
        private string m_strPatientID;
        private int? m_nVisitID;
        /// <summary>
        /// A nullable single character, so an absent class is null rather than the '\0' character.
        /// </summary>
        private char? m_chLocalIDClass;
        private string m_strPatientLocalID;
        private string m_strChargeType;
        private string m_strMailingAddress;
        private string m_strZipCode;
        private string m_strPhoneNumber;
        /// <summary>
        /// Exam class and subclass are free strings, not enums, so any code value is accepted here
        /// and checking it is left to callers.
        /// </summary>
        private string m_strExamClass;
        private string m_strExamSubClass;
        private string m_strExamReason;
        private string m_strClinSymp;
        private string m_strPhysSign;
        private string m_strRelevantLabTest;
        private string m_strRelevantDiag;
        private string m_strClinDiag;
        private IHDEnumExamMode? m_eExamMode;
        private string m_strExamGroup;
        private string m_strPerformedBy;
        private IHDEnumPatientSource? m_ePatientSource;
        private string m_strFacility;
        /// <summary>
        /// Request and scheduled dates are nullable, so an unset date is sent as null rather than
        /// as a sentinel such as DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtReqDateTime;
        private string m_strReqDept;
        private string m_strReqPhysician;
        private string m_strReqMemo;
        private DateTime? m_dtScheduledDate;
        private string m_strNotice;
        /// <summary>
        /// Order-level costs and charges are stored as given; they are not summed from the dCosts
        /// of the items in clsListExamItem.
        /// </summary>
        private double? m_dCosts;
        private double? m_dCharges;
        /// <summary>
        /// The bed number is a nullable int while the inpatient number is a string, so a missing
        /// bed is null and a missing inpatient number is null or empty text.
        /// </summary>
        private int? m_nBedNo;
        private string m_strInpNo;

        /// <summary>
        /// Starts as an empty list on orders built with new. DataContractSerializer does not run
        /// field initializers, so a received order can have null here if the payload omitted the
        /// member.
        /// </summary>
        private IHDPatExamItemList m_clsListExamItem = new IHDPatExamItemList();

        /// <summary>
        /// Patient demographics are stored flat on the order, unlike IHDLabTestApply, which keeps
        /// them in a nested IHDPatBasicInfo. Mapping between the two types means copying each field
        /// by hand.
        /// </summary>
        private string m_strName;
        private string m_strNamePhonetic;
        private string m_strSex;
        private string m_strBirthPlace;
        private string m_strIdentity;
        private DateTime? m_dtDateOfBirth;
        /// <summary>
        /// The visit number and visit date sit alongside nVisitID as separate values; none is
        /// derived from another.
        /// </summary>
        private int? m_nVisitNo;
        private DateTime? m_dtVisitDate;
        private string m_strTreatProcess;

        #endregion "私有变量定义"

        #region "属性定义"

        /// <summary>
        /// Element names come from the property names, and with no Order set they are written
        /// alphabetically after any base-class members. Renaming a property here therefore changes
        /// the contract the other side reads.
        /// </summary>
        [DataMember()]
        public string strExamNo
        {
            get { return this.m_strExamNo; }
            set { this.m_strExamNo = value; }
        }

        [DataMember()]
        public IHDEnumPatExamAppoPriIndi? ePriorityIndicator
        {
            get { return this.m_ePriorityIndicator; }
            set { this.m_ePriorityIndicator = value; }
        }

        [DataMember()]
        public string strPatientID
        {
            get { return this.m_strPatientID; }
            set { this.m_strPatientID = value; }
        }

        [DataMember()]
        public int? nVisitID
        {
            get { return this.m_nVisitID; }
            set { this.m_nVisitID = value; }
        }

        /// <summary>
        /// Serialized under its property name like the rest. Because the type is char?, callers
        /// must supply one character, not a string.
        /// </summary>
        [DataMember()]
        public char? chLocalIDClass
        {
            get { return this.m_chLocalIDClass; }
            set { this.m_chLocalIDClass = value; }
        }

        [DataMember()]
        public string strPatientLocalID
        {
            get { return this.m_strPatientLocalID; }
            set { this.m_strPatientLocalID = value; }
        }

        [DataMember()]
        public string strChargeType
        {
            get { return this.m_strChargeType; }
            set { this.m_strChargeType = value; }
        }

        [DataMember()]
        public string strMailingAddress
        {
            get { return this.m_strMailingAddress; }
            set { this.m_strMailingAddress = value; }
        }

        [DataMember()]
        public string strZipCode
        {
            get { return this.m_strZipCode; }
            set { this.m_strZipCode = value; }
        }

        [DataMember()]
        public string strPhoneNumber
        {
            get { return this.m_strPhoneNumber; }
            set { this.m_strPhoneNumber = value; }
        }

        /// <summary>
        /// 影像类检查类别：PE-正电子断层显像检查
        /// </summary>
        [DataMember()]
        public string strExamClass
        {
            get { return this.m_strExamClass; }
            set { this.m_strExamClass = value; }
        }

        [DataMember()]
        public string strExamSubClass
        {
            get { return this.m_strExamSubClass; }
            set { this.m_strExamSubClass = value; }
        }

        [DataMember()]
        public string strExamReason
        {
            get { return this.m_strExamReason; }
            set { this.m_strExamReason = value; }
        }

        [DataMember()]
        public string strClinSymp
        {
            get { return this.m_strClinSymp; }
            set { this.m_strClinSymp = value; }
        }

        [DataMember()]
        public string strPhysSign
        {
            get { return this.m_strPhysSign; }
            set { this.m_strPhysSign = value; }
        }

        [DataMember()]
        public string strRelevantLabTest
        {
            get { return this.m_strRelevantLabTest; }
            set { this.m_strRelevantLabTest = value; }
        }

        [DataMember()]
        public string strRelevantDiag
        {
            get { return this.m_strRelevantDiag; }
            set { this.m_strRelevantDiag = value; }
        }

        [DataMember()]
        public string strClinDiag
        {
            get { return this.m_strClinDiag; }
            set { this.m_strClinDiag = value; }
        }

        [DataMember()]
        public IHDEnumExamMode? eExamMode
        {
            get { return this.m_eExamMode; }
            set { this.m_eExamMode = value; }
        }

        [DataMember()]
        public string strExamGroup
        {
            get { return this.m_strExamGroup; }
            set { this.m_strExamGroup = value; }
        }

        /// <summary>
        /// 医生工号
        /// </summary>
        [DataMember()]
        public string strPerformedBy
        {
            get { return this.m_strPerformedBy; }
            set { this.m_strPerformedBy = value; }
        }

        [DataMember()]
        public IHDEnumPatientSource? ePatientSource
        {
            get { return this.m_ePatientSource; }
            set { this.m_ePatientSource = value; }
        }

        [DataMember()]
        public string strFacility
        {
            get { return this.m_strFacility; }
            set { this.m_strFacility = value; }
        }

        [DataMember()]
        public DateTime? dtReqDateTime
        {
            get { return this.m_dtReqDateTime; }
            set { this.m_dtReqDateTime = value; }
        }

        [DataMember()]
        public string strReqDept
        {
            get { return this.m_strReqDept; }
            set { this.m_strReqDept = value; }
        }

        [DataMember()]
        public string strReqPhysician
        {
            get { return this.m_strReqPhysician; }
            set { this.m_strReqPhysician = value; }
        }

        [DataMember()]
        public string strReqMemo
        {
            get { return this.m_strReqMemo; }
            set { this.m_strReqMemo = value; }
        }

        [DataMember()]
        public DateTime? dtScheduledDate
        {
            get { return this.m_dtScheduledDate; }
            set { this.m_dtScheduledDate = value; }
        }

        [DataMember()]
        public string strNotice
        {
            get { return this.m_strNotice; }
            set { this.m_strNotice = value; }
        }

        [DataMember()]
        public double? dCosts
        {
            get { return this.m_dCosts; }
            set { this.m_dCosts = value; }
        }

        [DataMember()]
        public double? dCharges
        {
            get { return this.m_dCharges; }
            set { this.m_dCharges = value; }
        }

        [DataMember()]
        public int? nBedNo
        {
            get { return this.m_nBedNo; }
            set { this.m_nBedNo = value; }
        }

        [DataMember()]
        public string strInpNo
        {
            get { return this.m_strInpNo; }
            set { this.m_strInpNo = value; }
        }

        [DataMember()]
        public IHDPatExamItemList clsListExamItem
        {
            // The getter returns the live list, so items added through it belong to this order.
            // The setter can replace it with another list or with null.
            get { return this.m_clsListExamItem; }
            set { this.m_clsListExamItem = value; }
        }

        [DataMember()]
        public string strName
        {
            get { return this.m_strName; }
            set { this.m_strName = value; }
        }

        [DataMember()]
        public string strNamePhonetic
        {
            get { return this.m_strNamePhonetic; }
            set { this.m_strNamePhonetic = value; }
        }

        [DataMember()]
        public string strSex
        {
            get { return this.m_strSex; }
            set { this.m_strSex = value; }
        }

        [DataMember()]
        public string strBirthPlace
        {
            get { return this.m_strBirthPlace; }
            set { this.m_strBirthPlace = value; }
        }

        [DataMember()]
        public string strIdentity
        {
            get { return this.m_strIdentity; }
            set { this.m_strIdentity = value; }
        }

        [DataMember()]
        public DateTime? dtDateOfBirth
        {
            get { return this.m_dtDateOfBirth; }
            set { this.m_dtDateOfBirth = value; }
        }

        [DataMember()]
        public int? nVisitNo
        {
            get { return this.m_nVisitNo; }
            set { this.m_nVisitNo = value; }
        }

        [DataMember()]
        public DateTime? dtVisitDate
        {
            get { return this.m_dtVisitDate; }
            set { this.m_dtVisitDate = value; }
        }

        [DataMember()]
        public string strTreatProcess
        {
            get { return this.m_strTreatProcess; }
            set { this.m_strTreatProcess = value; }
        }

        #endregion "属性定义"

    }

    /// <summary>
    /// Marked as a collection contract, so the serializer writes a plain sequence of
    /// IHDPatExamAppoint elements rather than an object with members.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatExamAppointList : IHDList<IHDPatExamAppoint> { }

    /// <summary>
    /// One exam item line. It carries its own strExamNo alongside nExamItemNo, and nothing here
    /// checks that the exam number matches the owning order or that item numbers are unique.
    /// </summary>
    [DataContract()]
    public class IHDPatExamItem : IHDBaseInfo
    {

        #region "私有变量定义"

        private string m_strExamNo;
        private string m_strExamSubClass;
        private int? m_nExamItemNo;
        private string m_strExamItem;
        private string m_strExamItemCode;
        /// <summary>
        /// A per-item cost, kept independent of the order's dCosts and dCharges.
        /// </summary>
        private double? m_dCosts;

        #endregion "私有变量定义"

        #region "属性定义"

        [DataMember()]
        public string strExamNo
        {
            get { return this.m_strExamNo; }
            set { this.m_strExamNo = value; }
        }

        [DataMember()]
        public string strExamSubClass
        {
            get { return this.m_strExamSubClass; }
            set { this.m_strExamSubClass = value; }
        }

        [DataMember()]
        public int? nExamItemNo
        {
            get { return this.m_nExamItemNo; }
            set { this.m_nExamItemNo = value; }
        }

        [DataMember()]
        public string strExamItem
        {
            get { return this.m_strExamItem; }
            set { this.m_strExamItem = value; }
        }

        [DataMember()]
        public string strExamItemCode
        {
            get { return this.m_strExamItemCode; }
            set { this.m_strExamItemCode = value; }
        }

        [DataMember()]
        public double? dCosts
        {
            get { return this.m_dCosts; }
            set { this.m_dCosts = value; }
        }

        #endregion "属性定义"

    }

}
