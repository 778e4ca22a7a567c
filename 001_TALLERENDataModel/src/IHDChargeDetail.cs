/*
 * Carries one outpatient fee line (item category, name, spec, quantity, unit, price, cost and
 * charge group) as a data contract, and IHDChargeDetailList serializes many such lines as a
 * collection. Every property is a plain pass-through to its private field with no checks, so any
 * value, including null, is stored and returned unchanged. Only the members marked DataMember go
 * on the wire, under their property names, so renaming a property changes the serialized contract.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 门诊-费用明细子记录业务类(包含两表:CLINIC_FEEDETAIL, CLINIC_FEEDETAILSTD)
    /// </summary>
    [DataContract]
    public class IHDChargeDetail : IHDBaseInfo
    {
        /// <summary>
        /// Nullable, so a line can leave its category unset; null stays distinct from the enum's
        /// zero value.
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

        private string m_strItemName;
        /// <summary>
        /// 项目/药品名称
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        private string m_strItemSpec;
        /// <summary>
        /// 项目/药品规格
        /// </summary>
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }

        /// <summary>
        /// Quantity, price and cost are nullable doubles: null means no value was supplied, which
        /// is not the same as 0.
        /// </summary>
        private double? m_dAmount;
        /// <summary>
        /// 数量
        /// </summary>
        [DataMember]
        public double? dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        private string m_strUnits;
        /// <summary>
        /// 单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// Price and cost are stored independently; nothing here multiplies either by dAmount or
        /// derives one from the other.
        /// </summary>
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

        private double? m_dCosts;
        /// <summary>
        /// 成本
        /// </summary>
        [DataMember]
        public double? dCosts
        {
            get { return m_dCosts; }
            set { m_dCosts = value; }
        }

        /// <summary>
        /// Free-text charge group kept alongside the typed eChargeItemClass; nothing here keeps the
        /// two consistent.
        /// </summary>
        private string m_strChargeItemClass;
        /// <summary>
        /// 收费项目大类
        /// </summary>
        [DataMember]
        public string strChargeItemClass
        {
            get { return m_strChargeItemClass; }
            set { m_strChargeItemClass = value; }
        }
    }  

    /// <summary>
    /// 门诊-费用明细子记录业务序列化类
    /// </summary>
    [CollectionDataContract]
    public class IHDChargeDetailList : IHDList<IHDChargeDetail>
    {
    }
}
