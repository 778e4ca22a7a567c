/*
 * Pairs one order with the list of its costs, and wraps such pairs in a serializable collection.
 * Both members are created empty on new, but either can be replaced or set to null. A deserialized
 * instance may hold null wherever the payload omits a member, because field initializers do not
 * run during deserialization.
 */
using System.Runtime.Serialization;
using EMREnums;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 医嘱状态及单次费用;表 IHDOrderAndCost
    /// </summary>
    [DataContractAttribute]
    public class IHDOrderAndCost:IHDBaseInfo
    {

        private IHDOrder m_clsOrder=new IHDOrder();
        /// <summary>
        /// 医嘱 
        /// </summary> 
        [DataMemberAttribute]
        public IHDOrder clsOrder
        {
            set { m_clsOrder = value; }
            get { return m_clsOrder; }
        }

        private IHDOrderCostList m_clsListOrderCost = new IHDOrderCostList();
        /// <summary>
        /// 医嘱的费用列表 
        /// </summary> 
        [DataMemberAttribute]
        public IHDOrderCostList clsListOrderCost
        {
            set { m_clsListOrderCost = value; }
            get { return m_clsListOrderCost; }
        }
        

    }
/// <summary>
/// 医嘱状态及单次费用;表 IHDOrderAndCost 列表
/// </summary>
    [CollectionDataContractAttribute]
    public class IHDOrderAndCostList : IHDList<IHDOrderAndCost>
    {
    }
}
