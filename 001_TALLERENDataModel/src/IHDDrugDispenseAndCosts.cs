/*
 * Defines data-contract classes for drug dispensing, operation and dated costs, exam billing
 * items, dressing-change records, order labels and patient status logs, each a set of nullable
 * properties over private fields with no logic of its own. The classes are shaped for
 * DataContractSerializer, as used by WCF. Most record types derive from IHDBaseInfo and have a
 * matching IHDList<T> subclass marked CollectionDataContract, so a whole result set travels as one
 * collection. Two classes named ...Qry hold patient and visit keys, order numbers and start/end
 * dates. Nothing here validates or cross-checks fields, so any null, range or ordering rule lives
 * in the code that fills and reads them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    #region IHDDrugDispense
    /// <summary>
    /// Only properties marked DataMember are serialized, and private fields never are. The
    /// serializer uses each property's name as its element name by default, so renaming a property
    /// changes what every peer must send and expect, while renaming a backing field has no effect
    /// on the wire.
    /// </summary>
    [DataContract]
    public class IHDDrugDispense : IHDBaseInfo
    {
        #region Field
        /// <summary>
        /// Every field is a reference or a nullable value, so a record can be built or received
        /// with any subset filled. Null means not supplied, so readers must check HasValue on the
        /// numeric and date members before using them.
        /// </summary>
        private string m_strDrugName;
        private DateTime? m_dtDispensaryDatetime;
        private string m_strOrderedby;
        private string m_strPatientId;
        private string m_strDrugCode;
        private string m_strDrugSpec;
        private string m_strDrugUnits;
        /// <summary>
        /// Held as a whole number, unlike dAmount on IHDExamBillItems, which is a double, so a
        /// fractional quantity cannot be stored here.
        /// </summary>
        private int? m_nDispensaryAmount;
        private string m_strDispensaryProvider;
        /// <summary>
        /// A nullable enum: null is distinct from every member of IHDEnumOrderRepeatIndicator, so
        /// code that switches on this value needs its own null branch.
        /// </summary>
        private IHDEnumOrderRepeatIndicator? m_eRepeatIndicator;
        private string m_strPatientName;
        #endregion

        #region DataMember
        [DataMember]
        public string strDrugName { get { return m_strDrugName; } set { m_strDrugName = value; } }
        
        [DataMember]
        public DateTime? dtDispensaryDatetime { get { return m_dtDispensaryDatetime; } set { m_dtDispensaryDatetime = value; } }

        [DataMember]
        public string strOrderedby { get { return m_strOrderedby; } set { m_strOrderedby = value; } } // 开嘱医师

        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } } // 就诊卡号

        [DataMember]
        public string strDrugCode { get { return m_strDrugCode; } set { m_strDrugCode = value; } } // 药品代码

        [DataMember]
        public string strDrugSpec { get { return m_strDrugSpec; } set { m_strDrugSpec = value; } } // 药品规格

        [DataMember]
        public string strDrugUnits { get { return m_strDrugUnits; } set { m_strDrugUnits = value; } } // 药品单位

        [DataMember]
        public int? nDispensaryAmount { get { return m_nDispensaryAmount; } set { m_nDispensaryAmount = value; } } // 药品数量

        [DataMember]
        public string strDispensaryProvider { get { return m_strDispensaryProvider; } set { m_strDispensaryProvider = value; } } // 药品供应商

        [DataMember]
        public IHDEnumOrderRepeatIndicator? eRepeatIndicator { get { return m_eRepeatIndicator; } set { m_eRepeatIndicator = value; } } // 重复标志

        [DataMember]
        public string strPatientName { get { return m_strPatientName; } set { m_strPatientName = value; } } // 姓名
        #endregion
    }

    /// <summary>
    /// CollectionDataContract makes the serializer write this type as a repeated sequence of
    /// IHDDrugDispense items rather than as an object with members, so DataMember properties added
    /// to this subclass would not be serialized. The empty body gives the collection a named,
    /// non-generic contract type in place of IHDList&lt;IHDDrugDispense&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDDrugDispenseList : IHDList<IHDDrugDispense>
    {
    }
    #endregion

    #region IHDOperationCosts
    /// <summary>
    /// Holds three costs around one operation. No total is derived here, so a caller that adds them
    /// must decide how a null part counts: 100.0, null and 20.5 give 120.5 only if null is read as
    /// zero, because lifted addition on double? turns the whole sum into null. Unlike most record
    /// types in this file, it has no list class.
    /// </summary>
    [DataContract]
    public class IHDOperationCosts : IHDBaseInfo
    {
        #region Field
        private double? m_dPreOperationCosts;
        private double? m_dOperationCosts;
        private double? m_dAfterOperationCosts;
        #endregion

        #region DataMember
        [DataMember]
        public double? dPreOperationCosts { get { return m_dPreOperationCosts; } set { m_dPreOperationCosts = value; } } // 当场手术前的费用

        [DataMember]
        public double? dOperationCosts { get { return m_dOperationCosts; } set { m_dOperationCosts = value; } } // 当场手术费

        [DataMember]
        public double? dAfterOperationCosts { get { return m_dAfterOperationCosts; } set { m_dAfterOperationCosts = value; } } // 当场手术后的费用
        #endregion
    }
    #endregion

    #region IHDCostsAndDate
    /// <summary>
    /// Pairs one cost with one date. In IHDCostsAndDateList the serializer keeps items in sequence
    /// order, but nothing checks order or uniqueness, so two entries with the same date stay
    /// separate items.
    /// </summary>
    [DataContract]
    public class IHDCostsAndDate : IHDBaseInfo
    {
        #region Field
        private double? m_dCosts;
        /// <summary>
        /// DataContractSerializer writes a DateTime together with its Kind: a Utc value ends in Z,
        /// a Local value carries its offset, and an Unspecified value carries neither. Mixing kinds
        /// can therefore make the same instant read differently on the receiving side.
        /// </summary>
        private DateTime? m_dtDate;
        #endregion

        #region DataMember
        [DataMember]
        public double? dCosts { get { return m_dCosts; } set { m_dCosts = value; } } // 费用

        [DataMember]
        public DateTime? dtDate { get { return m_dtDate; } set { m_dtDate = value; } } // 日期
        #endregion
    }

    [CollectionDataContract]
    public class IHDCostsAndDateList : IHDList<IHDCostsAndDate>
    {
    }
    #endregion

    #region IHDExamBillItems
    /// <summary>
    /// No key is enforced here, so two items with the same exam number and item numbers are both
    /// kept in an IHDExamBillItemsList.
    /// </summary>
    [DataContract]
    public class IHDExamBillItems : IHDBaseInfo
    {
        #region Field
        private string m_strExamNo; //检查编号
        private int? m_nExamItemNo; //检查项目序号
        private int? m_nChargeItemNo; //计费项目序号
        private string m_strPatientID; //就诊卡号//病人ID
        private int? m_nVisitID; //就诊号

        /// <summary>
        /// DataContractSerializer writes a char as its numeric code and not as text, so 'A' goes on
        /// the wire as 65. A peer that is not .NET must send the number, and null leaves the class
        /// unset.
        /// </summary>
        private char? m_chItemClass; //项目类别
        private string m_strItemName; //项目名称
        private string m_strItemCode; //项目代码
        private string m_strItemSpec; //项目规格
        private string m_strUnits; //项目单位
        /// <summary>
        /// Unlike nDispensaryAmount on IHDDrugDispense, this quantity is a double, so fractional
        /// amounts such as 0.5 are kept.
        /// </summary>
        private double? m_dAmount; //数量
        private string m_strOrderedBy; //开嘱医师
        private string m_strPerformedBy; //执行医生
        /// <summary>
        /// Cost and charge are stored separately and no difference is derived. For example, a
        /// charge of 12.5 less a cost of 8.0 gives 4.5, but lifted subtraction yields null if
        /// either side is null.
        /// </summary>
        private double? m_dCosts; //成本价
        private double? m_dCharges; //收费价
        private DateTime? m_dtBillDateTime; //计费日期

        private string m_strOperatorNo; //操作员帐号

        /// <summary>
        /// Stored as an int and not a bool, so any integer passes through unchanged, and null stays
        /// distinct from 0. The meaning of each value is set by the code that reads it.
        /// </summary>
        private int? m_nVerifiedIndicator; //核查标志
        #endregion

        #region DataMember
        [DataMember]
        public string strExamNo { get { return m_strExamNo; } set { m_strExamNo = value; } }

        [DataMember]
        public int? nExamItemNo { get { return m_nExamItemNo; } set { m_nExamItemNo = value; } }

        [DataMember]
        public int? nChargeItemNo { get { return m_nChargeItemNo; } set { m_nChargeItemNo = value; } }

        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }

        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }

        [DataMember]
        public char? chItemClass { get { return m_chItemClass; } set { m_chItemClass = value; } }

        [DataMember]
        public string strItemName { get { return m_strItemName; } set { m_strItemName = value; } }

        [DataMember]
        public string strItemCode { get { return m_strItemCode; } set { m_strItemCode = value; } }

        [DataMember]
        public string strItemSpec { get { return m_strItemSpec; } set { m_strItemSpec = value; } }

        [DataMember]
        public string strUnits { get { return m_strUnits; } set { m_strUnits = value; } }

        [DataMember]
        public double? dAmount { get { return m_dAmount; } set { m_dAmount = value; } }

        [DataMember]
        public string strOrderedBy { get { return m_strOrderedBy; } set { m_strOrderedBy = value; } }

        [DataMember]
        public string strPerformedBy { get { return m_strPerformedBy; } set { m_strPerformedBy = value; } }

        [DataMember]
        public double? dCosts { get { return m_dCosts; } set { m_dCosts = value; } }

        [DataMember]
        public double? dCharges { get { return m_dCharges; } set { m_dCharges = value; } }

        [DataMember]
        public DateTime? dtBillDateTime { get { return m_dtBillDateTime; } set { m_dtBillDateTime = value; } }

        [DataMember]
        public string strOperatorNo { get { return m_strOperatorNo; } set { m_strOperatorNo = value; } }

        [DataMember]
        public int? nVerifiedIndicator { get { return m_nVerifiedIndicator; } set { m_nVerifiedIndicator = value; } }
        #endregion
    }

    [CollectionDataContract]
    public class IHDExamBillItemsList : IHDList<IHDExamBillItems>
    {
    }
    #endregion

    #region IHDHuanyaoRec
    /// <summary>
    /// A flat record that carries patient and stay details, four HY strings, four category/count
    /// pairs (TDFL, DFL, ZFL, XFL) and a ZDYFL group. Each string and count is its own member, so a
    /// count without its category, or the reverse, is accepted here.
    /// </summary>
    [DataContract]
    public class IHDHuanyaoRec : IHDBaseInfo
    {
        #region Field
        private string m_strPatientId; // 就诊卡号
        private int? m_nVisitId;       // 就诊次数
        private DateTime? m_dtHuanyaoDate; // 复用登记的日期
        private string m_strDeptStayed; // 调出科室
        private string m_strWardCode;   // 调出病区
        /// <summary>
        /// The bed number is an int, so a bed label that contains letters cannot be stored here.
        /// Null means no bed was given.
        /// </summary>
        private int? m_nBedNo;         // 床号
        private string m_strName;       // 病人姓名
        private string m_strSex;        // 性别
        private int? m_nAge;           // 年龄
        private string m_strDoctorInCharge; // 经治医师
        private string m_strDiagnosis;      // 临床诊断
        private string m_strHuanyaoDept;    // 调出科室（所在科）

        private string m_strTDHY; // 透析换药
        private string m_strDHY; // 导液换药
        private string m_strZHY; // 造口换药
        private string m_strXHY; // 小伤换药

        private string m_strTDFL; // 透析分类
        /// <summary>
        /// Counts are nullable, so null differs from 0. Enumerable.Sum over int? skips nulls, so 3,
        /// null and 2 give 5, while adding the values directly with + gives null.
        /// </summary>
        private int? m_nTDFLAmount; // 透析计算数
        private string m_strDFL; // 导液分类
        private int? m_nDFLAmount;  // 导液计算数
        private string m_strZFL; // 造口分类
        private int? m_nZFLAmount; // 造口计算数
        private string m_strXFL; // 小伤换药分类
        private int? m_nXFLAmount; // 小伤换药计算数
        private string m_strZDYFL; // 自定义分类（暂时不用）
        private string m_strZDYFLCode; // 自定义分类(暂时不用)
        private string m_strZDYFLSpec; // 自定义分类(暂时不用)
        private string m_strZDYFLUnits; // 自定义分类(暂时不用)
        private int? m_nZDYFLAmount; // 自定义计算数(暂时不用)
        /// <summary>
        /// Free text. Which values count as a set flag is decided by whatever writes and reads it.
        /// </summary>
        private string m_strBillFlag;  // 统计标志
        #endregion

        #region DataMember
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        [DataMember]
        public int? nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }

        [DataMember]
        public DateTime? dtHuanyaoDate { get { return m_dtHuanyaoDate; } set { m_dtHuanyaoDate = value; } }

        [DataMember]
        public string strDeptStayed { get { return m_strDeptStayed; } set { m_strDeptStayed = value; } }

        [DataMember]
        public string strWardCode { get { return m_strWardCode; } set { m_strWardCode = value; } }

        [DataMember]
        public int? nBedNo { get { return m_nBedNo; } set { m_nBedNo = value; } }

        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }

        [DataMember]
        public string strSex { get { return m_strSex; } set { m_strSex = value; } }

        [DataMember]
        public int? nAge { get { return m_nAge; } set { m_nAge = value; } }

        [DataMember]
        public string strDoctorInCharge { get { return m_strDoctorInCharge; } set { m_strDoctorInCharge = value; } }

        [DataMember]
        public string strDiagnosis { get { return m_strDiagnosis; } set { m_strDiagnosis = value; } }

        [DataMember]
        public string strHuanyaoDept { get { return m_strHuanyaoDept; } set { m_strHuanyaoDept = value; } }

        [DataMember]
        public string strTDHY { get { return m_strTDHY; } set { m_strTDHY = value; } }

        [DataMember]
        public string strDHY { get { return m_strDHY; } set { m_strDHY = value; } }

        [DataMember]
        public string strZHY { get { return m_strZHY; } set { m_strZHY = value; } }

        [DataMember]
        public string strXHY { get { return m_strXHY; } set { m_strXHY = value; } }

        [DataMember]
        public string strTDFL { get { return m_strTDFL; } set { m_strTDFL = value; } }

        [DataMember]
        public int? nTDFLAmount { get { return m_nTDFLAmount; } set { m_nTDFLAmount = value; } }

        [DataMember]
        public string strDFL { get { return m_strDFL; } set { m_strDFL = value; } }

        [DataMember]
        public int? nDFLAmount { get { return m_nDFLAmount; } set { m_nDFLAmount = value; } }

        [DataMember]
        public string strZFL { get { return m_strZFL; } set { m_strZFL = value; } }

        [DataMember]
        public int? nZFLAmount { get { return m_nZFLAmount; } set { m_nZFLAmount = value; } }

        [DataMember]
        public string strXFL { get { return m_strXFL; } set { m_strXFL = value; } }

        [DataMember]
        public int? nXFLAmount { get { return m_nXFLAmount; } set { m_nXFLAmount = value; } }

        [DataMember]
        public string strZDYFL { get { return m_strZDYFL; } set { m_strZDYFL = value; } }

        [DataMember]
        public string strZDYFLCode { get { return m_strZDYFLCode; } set { m_strZDYFLCode = value; } }

        [DataMember]
        public string strZDYFLSpec { get { return m_strZDYFLSpec; } set { m_strZDYFLSpec = value; } }

        [DataMember]
        public string strZDYFLUnits { get { return m_strZDYFLUnits; } set { m_strZDYFLUnits = value; } }

        [DataMember]
        public int? nZDYFLAmount { get { return m_nZDYFLAmount; } set { m_nZDYFLAmount = value; } }

        [DataMember]
        public string strBillFlag { get { return m_strBillFlag; } set { m_strBillFlag = value; } }
        #endregion
    }

    #region IHDHuanyaoRecQry
    /// <summary>
    /// Unlike the record classes, this class derives from nothing, so it carries only its own
    /// members and none from IHDBaseInfo. Nothing here checks that the start date is before the end
    /// date or that both are set, so how a null bound is read depends on the code applying it.
    /// </summary>
    [DataContract]
    public class IHDHuanyaoRecQry
    {
        #region Field
        private string m_strPatientId; // 就诊卡号
        private int? m_nVisitId;       // 就诊次数
        private DateTime? m_dtHuanyaoDateStart; // 复用登记的日期开始
        /// <summary>
        /// Only the end date is held. Whether a time of day on it is included depends on how the
        /// consumer compares it, because a date at midnight leaves out the later hours of that day
        /// under a less-or-equal test.
        /// </summary>
        private DateTime? m_dtHuanyaoDateEnd; // 复用登记的日期结束
        #endregion

        #region DataMember
        [DataMember]
        public string strPatientId { get { return m_strPatientId; } set { m_strPatientId = value; } }

        [DataMember]
        public int? nVisitId { get { return m_nVisitId; } set { m_nVisitId = value; } }

        [DataMember]
        public DateTime? dtHuanyaoDateStart { get { return m_dtHuanyaoDateStart; } set { m_dtHuanyaoDateStart = value; } }

        [DataMember]
        public DateTime? dtHuanyaoDateEnd { get { return m_dtHuanyaoDateEnd; } set { m_dtHuanyaoDateEnd = value; } }
        #endregion
    }
    #endregion

    /// <summary>
    /// Collection contract for IHDHuanyaoRec items, written as a bare sequence of items.
    /// IHDHuanyaoRecQry has no list form in this file.
    /// </summary>
    [CollectionDataContract]
    public class IHDHuanyaoRecList : IHDList<IHDHuanyaoRec>
    {
    }
    #endregion

    #region IHDPIDVID
    /// <summary>
    /// Both halves are nullable and nothing requires both to be set, so a half-filled pair is
    /// accepted and serialized as it stands.
    /// </summary>
    [DataContract]
    public class IHDPIDVID : IHDBaseInfo
    {
        #region Field
        private string m_strPatientID;
        private int? m_nVisitID;
        #endregion

        #region DataMember
        [DataMember]
        public string strPatientID
        {
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }
        [DataMember]
        public int? nVisitID
        {
            get
            {
                return m_nVisitID;
            }
            set
            {
                m_nVisitID = value;
            }
        }
        #endregion
    }
    /// <summary>
    /// Collection contract for IHDPIDVID. IHDDrugDispenseQry.clsListPIDVID uses this type directly.
    /// </summary>
    [CollectionDataContract]
    public class IHDPIDVIDList : IHDList<IHDPIDVID> { }
    #endregion

    #region IHD_DrugDispenseQry
    /// <summary>
    /// Carries PID/VID values in two forms, a single patient and visit, order and sub-order
    /// numbers, an indicator and a dispense date window. Which of these a consumer uses, and how
    /// they combine, is decided outside this class.
    /// </summary>
    [DataContract]
    public class IHDDrugDispenseQry : IHDBaseInfo
    {
        #region Field
        /// <summary>
        /// Field initializers give a locally constructed instance two empty lists.
        /// DataContractSerializer creates objects without running constructors or field
        /// initializers, so after deserialization these fields are null whenever the sender left
        /// them out. Test for null before iterating.
        /// </summary>
        private List<string> m_strListPIDVID = new List<string>();
        /// <summary>
        /// This list holds IHDPIDVID objects while m_strListPIDVID holds strings. The two are
        /// independent members, nothing here keeps them in step, and a caller must fill whichever
        /// one the consumer reads.
        /// </summary>
        private IHDPIDVIDList m_clsListPIDVID = new IHDPIDVIDList();
        private int? m_nOrderNo;
        private int? m_nOrderSubNo;
        private string m_strPatientID;
        private int? m_nVisitID;
        private int? m_nSTDIndicator;
        /// <summary>
        /// The start and stop dates are independent and unchecked, so a start later than the stop
        /// is carried as given.
        /// </summary>
        private DateTime? m_dtDispenseDateStart;
        private DateTime? m_dtDispenseDateStop;
        #endregion

        #region DataMember
        [DataMember] 
        public IHDPIDVIDList clsListPIDVID 
        { 
            get 
            { 
                return m_clsListPIDVID; 
            } 
            // Replaces the list object outright. Assigning null is accepted and discards the
            // initialized empty list, so a later Add through the getter throws
            // NullReferenceException.
            set 
            { 
                m_clsListPIDVID = value; 
            } 
        }
        [DataMember]
        public List<string> strListPIDVID
        {
            get
            {
                return m_strListPIDVID;
            }
            set
            {
                // Follows the same replacement rule as clsListPIDVID. The caller's list is stored
                // by reference, so changes the caller makes to it later show up here.
                m_strListPIDVID = value;
            }
        }
        [DataMember]
        public int? nOrderNo
        {
            get
            {
                return m_nOrderNo;
            }
            set
            {
                m_nOrderNo = value;
            }
        }
        [DataMember]
        public int? nOrderSubNo
        {
            get
            {
                return m_nOrderSubNo;
            }
            set
            {
                m_nOrderSubNo = value;
            }
        }
        [DataMember]
        public string strPatientID
        {
            get
            {
                return m_strPatientID;
            }
            set
            {
                m_strPatientID = value;
            }
        }
        [DataMember]
        public int? nVisitID
        {
            get
            {
                return m_nVisitID;
            }
            set
            {
                m_nVisitID = value;
            }
        }
        [DataMember]
        public int? nSTDIndicator
        {
            get
            {
                return m_nSTDIndicator;
            }
            set
            {
                m_nSTDIndicator = value;
            }
        }
        [DataMember]
        public DateTime? dtDispenseDateStart
        {
            get
            {
                return m_dtDispenseDateStart;
            }
            set
            {
                m_dtDispenseDateStart = value;
            }
        }
        [DataMember]
        public DateTime? dtDispenseDateStop
        {
            get
            {
                return m_dtDispenseDateStop;
            }
            set
            {
                m_dtDispenseDateStop = value;
            }
        }
        #endregion
    }
    #endregion

    #region IHDOrderLabelInfo
    /// <summary>
    /// IHD_OrderLabel与IHD_InpatientAdtLog联合查询的结果
    /// </summary>
    [DataContract]
    public class IHDOrderLabelInfo : IHDBaseInfo
    {
        #region Field
        /// <summary>
        /// The fields combine order data (numbers, text, dosage, frequency, status) with stay data
        /// (name, bed, department, diagnosis, nursing class). Each field is independent and
        /// nullable, so a row with only the order half filled still deserializes.
        /// </summary>
        private string m_strPatientID;
        private int? m_nVisitID;
        private int? m_nOrderNo;
        private int? m_nOrderSubNo;
        private IHDEnumOrderRepeatIndicator? m_eOrderRepeatIndicator;
        private string m_strOrderText;
        /// <summary>
        /// The dosage number means nothing without strDosageUnits, and nothing here converts
        /// between units.
        /// </summary>
        private double? m_dDosage;
        private string m_strDosageUnits;
        private string m_strFrequency;
        /// <summary>
        /// Counter, interval and interval units are stored apart from strFrequency. Nothing derives
        /// one from the other, so the text and the numbers can disagree.
        /// </summary>
        private int? m_nFreqCounter;
        private int? m_nFreqInterval;
        private string m_strFreqIntervalUnits;
        /// <summary>
        /// Nullable, so null is distinct from every IHDEnumOrderStatus member and needs its own
        /// branch when the status is tested.
        /// </summary>
        private IHDEnumOrderStatus? m_eOrderStatus;
        private string m_strPatientName;
        private int? m_nBedNo;
        private string m_strDeptName;
        private string m_strAdministration;
        private string m_strPerformSchedule;
        private string m_strPrintFlag1;
        private string m_strPrintFlag3;
        private DateTime? m_dtStartDate;
        private string m_strDiagnosis;
        /// <summary>
        /// Like the other nullable enums here, null stands apart from every IHDEnumNursingClass
        /// member.
        /// </summary>
        private IHDEnumNursingClass? m_eNursingClass;
        #endregion

        #region DataMember
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public int? nVisitID { get { return m_nVisitID; } set { m_nVisitID = value; } }
        [DataMember]
        public int? nOrderNo { get { return m_nOrderNo; } set { m_nOrderNo = value; } }
        [DataMember]
        public int? nOrderSubNo { get { return m_nOrderSubNo; } set { m_nOrderSubNo = value; } }
        [DataMember]
        public IHDEnumOrderRepeatIndicator? eOrderRepeatIndicator { get { return m_eOrderRepeatIndicator; } set { m_eOrderRepeatIndicator = value; } }
        [DataMember]
        public string strOrderText { get { return m_strOrderText; } set { m_strOrderText = value; } }
        [DataMember]
        public double? dDosage { get { return m_dDosage; } set { m_dDosage = value; } }
        [DataMember]
        public string strDosageUnits { get { return m_strDosageUnits; } set { m_strDosageUnits = value; } }
        [DataMember]
        public string strFrequency { get { return m_strFrequency; } set { m_strFrequency = value; } }
        [DataMember]
        public int? nFreqCounter { get { return m_nFreqCounter; } set { m_nFreqCounter = value; } }
        [DataMember]
        public int? nFreqInterval { get { return m_nFreqInterval; } set { m_nFreqInterval = value; } }
        [DataMember]
        public string strFreqIntervalUnits { get { return m_strFreqIntervalUnits; } set { m_strFreqIntervalUnits = value; } }
        [DataMember]
        public IHDEnumOrderStatus? eOrderStatus { get { return m_eOrderStatus; } set { m_eOrderStatus = value; } }
        [DataMember]
        public string strPatientName { get { return m_strPatientName; } set { m_strPatientName = value; } }
        [DataMember]
        public int? nBedNo { get { return m_nBedNo; } set { m_nBedNo = value; } }
        [DataMember]
        public string strDeptName { get { return m_strDeptName; } set { m_strDeptName = value; } }
        [DataMember]
        public string strAdministration { get { return m_strAdministration; } set { m_strAdministration = value; } }
        [DataMember]
        public string strPerformSchedule { get { return m_strPerformSchedule; } set { m_strPerformSchedule = value; } }
        [DataMember]
        public string strPrintFlag1 { get { return m_strPrintFlag1; } set { m_strPrintFlag1 = value; } }
        [DataMember]
        public string strPrintFlag3 { get { return m_strPrintFlag3; } set { m_strPrintFlag3 = value; } }
        [DataMember]
        public DateTime? dtStartDate { get { return m_dtStartDate; } set { m_dtStartDate = value; } }
        [DataMember]
        public string strDiagnosis { get { return m_strDiagnosis; } set { m_strDiagnosis = value; } }
        [DataMember]
        public IHDEnumNursingClass? eNursingClass { get { return m_eNursingClass; } set { m_eNursingClass = value; } }
        #endregion
    }

    [CollectionDataContract]
    public class IHDOrderLabelInfoList : IHDList<IHDOrderLabelInfo>
    {
    }
    #endregion

    #region IHDPatAdtLogDiag
    /// <summary>
    /// Combines a status-change entry (eAction, dtLogDateTime) with name, bed and diagnosis fields.
    /// Unlike IHDOrderLabelInfo it has strPatientID but no nVisitID member, so a row cannot be tied
    /// to a visit from its own fields.
    /// </summary>
    [DataContract]
    public class IHDPatAdtLogDiag : IHDBaseInfo
    {
        #region Field
        private string m_strName;
        private int? m_nBedNo;
        private string m_strDiagnosis;
        /// <summary>
        /// Serialized as a numeric char code, in the same way as chItemClass on IHDExamBillItems.
        /// </summary>
        private char? m_chDiagnosisType;
        private string m_strDiagnosisDesc;
        private string m_strIdentity;
        private DateTime? m_dtLogDateTime;
        private string m_strPatientID;
        /// <summary>
        /// Null is distinct from every IHDEnumPatStatusChg member, so code that dispatches on the
        /// action must handle it separately.
        /// </summary>
        private IHDEnumPatStatusChg? m_eAction;
        #endregion

        #region DataMember
        [DataMember]
        public string strName { get { return m_strName; } set { m_strName = value; } }
        [DataMember]
        public int? nBedNo { get { return m_nBedNo; } set { m_nBedNo = value; } }
        [DataMember]
        public string strDiagnosis { get { return m_strDiagnosis; } set { m_strDiagnosis = value; } }
        [DataMember]
        public char? chDiagnosisType { get { return m_chDiagnosisType; } set { m_chDiagnosisType = value; } }
        [DataMember]
        public string strDiagnosisDesc { get { return m_strDiagnosisDesc; } set { m_strDiagnosisDesc = value; } }
        [DataMember]
        public string strIdentity { get { return m_strIdentity; } set { m_strIdentity = value; } }
        [DataMember]
        public DateTime? dtLogDateTime { get { return m_dtLogDateTime; } set { m_dtLogDateTime = value; } }
        [DataMember]
        public string strPatientID { get { return m_strPatientID; } set { m_strPatientID = value; } }
        [DataMember]
        public IHDEnumPatStatusChg? eAction { get { return m_eAction; } set { m_eAction = value; } }
        #endregion
    }

    /// <summary>
    /// Collection contract for IHDPatAdtLogDiag items. The serializer keeps entries in sequence
    /// order, and nothing here sorts them by dtLogDateTime.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatAdtLogDiagList : IHDList<IHDPatAdtLogDiag>
    {
    }
    #endregion
}
