/*
 * Models inpatient prescriptions as data contracts. IHDInHosPresc is a header that holds numbers,
 * patient and visit ids, date, type, source, prescriber, status, dispensary and diagnosis, and it
 * owns a list of IHDInHosPrescItem lines with drug, package, quantity, dosage, administration and
 * frequency. IHDInHosPrescItemTemp is a separate flat line shape that adds cost and payment and
 * numbers the prescription as an int rather than a string. Each type has a matching collection
 * contract. No member checks or derives values, so the links between header and lines are kept by
 * the caller.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// One prescription line; IHDInHosPresc holds these through its clsListPrescItem list, and
    /// nothing here points a line back to its header except the prescription number value.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDInHosPrescItem : IHDBaseInfo
    {

        #region field
        /// <summary>
        /// A string prescription number, the same type as the header's. Nothing here copies the
        /// header's number into each line, so a line can disagree with the header that holds it.
        /// </summary>
        private string m_strPrescNo;
        /// <summary>
        /// Nullable int line number; nothing enforces uniqueness or order within a prescription's
        /// list.
        /// </summary>
        private Nullable<int> m_nItemNo;
        private string m_strDrugCode;
        /// <summary>
        /// Serialized under the name strDrugNmae as spelled. IHDInHosPrescItemTemp uses strDrugName
        /// for the same kind of value, so mapping between the two types has to name each one.
        /// </summary>
        private string m_strDrugNmae;
        private string m_strDrugSpec;
        /// <summary>
        /// Firm and package fields are plain strings carried unchanged; no lookup ties them to the
        /// drug code.
        /// </summary>
        private string m_strFirmId;
        private string m_strPackageSpec;
        private string m_strPackageUnits;
        /// <summary>
        /// Quantity and dosage are nullable doubles, so null means not given and is distinct from
        /// 0. No unit conversion happens here; the units travel in the separate string fields.
        /// </summary>
        private Nullable<double> m_dQuantity;
        private Nullable<double> m_dDosage;
        private string m_strDosageUnits;
        /// <summary>
        /// Administration and frequency are free strings with no lookup or validation.
        /// </summary>
        private string m_strAdministration;
        private string m_strFrequency;
        #endregion

        #region Properties
        /// <summary>
        /// 处方号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPrescNo
        {
            get { return m_strPrescNo; }
            set { m_strPrescNo = value; }
        }

        /// <summary>
        /// 明细项
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        /// <summary>
        /// 药品代码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }

        /// <summary>
        /// 药品名称
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDrugNmae
        {
            get { return m_strDrugNmae; }
            set { m_strDrugNmae = value; }
        }

        /// <summary>
        /// 药品规格
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDrugSpec
        {
            get { return m_strDrugSpec; }
            set { m_strDrugSpec = value; }
        }

        /// <summary>
        /// 药品厂家
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strFirmId
        {
            get { return m_strFirmId; }
            set { m_strFirmId = value; }
        }

        /// <summary>
        /// 药品包装
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPackageSpec
        {
            get { return m_strPackageSpec; }
            set { m_strPackageSpec = value; }
        }

        /// <summary>
        /// 药品包装单位
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPackageUnits
        {
            get { return m_strPackageUnits; }
            set { m_strPackageUnits = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<double> dQuantity
        {
            get { return m_dQuantity; }
            set { m_dQuantity = value; }
        }

        /// <summary>
        /// 剂量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<double> dDosage
        {
            get { return m_dDosage; }
            set { m_dDosage = value; }
        }

        /// <summary>
        /// 剂量单位
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDosageUnits
        {
            get { return m_strDosageUnits; }
            set { m_strDosageUnits = value; }
        }

        /// <summary>
        /// 用药途径
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }

        /// <summary>
        /// 用药频次
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strFrequency
        {
            get { return m_strFrequency; }
            set { m_strFrequency = value; }
        }
        #endregion
    }

    /// <summary>
    /// Collection contract used as the type of IHDInHosPresc.clsListPrescItem.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDInHosPrescItemList : IHDList<IHDInHosPrescItem>
    {
    }

    /// <summary>
    /// Prescription header. Its DataMember properties, including the nested line list, are
    /// serialized together, so sending one header carries all of its lines.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDInHosPresc:IHDBaseInfo
    {

        #region field
        /// <summary>
        /// Same string type as IHDInHosPrescItem.strPrescNo, but IHDInHosPrescItemTemp.nPrescNo is
        /// an int. Converting a value such as "1024" to the latter needs int.Parse or TryParse, and
        /// a non-numeric or out-of-range value cannot be held there.
        /// </summary>
        private string m_strPrescNo;
        private string m_strOrderNo;
        private string m_strPatientId;
        /// <summary>
        /// The patient id is a string while the visit id is a nullable int; the pair is stored as
        /// given, with no check that it refers to an existing visit.
        /// </summary>
        private Nullable<int> m_nVisitId;
        private Nullable<DateTime> m_dtPrescDate;
        /// <summary>
        /// Type and source are nullable ints with no fixed set of values in this class, while the
        /// attribute beside them is a string.
        /// </summary>
        private Nullable<int> m_nPrescType;
        private string m_strPrescAttr;
        private Nullable<int> m_nPrescSource;
        /// <summary>
        /// Set independently of clsListPrescItem; nothing here keeps it equal to the number of
        /// items in that list, so code reading both must pick one as the source.
        /// </summary>
        private Nullable<int> m_nRepetition;
        /// <summary>
        /// Department and doctor are free strings; no lookup ties either of them to a code table.
        /// </summary>
        private string m_strPrescRibedByDept;
        private string m_strPrescRibedByDoct;
        /// <summary>
        /// Status is a free string; this class defines no allowed values and no transitions between
        /// them.
        /// </summary>
        private string m_strExecuteStatus;
        /// <summary>
        /// Dispensary code and name are stored separately and are not kept in sync.
        /// </summary>
        private string m_strDispensary;
        private string m_strDispensaryName;
        /// <summary>
        /// Backs the property strDianose, whose spelling is also the serialized member name.
        /// </summary>
        private string m_strDiagnose;
        private string m_strMemo;
        /// <summary>
        /// Starts as a new empty list when constructed. The data-contract serializer skips field
        /// initializers, so a deserialized header whose payload omitted the list has null here, and
        /// the setter also accepts null.
        /// </summary>
        private IHDInHosPrescItemList m_clsListPrescItem = new IHDInHosPrescItemList();
        #endregion

        #region properties
        /// <summary>
        /// 处方号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPrescNo
        {
            get { return m_strPrescNo; }
            set { m_strPrescNo = value; }
        }

        /// <summary>
        /// 医嘱号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strOrderNo
        {
            get { return m_strOrderNo; }
            set { m_strOrderNo = value; }
        }

        /// <summary>
        /// 病人id
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        /// <summary>
        /// 住院次数
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        /// <summary>
        /// 处方日期
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtPrescDate
        {
            get { return m_dtPrescDate; }
            set { m_dtPrescDate = value; }
        }

        /// <summary>
        /// 处方类型
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nPrescType
        {
            get { return m_nPrescType; }
            set { m_nPrescType = value; }
        }

        /// <summary>
        /// 处方属性
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPrescAttr
        {
            get { return m_strPrescAttr; }
            set { m_strPrescAttr = value; }
        }

        /// <summary>
        /// 处方来源
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nPrescSource
        {
            get { return m_nPrescSource; }
            set { m_nPrescSource = value; }
        }

        /// <summary>
        /// 处方的明细数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nRepetition
        {
            get { return m_nRepetition; }
            set { m_nRepetition = value; }
        }

        /// <summary>
        /// 处方开立科室
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPrescRibedByDept
        {
            get { return m_strPrescRibedByDept; }
            set { m_strPrescRibedByDept = value; }
        }

        /// <summary>
        /// 开立医生
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPrescRibedByDoct
        {
            get { return m_strPrescRibedByDoct; }
            set { m_strPrescRibedByDoct = value; }
        }

        /// <summary>
        /// 执行状态
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strExecuteStatus
        {
            get { return m_strExecuteStatus; }
            set { m_strExecuteStatus = value; }
        }

        /// <summary>
        /// 执行科室
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDispensary
        {
            get { return m_strDispensary; }
            set { m_strDispensary = value; }
        }

        /// <summary>
        /// 执行科室名称
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDispensaryName
        {
            get { return m_strDispensaryName; }
            set { m_strDispensaryName = value; }
        }

        /// <summary>
        /// 处方诊断
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDianose
        {
            get { return m_strDiagnose; }
            set { m_strDiagnose = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }

        /// <summary>
        /// 处方明细列表
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public IHDInHosPrescItemList clsListPrescItem
        {
            // Returns the list instance the header holds, so lines added through it become part of
            // this prescription.
            get { return m_clsListPrescItem; }
            set { m_clsListPrescItem = value; }
        }
        #endregion
    }

    /// <summary>
    /// A flat line record that carries cost and payment alongside drug and package fields. It has
    /// no link to IHDInHosPresc, having its own date and an int prescription number.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDInHosPrescItemTemp:IHDBaseInfo
    {

        #region Feild
        /// <summary>
        /// Its own prescription date, unrelated in this class to IHDInHosPresc.dtPrescDate.
        /// </summary>
        private Nullable<DateTime> m_dtPrescDate;
        /// <summary>
        /// Together with nItemNo, this is the only numbering on the record; nothing enforces
        /// uniqueness of either.
        /// </summary>
        private Nullable<int> m_nPrescNo;
        private Nullable<int> m_nItemNo;
        private string m_strDrugCode;
        private string m_strDrugSpec;
        private string m_strDrugName;
        private string m_strFirmId;
        private string m_strPackageSpec;
        private string m_strPackageUnits;
        /// <summary>
        /// Quantity, cost and payment are separate nullable doubles, and cost is not computed from
        /// quantity. For example, a quantity of 2 and a cost of 10.5 are both just stored as
        /// assigned.
        /// </summary>
        private Nullable<double> m_dQuantity;
        private Nullable<double> m_dCost;
        /// <summary>
        /// Payment is independent of cost; no comparison between the two is made here.
        /// </summary>
        private Nullable<double> m_dPayMents;
        #endregion

        #region Properties
        /// <summary>
        /// 处方日期
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<DateTime> dtPrescDate
        {
            get { return m_dtPrescDate; }
            set { m_dtPrescDate = value; }
        }

        /// <summary>
        /// 处方号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nPrescNo
        {
            get { return m_nPrescNo; }
            set { m_nPrescNo = value; }
        }

        /// <summary>
        /// 明细序号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }

        /// <summary>
        /// 药品代码
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }

        /// <summary>
        /// 药品规格
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDrugSpec
        {
            get { return m_strDrugSpec; }
            set { m_strDrugSpec = value; }
        }

        /// <summary>
        /// 药品名称
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDrugName
        {
            get { return m_strDrugName; }
            set { m_strDrugName = value; }
        }

        /// <summary>
        /// 药品厂家
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strFirmId
        {
            get { return m_strFirmId; }
            set { m_strFirmId = value; }
        }

        /// <summary>
        /// 包装规格
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPackageSpec
        {
            get { return m_strPackageSpec; }
            set { m_strPackageSpec = value; }
        }
        /// <summary>
        /// 药品包装单位      
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPackageUnits
        {
            get { return m_strPackageUnits; }
            set { m_strPackageUnits = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<double> dQuantity
        {
            get { return m_dQuantity; }
            set { m_dQuantity = value; }
        }

        /// <summary>
        /// 费用
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<double> dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }

        /// <summary>
        /// 付款
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<double> dPayMents
        {
            get { return m_dPayMents; }
            set { m_dPayMents = value; }
        }
        #endregion
    }

    /// <summary>
    /// Collection contract for these flat lines; it adds no members of its own.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDInHosPrescItemTempList : IHDList<IHDInHosPrescItemTemp>
    {
    }
}
