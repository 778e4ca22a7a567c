/*
 * Holds one prescription line of an outpatient visit as a data contract. It carries the visit keys
 * (visit number, serial number, visit date), the prescription number, ID and item number, and the
 * drug with its code, name, spec, maker and units. It also holds the quantities, dosage, route and
 * frequency, the status and refund flags, cost and price, and the dispensary by code and by name.
 * IHDOutpPrescList serializes many lines. Each property is a plain pass-through to its field, so
 * the value ranges in the field comments are documentation only; no setter rejects anything, and
 * every member can be null.
 */
using System;
using System.Runtime.Serialization;
using TALLEREN.DataModel;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 门诊-处方业务类(包含两表:CLINIC_PRESCRIPTION, CLINIC_PRESCRIPTIONSTD)
    /// </summary>
    [DataContract]
    public class IHDOutpPresc : IHDBaseInfo
    {
        /// <summary>
        /// Visit keys are all nullable or strings; a line may carry any subset of them.
        /// </summary>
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
        /// Counting from 0 makes 0 a valid prescription number; only null, not 0, marks a number
        /// that is not set.
        /// </summary>
        private int? m_nPrescNO;
        /// <summary>
        /// 处方号(为了关联,从0开始计数)
        /// </summary>
        [DataMember]
        public int? nPrescNO
        {
            get { return m_nPrescNO; }
            set { m_nPrescNO = value; }
        }

        /// <summary>
        /// Uniqueness across prescriptions is a rule for callers; this class does not check it.
        /// </summary>
        private string m_strPrescID;
        /// <summary>
        /// 处方执行唯一号(标志一张处方,不同处方不能重复)
        /// </summary>
        [DataMember]
        public string strPrescID
        {
            get { return m_strPrescID; }
            set { m_strPrescID = value; }
        }

        /// <summary>
        /// Nullable item number; duplicate item numbers within one prescription are not detected
        /// here.
        /// </summary>
        private int? m_nItemNO;
        /// <summary>
        /// 条目号(标识其中一行处方)
        /// </summary>
        [DataMember]
        public int? nItemNO
        {
            get { return m_nItemNO; }
            set { m_nItemNO = value; }
        }

        /// <summary>
        /// Nullable enum; null keeps an unknown category distinct from the enum's zero value.
        /// </summary>
        private IHDEnumChargeItemClass? m_eChargeItemClass;
        /// <summary>
        /// 药品类别(0:药品,1:医技项目,2:侧重项目)
        /// </summary>
        [DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get { return m_eChargeItemClass; }
            set { m_eChargeItemClass = value; }
        }

        /// <summary>
        /// Code, name and spec are separate strings; nothing here checks that they describe the
        /// same drug.
        /// </summary>
        private string m_strDrugCode;
        /// <summary>
        /// 药品编码
        /// </summary>
        [DataMember]
        public string strDrugCode
        {
            get { return m_strDrugCode; }
            set { m_strDrugCode = value; }
        }

        private string m_strDrugName;
        /// <summary>
        /// 药品名
        /// </summary>
        [DataMember]
        public string strDrugName
        {
            get { return m_strDrugName; }
            set { m_strDrugName = value; }
        }

        private string m_strDrugSpec;
        /// <summary>
        /// 规格描述
        /// </summary>
        [DataMember]
        public string strDrugSpec
        {
            get { return m_strDrugSpec; }
            set { m_strDrugSpec = value; }
        }

        private string m_strFirmID;
        /// <summary>
        /// 厂家
        /// </summary>
        [DataMember]
        public string strFirmID
        {
            get { return m_strFirmID; }
            set { m_strFirmID = value; }
        }

        private string m_strUnits;
        /// <summary>
        /// 处方数量单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// The billed quantity is an int while dAmount below is a double, so only the prescribed
        /// quantity can be fractional; for example, 0.5 units prescribed fits dAmount but not this
        /// member.
        /// </summary>
        private int? m_nRepetition;
        /// <summary>
        /// 记费数量
        /// </summary>
        [DataMember]
        public int? nRepetition
        {
            get { return m_nRepetition; }
            set { m_nRepetition = value; }
        }

        private double? m_dAmount;
        /// <summary>
        /// 处方数量
        /// </summary>
        [DataMember]
        public double? dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        /// <summary>
        /// Dosage and its unit travel as separate members, so a dosage without strDosageUnits is
        /// accepted.
        /// </summary>
        private double? m_dDosage;
        /// <summary>
        /// 剂量
        /// </summary>
        [DataMember]
        public double? dDosage
        {
            get { return m_dDosage; }
            set { m_dDosage = value; }
        }

        private string m_strDosageUnits;
        /// <summary>
        /// 剂量单位
        /// </summary>
        [DataMember]
        public string strDosageUnits
        {
            get { return m_strDosageUnits; }
            set { m_strDosageUnits = value; }
        }

        /// <summary>
        /// Route and frequency are free strings; no code list is enforced.
        /// </summary>
        private string m_strAdministration;
        /// <summary>
        /// 给药途径
        /// </summary>
        [DataMember]
        public string strAdministration
        {
            get { return m_strAdministration; }
            set { m_strAdministration = value; }
        }

        private string m_strFrequency;
        /// <summary>
        /// 用药频次
        /// </summary>
        [DataMember]
        public string strFrequency
        {
            get { return m_strFrequency; }
            set { m_strFrequency = value; }
        }

        /// <summary>
        /// Status is a nullable int, not an enum: values outside 0 to 4 pass through unchecked, and
        /// null means no status.
        /// </summary>
        private int? m_nProvidedIndicator;
        /// <summary>
        /// 药品执行状态(0正在处方;1已写病历;2取消处方;3已划价,未摆药;4已摆药)
        /// </summary>
        [DataMember]
        public int? nProvidedIndicator
        {
            get { return m_nProvidedIndicator; }
            set { m_nProvidedIndicator = value; }
        }

        /// <summary>
        /// Cost and price are independent nullable doubles; nothing here derives one from the other
        /// or from the quantities.
        /// </summary>
        private double? m_dCost;
        /// <summary>
        /// 成本
        /// </summary>
        [DataMember]
        public double? dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }

        private double? m_dCharges;
        /// <summary>
        /// 价格
        /// </summary>
        [DataMember]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }

        /// <summary>
        /// The refund flag is a nullable int, so any integer beyond the documented 0 to 4 is
        /// accepted.
        /// </summary>
        private int? m_nChargeIndicator;
        /// <summary>
        ///已退费标志(0未退，1医生退药处理，2医生退费处理，3药房退药处理，4药房退费处理)
        /// </summary>
        [DataMember]
        public int? nChargeIndicator
        {
            get { return m_nChargeIndicator; }
            set { m_nChargeIndicator = value; }
        }

        /// <summary>
        /// The dispensary is held twice, as this code and as strDispensaryName; nothing keeps the
        /// two in step.
        /// </summary>
        private string m_strDispensary;
        /// <summary>
        /// 配药药房
        /// </summary>
        [DataMember]
        public string strDispensary
        {
            get { return m_strDispensary; }
            set { m_strDispensary = value; }
        }

        /// <summary>
        /// Plain string with the same form as strPrescClass on IHDOutpPrescClass, but nothing here
        /// links or validates the two.
        /// </summary>
        private string m_strPrescClass;
        /// <summary>
        /// 处方类别
        /// </summary>
        [DataMember]
        public string strPrescClass
        {
            get { return m_strPrescClass; }
            set { m_strPrescClass = value; }
        }
        
        private string m_strMeno;
        /// <summary>
        /// 备注
        /// </summary>
        [DataMember]
        public string strMeno
        {
            get { return m_strMeno; }
            set { m_strMeno = value; }
        }

        private string m_strDispensaryName;
        /// <summary>
        /// 配药药房名称
        /// </summary>
        [DataMember]
        public string strDispensaryName
        {
            get { return m_strDispensaryName; }
            set { m_strDispensaryName = value; }
        }
    }

    /// <summary>
    /// 门诊-处方业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDOutpPrescList : IHDList<IHDOutpPresc>
    {
    }
}
