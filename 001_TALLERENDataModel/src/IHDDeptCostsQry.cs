/*
 * These are serializable parameter objects that a caller fills in and sends across a data-contract
 * boundary, carrying patient, visit, ward, department, bed, order and date-range values. Each
 * class is a flat set of public properties marked DataMember, each backed by a private field. No
 * getter or setter validates, converts or links values. Thirteen of the sixteen classes inherit
 * IHDBaseInfo; the first three stand alone. Collection members start as empty instances only when
 * an object is built with new.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{  
    /// <summary>
    /// Standalone contract with no base class. No DataMember sets a Name, so each property name,
    /// with its exact casing, is its wire name, and renaming a property changes the contract seen
    /// by the other side.
    /// </summary>
    [DataContract]
    public class IHDDeptCostsQry
    {
        /// <summary>
        /// The From and To bounds are independent nullable values. Neither setter compares them, so
        /// a From later than its To is stored exactly as given. Null is a separate state from any
        /// date.
        /// </summary>
        private DateTime? m_dtBillingDateTimeFrom;
        /// <summary>
        /// The attribute is on the property, not the private field, so serialization reads and
        /// writes through this getter and setter and the field name never appears on the wire.
        /// </summary>
        [DataMember]
        public DateTime? dtBillingDateTimeFrom
        {
            get { return m_dtBillingDateTimeFrom; }
            set { m_dtBillingDateTimeFrom = value; }
        }
        private DateTime? m_dtBillingDateTimeTo;
        [DataMember]
        public DateTime? dtBillingDateTimeTo
        {
            get { return m_dtBillingDateTimeTo; }
            set { m_dtBillingDateTimeTo = value; }
        }

        /// <summary>
        /// String members accept null, empty or any text unchanged; nothing trims or normalises
        /// them before they are serialized.
        /// </summary>
        private String m_strOrderedBy;
        [DataMember]
        public String strOrderedBy
        {
            get { return m_strOrderedBy; }
            set { m_strOrderedBy = value; }
        }

        private String m_strPerformedBy;
        [DataMember]
        public String strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }
    }

    /// <summary>
    /// Second standalone contract. It holds three strings and no numeric or date members, so every
    /// criterion here is text the caller supplies as is.
    /// </summary>
    [DataContract]
    public class IHDPatLabTestItemResultQry
    {
        private String m_strPatientId;
        [DataMember]
        public String strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        private String m_strReportItemCode;
        [DataMember]
        public String strReportItemCode
        {
            get { return m_strReportItemCode; }
            set { m_strReportItemCode = value; }
        }

        private String m_strSpecimen;
        [DataMember]
        public String strSpecimen
        {
            get { return m_strSpecimen; }
            set { m_strSpecimen = value; }
        }
    }

    /// <summary>
    /// Note the casing of strPatientId here and in the class above. Wire names are case-sensitive,
    /// so it is a different member from the strPatientID used by later classes, and code mapping
    /// between them must copy it explicitly.
    /// </summary>
    [DataContract]
    public class IHDGetSpecimenQry
    {
        private String m_strPatientId;
        [DataMember]
        public String strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        /// <summary>
        /// Nullable&lt;int&gt; is the same type as int?. Null is distinct from 0, so a caller that
        /// means no value must leave it null rather than send zero.
        /// </summary>
        private Nullable<int> m_nVisitId;
        [DataMember]
        public Nullable<int> nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        private String m_strReportItemCode;
        [DataMember]
        public String strReportItemCode
        {
            get { return m_strReportItemCode; }
            set { m_strReportItemCode = value; }
        }
    }

    /// <summary>
    /// Adds department criteria to whatever IHDBaseInfo carries. Only these four properties are
    /// declared here.
    /// </summary>
    [DataContract]
    public class IHDDeptInfoQry : IHDBaseInfo
    {
        private String m_strDeptCode;
        [DataMember]
        public String strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// The name is used as it stands. Any int, including negatives, is accepted; no range or
        /// allowed set is enforced by this class.
        /// </summary>
        private Nullable<int> m_nInteralOrSergery;
        [DataMember]
        public Nullable<int> nInteralOrSergery
        {
            get { return m_nInteralOrSergery; }
            set { m_nInteralOrSergery = value; }
        }

        /// <summary>
        /// A nullable enum lets the caller send no value at all. C# does not check an assigned
        /// value against the enum's named members, so a cast integer is stored unchanged.
        /// </summary>
        private Nullable<IHDEnumDeptClinicAttr> m_eDeptClinicAttr;
        [DataMember]
        public Nullable<IHDEnumDeptClinicAttr> eDeptClinicAttr
        {
            get { return m_eDeptClinicAttr; }
            set { m_eDeptClinicAttr = value; }
        }

        private Nullable<IHDEnumDeptOutpOrInp> m_eDeptOutpOrInp;
        [DataMember]
        public Nullable<IHDEnumDeptOutpOrInp> eDeptOutpOrInp
        {
            get { return m_eDeptOutpOrInp; }
            set { m_eDeptOutpOrInp = value; }
        }
    }

    [DataContract]
    public class IHDADTPatQry : IHDBaseInfo
    {
        /// <summary>
        /// The getter returns the live list, so callers usually add codes to it directly instead of
        /// assigning a new one. The setter replaces the list and accepts null. Data contract
        /// serializers create objects without running field initializers, so on the receiving side
        /// this list is null, not empty, if the message omits the member.
        /// </summary>
        private List<String> m_strListDeptCode = new List<String>();
        [DataMember]
        public List<String> strListDeptCode
        {
            get { return m_strListDeptCode; }
            set { m_strListDeptCode = value; }
        }

        /// <summary>
        /// This class spells the member strPatID, unlike strPatientID elsewhere, so its wire name
        /// differs from those classes.
        /// </summary>
        private String m_strPatID;
        [DataMember]
        public String strPatID
        {
            get { return m_strPatID; }
            set { m_strPatID = value; }
        }
    }

    [DataContract]
    public class IHDInPatQry : IHDBaseInfo
    {
        /// <summary>
        /// Same name and casing as the matching member in the order, clinic and operation queries
        /// below, so the same value can be copied across by name.
        /// </summary>
        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private String m_strWardCode;
         [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        /// <summary>
        /// Bed number is an integer here, a nullable int, while IHDInHospitalDocOrderQry carries
        /// beds as a list type.
        /// </summary>
        private Nullable<int> m_nBedNo;
        [DataMember]
        public Nullable<int> nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }
    }

    /// <summary>
    /// Five independent keys. Nothing requires nOrderSubNo or nItemNo to be set only together with
    /// nOrderNo, or nOrderNo only with nVisitID, so any combination of nulls can be sent.
    /// </summary>
    [DataContract]
    public class IHDOrderCostQry : IHDBaseInfo
    {
        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private Nullable<int> m_nVisitID;
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private Nullable<int> m_nOrderNo;
        [DataMember]
        public Nullable<int> nOrderNo
        {
            get { return m_nOrderNo; }
            set { m_nOrderNo = value; }
        }

        private Nullable<int> m_nOrderSubNo;
        [DataMember]
        public Nullable<int> nOrderSubNo
        {
            get { return m_nOrderSubNo; }
            set { m_nOrderSubNo = value; }
        }

        private Nullable<int> m_nItemNo;
        [DataMember]
        public Nullable<int> nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }
    }

    /// <summary>
    /// Combines collection criteria, a start-time range and single ward, patient and visit values.
    /// The three list-typed members and the bed list are each a separate instance per object.
    /// </summary>
    [DataContract]
    public class IHDInHospitalDocOrderQry : IHDBaseInfo
    {
        /// <summary>
        /// Created empty when the object is built with new, so a caller can add items without a
        /// null check. After deserialization it is null instead if the message left it out, because
        /// initializers do not run there.
        /// </summary>
        private IHDOrderRepeatIndicatorList m_clsRepeatIndicator = new IHDOrderRepeatIndicatorList();
        [DataMember]
        public IHDOrderRepeatIndicatorList clsRepeatIndicator
        {
            get { return m_clsRepeatIndicator; }
            set { m_clsRepeatIndicator = value; }
        }

        private IHDOrderClassList m_clsListOrderClass = new IHDOrderClassList();
        [DataMember]
        public IHDOrderClassList clsListOrderClass
        {
            get { return m_clsListOrderClass; }
            set { m_clsListOrderClass = value; }
        }

        private IHDOrderStatusList m_clsListOrderStatus = new IHDOrderStatusList();
        [DataMember]
        public IHDOrderStatusList clsListOrderStatus
        {
            get { return m_clsListOrderStatus; }
            set { m_clsListOrderStatus = value; }
        }

        /// <summary>
        /// The start-time range follows the same rule as the billing range: both ends are optional
        /// and are never compared to each other.
        /// </summary>
        private DateTime? m_dtStartDateTimeFrom;
        [DataMember]
        public DateTime? dtStartDateTimeFrom
        {
            get { return m_dtStartDateTimeFrom; }
            set { m_dtStartDateTimeFrom = value; }
        }

        private DateTime? m_dtStartDateTimeTo;
        [DataMember]
        public DateTime? dtStartDateTimeTo
        {
            get { return m_dtStartDateTimeTo; }
            set { m_dtStartDateTimeTo = value; }
        }

        /// <summary>
        /// As with the other list members, the setter replaces the whole instance, and assigning
        /// null is accepted.
        /// </summary>
        private IHDBedNoList m_clsListBedNo = new IHDBedNoList();
        [DataMember]
        public IHDBedNoList clsListBedNo
        {
            get { return m_clsListBedNo; }
            set { m_clsListBedNo = value; }
        }

        private String m_strWardCode;
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private Nullable<int> m_nVisitID;
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
    }

    /// <summary>
    /// Groups waiting-queue criteria: several clinic labels, a visit-date range, register
    /// department, doctor, a set of queue states and a visit number.
    /// </summary>
    [DataContract]
    public class IHDWaitQueueQry : IHDBaseInfo
    {
        /// <summary>
        /// Empty list on construction. The getter exposes the same list each time, so additions by
        /// the caller persist in the object that is sent.
        /// </summary>
        private List<String> m_strListClinicLabel = new List<String>();
        [DataMember]
        public List<String> strListClinicLabel
        {
            get { return m_strListClinicLabel; }
            set { m_strListClinicLabel = value; }
        }

        /// <summary>
        /// The visit dates are full DateTime values. Nothing strips the time part, so a caller
        /// wanting whole days must set the times itself.
        /// </summary>
        private DateTime? m_dtVisitDateFrom;
        [DataMember]
        public DateTime? dtVisitDateFrom
        {
            get { return m_dtVisitDateFrom; }
            set { m_dtVisitDateFrom = value; }
        }

        private DateTime? m_dtVisitDateTo;
        [DataMember]
        public DateTime? dtVisitDateTo
        {
            get { return m_dtVisitDateTo; }
            set { m_dtVisitDateTo = value; }
        }

        /// <summary>
        /// Lower-case string is the same type as String used elsewhere; the choice makes no
        /// difference to the contract.
        /// </summary>
        private string m_strRegisterDept;
        [DataMember]
        public string strRegisterDept
        {
            get { return m_strRegisterDept; }
            set { m_strRegisterDept = value; }
        }

        private string m_strDoctor;
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        /// <summary>
        /// Initialised the same way as the other collection members, with the same
        /// null-after-deserialization rule when the member is absent.
        /// </summary>
        private IHDEnumWaitQueueStateList m_eListWaitQueueState = new IHDEnumWaitQueueStateList();
        [DataMember]
        public IHDEnumWaitQueueStateList eListWaitQueueState
        {
            get { return m_eListWaitQueueState; }
            set { m_eListWaitQueueState = value; }
        }

        /// <summary>
        /// Named nVisitNO, matching the clinic and outpatient record queries, rather than nVisitID
        /// used by the inpatient-side queries.
        /// </summary>
        private Nullable<int> m_nVisitNO;
        [DataMember]
        public Nullable<int> nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }
    }

    /// <summary>
    /// Carries outpatient visit criteria as separate optional values: patient, name, visit number,
    /// clinic type, date, charge type, sex, department and doctor.
    /// </summary>
    [DataContract]
    public class IHDClinicRecQry : IHDBaseInfo
    {
        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private String m_strName;
        [DataMember]
        public String strName
        {
            get { return m_strName; }
            set { m_strName = value;}
        }

        private Nullable<int> m_nVisitNO;
        [DataMember]
        public Nullable<int> nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        /// <summary>
        /// Clinic type, charge type and sex are plain strings, so this class places no limit on
        /// their values.
        /// </summary>
        private String m_strClinicType;
        [DataMember]
        public String strClinicType
        {
            get { return m_strClinicType; }
            set { m_strClinicType = value; }
        }

        private Nullable<DateTime> m_dtVisitDate;
        [DataMember]
        public Nullable<DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        private String m_strChargeType;
        [DataMember]
        public String strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

        private String m_strSex;
        [DataMember]
        public String strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        private String m_strVisitDept;
        [DataMember]
        public String strVisitDept
        {
            get { return m_strVisitDept; }
            set { m_strVisitDept = value; }
        }

        private String m_strDoctor;
        [DataMember]
        public String strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        /// <summary>
        /// A three-state flag: null, false or true. Built with new it starts as false, not null.
        /// When a message omits it and the object is deserialized, the initializer does not run and
        /// it arrives as null.
        /// </summary>
        private Nullable<bool> m_bSearchReturned = false;
        [DataMember]
        public Nullable<bool> bSearchReturned
        {
            get { return m_bSearchReturned; }
            set { m_bSearchReturned = value; }
        }
    }

    /// <summary>
    /// A narrower visit query with patient, visit number, visit date and doctor only. dtVisitDate
    /// is a single date, not a From/To pair.
    /// </summary>
    [DataContract]
    public class IHDOutpMRQry : IHDBaseInfo
    {
        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private Nullable<int> m_nVisitNO;
        [DataMember]
        public Nullable<int> nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        private Nullable<DateTime> m_dtVisitDate;
        [DataMember]
        public Nullable<DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        private String m_strDoctor;
        [DataMember]
        public String strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }
    }

    /// <summary>
    /// Record query keyed by patient and visit, with optional title, record number and record time.
    /// nRecNo and dtRec are independent; both, one or neither may be set.
    /// </summary>
    [DataContract]
    public class IHDMedicalWordRecQry : IHDBaseInfo
    {
        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private Nullable<int> m_nVisitID;
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private String m_strTitle;
        [DataMember]
        public String strTitle
        {
            get { return m_strTitle; }
            set { m_strTitle = value; }
        }

        private Nullable<int> m_nRecNo;
        [DataMember]
        public Nullable<int> nRecNo
        {
            get { return m_nRecNo; }
            set { m_nRecNo = value; }
        }

        private Nullable<DateTime> m_dtRec;
        [DataMember]
        public Nullable<DateTime> dtRec
        {
            get { return m_dtRec; }
            set { m_dtRec = value; }
        }
    }

    /// <summary>
    /// Combines patient and visit keys with requesting departments, a scheduled-time range, a set
    /// of result statuses, ward and department.
    /// </summary>
    [DataContract]
    public class IHDPatExamAppointQry : IHDBaseInfo
    {
        private Nullable<int> m_nVisitID;
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// List&lt;string&gt; and List&lt;String&gt; are the same type; the list starts empty on
        /// construction and arrives null after deserialization if omitted.
        /// </summary>
        private List<String> m_strListReqDept = new List<string>();
        [DataMember]
        public List<String> strListReqDept
        {
            get { return m_strListReqDept; }
            set { m_strListReqDept = value; }
        }

        /// <summary>
        /// Scheduled-time bounds follow the same optional, unchecked From/To rule as the other
        /// ranges.
        /// </summary>
        private Nullable<DateTime> m_dtScheduledDateTimeFrom;
        [DataMember]
        public Nullable<DateTime> dtScheduledDateTimeFrom
        {
            get { return m_dtScheduledDateTimeFrom; }
            set { m_dtScheduledDateTimeFrom = value; }
        }

        private Nullable<DateTime> m_dtScheduledDateTimeTo;
        [DataMember]
        public Nullable<DateTime> dtScheduledDateTimeTo
        {
            get { return m_dtScheduledDateTimeTo; }
            set { m_dtScheduledDateTimeTo = value; }
        }

        /// <summary>
        /// The result-status set starts as an empty instance on construction and can be replaced
        /// wholesale through the setter.
        /// </summary>
        private IHDResultStatusList m_eListResultStatus = new IHDResultStatusList();
        [DataMember]
        public IHDResultStatusList eListResultStatus
        {
            get { return m_eListResultStatus; }
            set { m_eListResultStatus = value; }
        }

        private String m_strWardCode;
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        private String m_strDeptCode;
        [DataMember]
        public String strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode= value; }
        }
    }

    /// <summary>
    /// Operation criteria: patient, scheduled-time range, room, surgeon, visit, departments stayed
    /// in, operation result statuses, ward, department and operation id.
    /// </summary>
    [DataContract]
    public class IHDPatOperationQry : IHDBaseInfo
    {
        private String m_strPatientID;
        [DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        private DateTime? m_dtScheduledDateTimeFrom;
        [DataMember]
        public DateTime? dtScheduledDateTimeFrom
        {
            get { return m_dtScheduledDateTimeFrom; }
            set { m_dtScheduledDateTimeFrom = value; }
        }

        private DateTime? m_dtScheduledDateTimeTo;
        [DataMember]
        public DateTime? dtScheduledDateTimeTo
        {
            get { return m_dtScheduledDateTimeTo; }
            set { m_dtScheduledDateTimeTo = value; }
        }

        private String m_strOperatingRoom;
        [DataMember]
        public String strOperatingRoom
        {
            get { return m_strOperatingRoom; }
            set { m_strOperatingRoom = value; }
        }

        private String m_strSurgeon;
        [DataMember]
        public String strSurgeon
        {
            get { return m_strSurgeon; }
            set { m_strSurgeon = value; }
        }

        private Nullable<int> m_nVisitID;
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        /// <summary>
        /// The trailing space inside the getter does not affect behaviour. The list is the same
        /// live instance each read and starts empty on construction.
        /// </summary>
        private List<String> m_strListDeptStayed = new List<string>();
        [DataMember]
        public List<String> strListDeptStayed
        {
            get { return m_strListDeptStayed ; }
            set { m_strListDeptStayed = value; }
        }

        /// <summary>
        /// Unlike the other status sets here, this one is a plain generic List of the enum, so its
        /// items are added and read with ordinary List methods.
        /// </summary>
        private List<IHDEnumOperationResultStatus> m_eListOperResultStatus = new List<IHDEnumOperationResultStatus>();
        [DataMember]
        public List<IHDEnumOperationResultStatus> eListOperResultStatus
        {
            get { return m_eListOperResultStatus; }
            set { m_eListOperResultStatus = value; }
        }

        private String m_strWardCode;
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        private String m_strDeptCode;
        [DataMember]
        public String strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// nOperID is independent of nVisitID and strPatientID; nothing links them, so each may be
        /// sent alone.
        /// </summary>
        private Nullable<int> m_nOperID;
        [DataMember]
        public Nullable<int> nOperID
        {
            get { return m_nOperID; }
            set { m_nOperID = value; }
        }
    }

    /// <summary>
    /// Log query by ward, department, log-time range and a set of actions.
    /// </summary>
    [DataContract]
    public class IHDADTLogQry : IHDBaseInfo
    {
        private String m_strWardCode;
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        private String m_strDeptCode;
        [DataMember]
        public String strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// The log-time bounds are optional and never compared, matching the other ranges.
        /// </summary>
        private Nullable<DateTime> m_dtLogDateTimeFrom;
        [DataMember]
        public Nullable<DateTime> dtLogDateTimeFrom
        {
            get { return m_dtLogDateTimeFrom; }
            set { m_dtLogDateTimeFrom = value; }
        }

        private Nullable<DateTime> m_dtLogDateTimeTo;
        [DataMember]
        public Nullable<DateTime> dtLogDateTimeTo
        {
            get { return m_dtLogDateTimeTo; }
            set { m_dtLogDateTimeTo = value; }
        }

        /// <summary>
        /// The action set starts empty on construction. After deserialization it is null if the
        /// message left it out.
        /// </summary>
        private IHDEnumPatStatusChgList m_eListAction = new IHDEnumPatStatusChgList();
        [DataMember]
        public IHDEnumPatStatusChgList eListAction
        {
            get { return m_eListAction; }
            set { m_eListAction = value; }
        }
    }

    /// <summary>
    /// Bed criteria: number, room, ward, department, class, label, several single-character codes
    /// with paired negative codes, and a filter flag.
    /// </summary>
    [DataContract]
    public class IHDBedInfoQry : IHDBaseInfo
    {
        private Nullable<int> m_nBedNo;
        [DataMember]
        public Nullable<int> nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }

        private String m_strRoomNo;
        [DataMember]
        public String strRoomNo
        {
            get { return m_strRoomNo; }
            set { m_strRoomNo = value; }
        }

        private String m_strWardCode;
        [DataMember]
        public String strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        private String m_strDeptCode;
        [DataMember]
        public String strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// Nullable&lt;Char&gt; holds one UTF-16 code unit or null. Null differs from every
        /// character, including the '\0' character.
        /// </summary>
        private Nullable<Char> m_chBedSexType;
        [DataMember]
        public Nullable<Char> chBedSexType
        {
            get { return m_chBedSexType; }
            set { m_chBedSexType = value; }
        }

        private Nullable<Char> m_chPatCondition;
        [DataMember]
        public Nullable<Char> chPatCondition
        {
            get { return m_chPatCondition; }
            set { m_chPatCondition = value; }
        }

        private String m_strBedClass;
        [DataMember]
        public String strBedClass
        {
            get { return m_strBedClass; }
            set { m_strBedClass = value; }
        }

        /// <summary>
        /// chBedStatus and chNotBedStatus are separate members with no rule between them. Both may
        /// be set at once, even to the same character, and the class keeps both.
        /// </summary>
        private Nullable<Char> m_chBedStatus;
        [DataMember]
        public Nullable<Char> chBedStatus
        {
            get { return m_chBedStatus; }
            set { m_chBedStatus = value; }
        }

        private Nullable<Char> m_chNotBedStatus;
        [DataMember]
        public Nullable<Char> chNotBedStatus
        {
            get { return m_chNotBedStatus; }
            set { m_chNotBedStatus = value; }
        }

        /// <summary>
        /// The approved-type pair works the same way as the status pair: two independent nullable
        /// characters that nothing reconciles.
        /// </summary>
        private Nullable<Char> m_chBedApprovedType;
        [DataMember]
        public Nullable<Char> chBedApprovedType
        {
            get { return m_chBedApprovedType; }
            set { m_chBedApprovedType = value; }
        }

        private Nullable<Char> m_chNotBedApprovedType;
        [DataMember]
        public Nullable<Char> chNotBedApprovedType
        {
            get { return m_chNotBedApprovedType; }
            set { m_chNotBedApprovedType = value; }
        }

        private String m_strBedLabel;
        [DataMember]
        public String strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }

        /// <summary>
        /// The only non-nullable bool in this class, so it can never be absent in the object. Built
        /// with new it is true. After deserialization of a message that omits it, the initializer
        /// does not run and the value is false.
        /// </summary>
        private bool m_bSkipDataFilter = true;
        [DataMember]
        public bool bSkipDataFilter
        {
            get { return m_bSkipDataFilter; }
            set { m_bSkipDataFilter = value; }
        }
    }
}
