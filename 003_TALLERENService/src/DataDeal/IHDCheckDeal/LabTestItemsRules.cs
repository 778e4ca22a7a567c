/*
 * Checks arguments with CheckRequired, then hands them to the LabTestItemsDAO method of the same
 * name and returns its count.
 */
using TALLEREN.DataModel;

namespace DataDeal.IHDCheckDeal
{
    /// <summary>
    /// LabTestItemsRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class LabTestItemsRules : RulesBase<LabTestItemsDAO, LabTestItemsValidate>
    {
        public LabTestItemsRules(LabTestItemsDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 插入检验申请项目：项目、检验号、项目序号必填
        /// </summary>
        public int InsertPatLabTestItems(IHDLabTestItem clsLabTestItem)
        {
            // The item itself is checked first, ahead of any read of its members.
            m_clsValidate.CheckRequired(clsLabTestItem, "clsLabTestItem");
            m_clsValidate.CheckRequired(clsLabTestItem.strTestNo, "clsLabTestItem.strTestNo");
            m_clsValidate.CheckRequired(clsLabTestItem.nItemNo, "clsLabTestItem.nItemNo");
            return m_clsDAO.InsertPatLabTestItems(clsLabTestItem);
        }

        /// <summary>
        /// 删除一个检验号的全部项目
        /// </summary>
        public int DeletePatLabTestItems(string strTestNo)
        {
            // Only the test number is checked; the DAO deletes every item under it.
            m_clsValidate.CheckRequired(strTestNo, "strTestNo");
            return m_clsDAO.DeletePatLabTestItems(strTestNo);
        }
    }
}
