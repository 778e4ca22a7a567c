/*
 * Checks the package ID, plus the item number on insert, with CheckRequired and then forwards to
 * GroupOrderItemsDAO, returning its result.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    /// <summary>
    /// GroupOrderItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class GroupOrderItemsRules : RulesBase<GroupOrderItemsDAO, GroupOrderItemsValidate>
    {
        public GroupOrderItemsRules(GroupOrderItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 删除套餐的全部项目（套餐ID必填）
        /// </summary>
        public int DeleteGroupOrderItem(string strGroupOrderID)
        {
            m_clsValidate.CheckRequired(strGroupOrderID, "strGroupOrderID");
            return m_clsDAO.DeleteGroupOrderItem(strGroupOrderID);
        }

        /// <summary>
        /// 保存（插入）套餐项目（套餐ID、项目号必填）
        /// </summary>
        public int Save(IHDGroupOrderItem clsGroupOrderItem)
        {
            // Only the package ID and item number are required; item_sub_no and the other fields
            // go to the DAO unchecked. GroupOrderMasterRules.InsertGroupOrderItem reaches the DAO
            // through this method.
            m_clsValidate.CheckRequired(clsGroupOrderItem, "clsGroupOrderItem");
            m_clsValidate.CheckRequired(clsGroupOrderItem.strGroupOrderID, "strGroupOrderID");
            m_clsValidate.CheckRequired(clsGroupOrderItem.nItemNo, "nItemNo");
            return m_clsDAO.InsertGroupOrderItem(clsGroupOrderItem);
        }
    }
}
