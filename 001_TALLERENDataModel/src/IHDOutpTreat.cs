/*
 * Holds one treatment or procedure line of an outpatient visit as a data contract. It carries the
 * visit keys (visit number, serial number, visit date), an item number, and the item's class,
 * code, name, spec and unit. It also holds a whole-number amount, frequency, performing
 * department, cost and charge, a refund flag, and an appointment number with its item number.
 * IHDOutpTreatList serializes several lines. The properties store values unchanged, so none of the
 * documented ranges is enforced.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{    
    /// <summary>
    /// 门诊-治疗处置业务类(包含两表:CLINIC_TREATMENT, CLINIC_TREATSTD)
    /// </summary>
    [DataContract]
    public class IHDOutpTreat : IHDBaseInfo
    {
        private int? m_nVisitNO;
        /// <summary>
        /// 就诊次数
        /// </summary>
        [DataMember]
        public int? nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        private string m_strSerialNO;
        /// <summary>
        /// 门诊流水号
        /// </summary>
        [DataMember]
        public string strSerialNO
        {
            get { return m_strSerialNO; }
            set { m_strSerialNO = value; }
        }

        private DateTime? m_dtVisitDate;
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime? dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// Nullable item number; duplicates within a visit are not detected here.
        /// </summary>
        private int? m_nItemNO;
        /// <summary>
        /// 条目号(标识其中一行记录)
        /// </summary>
        [DataMember]
        public int? nItemNO
        {
            get { return m_nItemNO; }
            set { m_nItemNO = value; }
        }

        /// <summary>
        /// Nullable enum; null means the class is not given and stays distinct from the enum member
        /// with value 0.
        /// </summary>
        private IHDEnumClinicItemClass? m_eClinicItemClass;
        /// <summary>
        /// 诊疗项目类别(0:治疗项目；1:诊疗项目)
        /// </summary>
        [DataMember]
        public IHDEnumClinicItemClass? eClinicItemClass
        {
            get { return m_eClinicItemClass; }
            set { m_eClinicItemClass = value; }
        }

        private string m_strItemCode;
        /// <summary>
        /// 医疗项目代码
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        private string m_strItemName;
        /// <summary>
        /// 医疗项目名称
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        private string m_strItemSpec;
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }

        private string m_strUnits;
        /// <summary>
        /// 计量单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// The amount is an int, unlike the double dAmount of IHDOutpPresc and IHDChargeDetail, so
        /// a fractional quantity such as 1.5 cannot be carried and must be converted before it is
        /// set.
        /// </summary>
        private int? m_nAmount;
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public int? nAmount
        {
            get { return m_nAmount; }
            set { m_nAmount = value; }
        }

        /// <summary>
        /// Frequency and performing department are free strings with no code check.
        /// </summary>
        private string m_strFrequency;
        /// <summary>
        /// 执行频次
        /// </summary>
        [DataMember]
        public string strFrequency
        {
            get { return m_strFrequency; }
            set { m_strFrequency = value; }
        }

        private string m_strPerformedBy;
        /// <summary>
        /// 执行科室
        /// </summary>
        [DataMember]
        public string strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }

        /// <summary>
        /// Cost and charge are independent nullable doubles; neither is computed from nAmount here.
        /// </summary>
        private double? m_dCost;
        /// <summary>
        /// 项目成本
        /// </summary>
        [DataMember]
        public double? dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }

        private double? m_dCharges;
        /// <summary>
        /// 收费金额
        /// </summary>
        [DataMember]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }

        /// <summary>
        /// Nullable int with no codes documented here; any integer is accepted, and null means not
        /// set.
        /// </summary>
        private int? m_nChargeIndicator;
        /// <summary>
        /// 已退费标志
        /// </summary>
        [DataMember]
        public int? nChargeIndicator
        {
            get { return m_nChargeIndicator; }
            set { m_nChargeIndicator = value; }
        }

        /// <summary>
        /// Both appointment members are optional, and nothing here ties them together, so a line
        /// can carry neither, either or both.
        /// </summary>
        private string m_strApointNO;
        /// <summary>
        /// 预约唯一号
        /// </summary>
        [DataMember]
        public string strApointNO
        {
            get { return m_strApointNO; }
            set { m_strApointNO = value; }
        }

        private int? m_nApointItemNO;
        /// <summary>
        /// 预约项目序号
        /// </summary>
        [DataMember]
        public int? nApointItemNO
        {
            get { return m_nApointItemNO; }
            set { m_nApointItemNO = value; }
        }       
    }

    /// <summary>
    /// 门诊-治疗处置业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpTreatList : IHDList<IHDOutpTreat>
    {
    }    
}
