/*
 * Carries one charge line for a patient, plus a named collection of such lines. Each line holds
 * its class, name, spec, unit, reckoning class, ordering and performing departments, a charged
 * flag, quantity, amount and two current-charge figures. Each value is a required data member
 * behind a pass-through property, and the class does no arithmetic: amounts arrive already
 * computed and are stored as given.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 病人费用明细类（网页）
    /// </summary>
    [DataContract(Name = "IHDPatChargeInfoForCalculate")]
    public class IHDPatChargeInfoForCalculate : IHDBaseInfo
    {
        private string m_strChargeItemClass;//费用类别
        private string m_strItemName;//名称
        private string m_strItemSpec;//规格
        private string m_strUnits;//包装单位
        private string m_strClassOnReckoning;//算费分类
        private string m_strDeptName;//开单科室
        private string m_strDeptName_Perform;//执行科室
        /// <summary>
        /// Held as free text, not a bool, so any string is accepted; code that tests it must
        /// compare the exact strings listed on the property.
        /// </summary>
        private string m_strFCType;//是否收费标识（"是"、"否"）
        /// <summary>
        /// Quantities and money are double?, so sums of many lines can pick up binary rounding; for
        /// example, 0.1 + 0.2 gives 0.30000000000000004. Round before display or comparison.
        /// </summary>
        private double? m_dAmount;//数量
        /// <summary>
        /// Nothing here ties m_dCharges to m_dAmount; a line with quantity 2 and amount 0 is stored
        /// unchanged.
        /// </summary>
        private double? m_dCharges;//金额
        private double? m_dFCCharges;//本次费用
        /// <summary>
        /// Kept separate from m_dFCCharges and not derived from it; both are nullable, so either
        /// may be absent independently.
        /// </summary>
        private double? m_dFCCharges_Perform;//可执行本次费用

        /// <summary>
        /// 费用类别
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strChargeItemClass
        {
            get { return m_strChargeItemClass; }
            set { m_strChargeItemClass = value; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }
        /// <summary>
        /// 规格
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        /// <summary>
        /// 包装单位
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        /// <summary>
        /// 算费分类
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strClassOnReckoning
        {
            get { return m_strClassOnReckoning; }
            set { m_strClassOnReckoning = value; }
        }
        /// <summary>
        /// 开单科室
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }
        /// <summary>
        /// 执行科室
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strDeptName_Perform
        {
            get { return m_strDeptName_Perform; }
            set { m_strDeptName_Perform = value; }
        }
        /// <summary>
        /// 是否收费标识（"是"、"否"）
        /// </summary>
        [DataMember(IsRequired = true)]
        public string strFCType
        {
            get { return m_strFCType; }
            set { m_strFCType = value; }
        }
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }
        /// <summary>
        /// 金额
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? dCharges
        {
            get { return m_dCharges; }
            set { m_dCharges = value; }
        }
        /// <summary>
        /// 本次费用
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? dFCCharges
        {
            get { return m_dFCCharges; }
            set { m_dFCCharges = value; }
        }
        /// <summary>
        /// 可执行本次费用
        /// </summary>
        [DataMember(IsRequired = true)]
        public double? dFCCharges_Perform
        {
            get { return m_dFCCharges_Perform; }
            set { m_dFCCharges_Perform = value; }
        }
        
    }

    /// <summary>
    /// 病人费用明细列表类（网页）
    /// </summary>
    [CollectionDataContract(Name = "IHDPatChargeInfoForCalculateList", ItemName = "IHDPatChargeInfoForCalculate")]
    public class IHDPatChargeInfoForCalculateList : IHDList<IHDPatChargeInfoForCalculate>
    {
        /// <summary>
        /// Collection data contracts need a parameterless constructor so the serializer can create
        /// the list before adding items; declaring it keeps one available if other constructors are
        /// added.
        /// </summary>
        public IHDPatChargeInfoForCalculateList() { }
    }
}
