using TALLEREN.DataModel;

namespace DataDeal.IHDOrdersTreat
{
    public partial class GroupOrderItemsRules
    {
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
            m_clsValidate.CheckRequired(clsGroupOrderItem, "clsGroupOrderItem");
            m_clsValidate.CheckRequired(clsGroupOrderItem.strGroupOrderID, "strGroupOrderID");
            m_clsValidate.CheckRequired(clsGroupOrderItem.nItemNo, "nItemNo");
            return m_clsDAO.InsertGroupOrderItem(clsGroupOrderItem);
        }
    }
}
